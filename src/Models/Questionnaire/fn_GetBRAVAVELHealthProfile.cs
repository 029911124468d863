/*
 * Result row with the same nine properties as TempQuestionnaireUser: email, code, questionnaire
 * and user IDs, temp-user flag, three nullable scores and Complete.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class fn_GetBRAVAVELHealthProfile : WpDbBaseGuid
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
