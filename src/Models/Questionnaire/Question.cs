/*
 * One question, tied to its questionnaire by QuestionnaireGuid and placed by Number. It carries
 * display settings, text-box settings, numeric limits, and branching and scoring fields.
 */
using System;
using BelveDex.UtilityClasses;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class Question : WpDbBaseGuid
    {
        public Guid QuestionnaireGuid { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string Text { get; set; }
        public QuestionType Type { get; set; }
        public string QuestionGroup { get; set; }
        public bool AutoWidth { get; set; }
        /// <summary>
        /// Answers, NextQuestions, EnableDisableQuestions, QuestionsToScore, Scores and
        /// QuestionsOnPage are plain strings, so any list they carry is held as text rather than as
        /// a collection.
        /// </summary>
        public string Answers { get; set; }
        public string TextBoxText { get; set; }
        public int NoOfTextBoxLines { get; set; }
        /// <summary>
        /// TextBoxEnabled and TextBoxMandatory are strings, whereas Required is a bool.
        /// </summary>
        public string TextBoxEnabled { get; set; }
        public string TextBoxMandatory { get; set; }
        public bool Required { get; set; }
        public string ImageURL { get; set; }
        public bool CentreImage { get; set; }
        public string QuestionsToScore { get; set; }
        public string NextQuestions { get; set; }
        public string EnableDisableQuestions { get; set; }
        public string Scores { get; set; }
        public bool ShowHeaderImage { get; set; }
        public int NoOfDecimalPlaces { get; set; }
        /// <summary>
        /// MinValue, MaxValue and DefaultValue are nullable, so "no limit" or "no default" is null
        /// rather than 0. NoOfDecimalPlaces reads as 0 when unset.
        /// </summary>
        public decimal? MinValue { get; set; }
        public decimal? MaxValue { get; set; }
        public decimal? DefaultValue { get; set; }
        public bool DefaultEnabled { get; set; }
        public string DisableEnableAnswers { get; set; }
        public string QuestionsOnPage { get; set; }
        public string BRAVAVELSectionID { get; set; }
        public string BRAVAVELSectionTitle { get; set; }
        public string BRAVAVELQuestionID { get; set; }
        public string BRAVAVELTextQuestionID { get; set; }
        public int BRAVAVELTextType { get; set; }
        /// <summary>
        /// Optional link to another questionnaire; null when there is none.
        /// </summary>
        public Guid? AltQuestionnaireGUID { get; set; }
    }
}
