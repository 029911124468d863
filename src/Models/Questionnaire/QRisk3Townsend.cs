/*
 * Row pairing a postcode with a nullable decimal score, where null means no score.
 */
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class QRisk3Townsend : WpDbBase
    {
        public string Postcode { get; set; }
        public decimal? Score { get; set; }
    }
}
