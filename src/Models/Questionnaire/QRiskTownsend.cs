/*
 * Same shape as QRisk3Townsend: a postcode and an optional decimal score.
 */
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class QRiskTownsend : WpDbBase
    {
        public string Postcode { get; set; }
        public decimal? Score { get; set; }
    }
}
