/*
 * Questionnaire definition owned by a client through ClientGuid and identified by a Code. It holds
 * image layout flags, display options, and scoring and run-once switches. Question rows point to
 * it through their own QuestionnaireGuid.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class Questionnaire : WpDbBaseGuid
    {
        public string Name { get; set; }
        public Guid ClientGuid { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Every bool here reads as false when a row leaves it unset.
        /// </summary>
        public bool RequireEmail { get; set; }
        public string ImageURL { get; set; }
        public bool CentreImage { get; set; }
        public bool BreakBeforeImage { get; set; }
        public bool BreakAfterImage { get; set; }
        public bool ShowImageInBox { get; set; }
        public string InitialQuestionsToShow { get; set; }
        public bool ScoredQuestionnaire { get; set; }
        public bool RunOnce { get; set; }
        public string QuestionnaireDescription { get; set; }
        public bool ShowQuestionNumbers { get; set; }
        public bool PubliclyVisible { get; set; }
        public bool ShowProgressBar { get; set; }
        public string BRAVAVELReference { get; set; }
    }
}
