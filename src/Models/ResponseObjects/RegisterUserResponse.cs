/*
 * Reply with a success flag, a message, the user's Guid and an access and refresh token pair;
 * UserGuid is Guid.Empty until set.
 */
using System;

namespace BelveDex.Models.ResponseObjects
{
    public class RegisterUserResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Guid UserGuid { get; set; }

        public string accessToken { get; set; }
        public string refreshToken { get; set; }
    }
}
