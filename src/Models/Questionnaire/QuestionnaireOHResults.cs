/*
 * Completion and consent flags for one questionnaire, keyed by questionnaire, user profile and
 * temporary user. All six flags are non-nullable bools, so an unset flag means false.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class QuestionnaireOHResults : WpDbBaseGuid
    {
        public Guid QuestionnaireGuid { get; set; }
        public Guid UserProfileID { get; set; }
        public Guid TempQuestionnaireUserGuid { get; set; }
        public bool QuestionnaireCompleted { get; set; }
        public bool FitForWork { get; set; }
        public bool AllowOHAccess { get; set; }
        public bool AllowOHContactMedic { get; set; }
        public bool AgreeToMedicalReportsAct { get; set; }
        public bool UserWillApplyToGPForAccess { get; set; }
    }
}
