/*
 * Flat model of a login token payload, read and written with Newtonsoft.Json: user identity and
 * contact fields, verification flags, and token fields such as access_token, token_type,
 * expires_in and scope.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Login
{
    internal class clsLoginTokenInfo
    {
        public string BravavelLifetimeID { get; set; }
        public string devicePrintProfiles { get; set; }
        public string mail { get; set; }
        public string bossId { get; set; }
        public string bravavelUserType { get; set; }
        public string RegistrationId { get; set; }
        public string givenName { get; set; }
        public string mobile { get; set; }
        public string bupamfaenabled { get; set; }
        /// <summary>
        /// Nullable, so an absent flag stays null instead of reading as false.
        /// </summary>
        public bool? mobileVerified { get; set; }
        public bool? altMailVerified { get; set; }
        public string token_type { get; set; }
        public string BravavelGoldenId { get; set; }
        public string client_id { get; set; }
        public string access_token { get; set; }
        public string uid { get; set; }
        public string grant_type { get; set; }
        /// <summary>
        /// The JSON key contains hyphens, which a C# name cannot, so the attribute maps that key
        /// onto lastLoginTime.
        /// </summary>
        [JsonProperty("ds-pwp-last-login-time")]
        public string lastLoginTime { get; set; }
        /// <summary>
        /// scope is a list here, while clsAccessToken keeps scope as a single string.
        /// </summary>
        public IList<string> scope { get; set; }
        public string realm { get; set; }
        public string sn { get; set; }
        /// <summary>
        /// Plain int, so a missing key leaves it at 0.
        /// </summary>
        public int expires_in { get; set; }
        public string altmail { get; set; }
    }
}
