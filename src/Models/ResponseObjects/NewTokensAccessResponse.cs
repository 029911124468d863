/*
 * Struct reply with a success flag, a message and an access and refresh token pair.
 */
namespace BelveDex.Models.ResponseObjects
{
    public struct NewTokensAccessResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}
