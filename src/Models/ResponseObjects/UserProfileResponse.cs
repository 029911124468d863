/*
 * Reply with a success flag, a message and a UserProfileLite, as public fields.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class UserProfileResponse
    {
        public bool Successful;
        public string ResponseMessage;

        public UserProfileLite UserProfileLite;
    }
}
