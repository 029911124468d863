/*
 * Carries an access token, a refresh token and a device id together.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class ExistingTokens
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string DeviceID { get; set; }
    }
}
