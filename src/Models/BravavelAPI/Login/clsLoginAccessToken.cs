/*
 * Token response shape read with Newtonsoft.Json. The snake_case property names match the response
 * keys, so they bind by name, and one attribute handles a key that is not a valid identifier.
 */
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Login
{
    class clsLoginAccessToken
    {
        public int refresh_token_expires_in { get; set; }
        public string token_type { get; set; }
        public string issued_at { get; set; }
        public string client_id { get; set; }
        public string application_name { get; set; }
        public string scope { get; set; }
        /// <summary>
        /// Both expiry fields are ints, while issued_at is kept as a string.
        /// </summary>
        public int expires_in { get; set; }
        public int refresh_count { get; set; }
        public string api_product_list { get; set; }
        public string api_product_list_json { get; set; }
        public string organization_name { get; set; }
        /// <summary>
        /// A C# name cannot contain a dot, so the attribute binds the "developer.email" key to
        /// developeremail.
        /// </summary>
        [JsonProperty("developer.email")]
        public string developeremail { get; set; }
        public string access_token { get; set; }
        public string status { get; set; }
        public string refresh_token { get; set; }
        public string sso_token { get; set; }
    }
}
