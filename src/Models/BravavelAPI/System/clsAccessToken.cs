/*
 * Token grant reply: access token, type, scope, issue time, lifetimes, refresh count, status, and
 * application and organization details.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelveDex.Models.BravavelAPI.System
{
    internal class clsAccessToken
    {
        public int refresh_token_expires_in { get; set; }
        public string api_product_list { get; set; }
        /// <summary>
        /// Separate from api_product_list; nothing in this class fills one from the other.
        /// </summary>
        public IList<string> api_product_list_json { get; set; }
        public string organization_name { get; set; }

        /// <summary>
        /// The JSON key contains a dot, so the attribute maps it onto developeremail.
        /// </summary>
        [JsonProperty("developer.email")]
        public string developeremail { get; set; }
        public string token_type { get; set; }
        public string issued_at { get; set; }
        public string client_id { get; set; }
        public string access_token { get; set; }
        public string application_name { get; set; }
        public string scope { get; set; }
        /// <summary>
        /// The int lifetimes read as 0 when missing.
        /// </summary>
        public int expires_in { get; set; }
        public int refresh_count { get; set; }
        public string status { get; set; }
    }
}
