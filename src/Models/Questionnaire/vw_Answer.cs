/*
 * Holds Answer's six fields plus Number and QuestionsOnPage, which share their names and types
 * with fields on Question.
 */
using BelveDex.UtilityClasses;
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class vw_Answer : WpDbBaseGuid
    {
        public Guid UserId { get; set; }
        public Guid QuestionnaireGuid { get; set; }
        public Guid QuestionGuid { get; set; }
        public string AnswerText { get; set; }
        public Guid? QuestionnaireScoreGuid { get; set; }
        public Guid? TempQuestionnaireUserGuid { get; set; }
        public int Number { get; set; }
        public string QuestionsOnPage { get; set; }
    }
}
