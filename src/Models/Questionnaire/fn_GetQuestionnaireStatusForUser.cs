/*
 * Same nine-property shape as TempQuestionnaireUser and the session variant, so the score and
 * completion fields mean the same here.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class fn_GetQuestionnaireStatusForUser : WpDbBaseGuid
    {
        public string Email { get; set; }
        public string QuestionCode { get; set; }
        public Guid QuestionnaireGuid { get; set; }
        public Guid UserId { get; set; }
        public bool TempUser { get; set; }
        public decimal? Score { get; set; }
        public decimal? SF12_Phys_Score { get; set; }
        public decimal? SF12_Ment_Score { get; set; }
        public bool Complete { get; set; }
    }
}
