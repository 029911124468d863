/*
 * Answer row that also carries Number and QuestionsOnPage, like vw_Answer. It has no base type, so
 * it declares its own GUID, date and Deleted fields.
 */
using System;
using BelveDex.UtilityClasses;

namespace BelveDex.Models.Questionnaire
{
    public class fn_GetAnswersFromOtherQuestionnaire
    {
        /// <summary>
        /// GUID and UserId are nullable here, unlike in vw_Answer. Deleted is a nullable bool, so
        /// null is distinct from false.
        /// </summary>
        public Guid? GUID { get; set; }
        public Guid? UserId { get; set; }
        public Guid QuestionnaireGuid { get; set; }
        public Guid QuestionGuid { get; set; }
        public string AnswerText { get; set; }
        public Guid? QuestionnaireScoreGuid { get; set; }
        public Guid? TempQuestionnaireUserGuid { get; set; }
        public int Number { get; set; }
        public string QuestionsOnPage { get; set; }
        public DateTime? CreationDateTime { get; set; }
        public DateTime? LastModifiedDateTime { get; set; }
        public bool? Deleted { get; set; }
        public DateTime? DeletedDateTime { get; set; }
    }
}
