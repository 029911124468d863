/*
 * Results for one scoring: a total, an average and a set of SF12v2 values, plus an int Version.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class QuestionnaireScores : WpDbBaseGuid
    {
        /// <summary>
        /// Every decimal here is nullable, so a value that was not computed stays null and can be
        /// told apart from a real 0.
        /// </summary>
        public decimal? Total { get; set; }
        public decimal? Average { get; set; }
        public decimal? SF12v2_Physical { get; set; }
        public decimal? SF12v2_Mental { get; set; }
        public decimal? SF12v2_PF_NBS { get; set; }
        public decimal? SF12v2_RP_NBS { get; set; }
        public decimal? SF12v2_BP_NBS { get; set; }
        public decimal? SF12v2_GH_NBS { get; set; }
        public decimal? SF12v2_VT_NBS { get; set; }
        public decimal? SF12v2_SF_NBS { get; set; }
        public decimal? SF12v2_RE_NBS { get; set; }
        public decimal? SF12v2_MH_NBS { get; set; }
        public int Version { get; set; }
    }
}
