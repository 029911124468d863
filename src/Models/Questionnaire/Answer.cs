/*
 * One stored answer that links a user, questionnaire and question to its text, with optional
 * nullable links to a score record and a temporary user.
 */
using BelveDex.UtilityClasses;
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class Answer : WpDbBaseGuid
    {
        public Guid UserId {get; set;}
        public Guid QuestionnaireGuid {get; set;}
        public Guid QuestionGuid {get; set;}
        public string AnswerText {get; set;}
        public Guid? QuestionnaireScoreGuid {get; set;}
        public Guid? TempQuestionnaireUserGuid {get; set;}
    }
}
