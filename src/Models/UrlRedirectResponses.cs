/*
 * Two redirect records: one holds a single URI string, the other a destination URI with a token
 * and a source type.
 */
namespace BelveDex.Models
{
    public class clsRedirectURI
    {
        public string redirect_uri { get; set; }
    }

    public class clsRedirectBiiLURI
    {
        public string dest_app_redirect_uri { get; set; }
        public string securityToken { get; set; }
        public string source_app_type { get; set; }
    }
}
