/*
 * Holds three strings, an API URL, a request and a response, on top of whatever the WpDbBaseGuid
 * base type supplies.
 */
using WP.Data;

namespace BelveDex.Models.BravavelAPI
{
    public class BUPAAPILog : WpDbBaseGuid
    {
        public string APIURL { get; set; }

        public string APIRequest { get; set; }

        public string APIResponse { get; set; }
    }
}
