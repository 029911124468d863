/*
 * Record of a questionnaire for a user or email: the code used, whether the user is temporary,
 * three scores and a Complete flag.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class TempQuestionnaireUser : WpDbBaseGuid
    {
        public string Email { get; set; }
        public string QuestionCode { get; set; }
        public Guid QuestionnaireGuid { get; set; }
        public Guid UserId { get; set; }
        public bool TempUser { get; set; }
        /// <summary>
        /// The scores are nullable, so an unfinished record can leave them null.
        /// </summary>
        public decimal? Score { get; set; }
        public decimal? SF12_Phys_Score { get; set; }
        public decimal? SF12_Ment_Score { get; set; }
        public bool Complete { get; set; }
    }
}
