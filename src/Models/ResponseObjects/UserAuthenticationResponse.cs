/*
 * Reply with a success flag, a message and an access and refresh token pair, as public fields.
 */
namespace BelveDex.Models.ResponseObjects
{
    public class UserAuthenticationResponse
    {
        public bool Successful;
        public string ResponseMessage;

        public string accessToken;
        public string refreshToken;
    }
}
