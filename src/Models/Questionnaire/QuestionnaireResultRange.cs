/*
 * Band of results for a questionnaire, with an image, short and long descriptions and a colour
 * value.
 */
using System;
using WP.Data;

namespace BelveDex.Models.Questionnaire
{
    public class QuestionnaireResultRange : WpDbBaseGuid
    {
        public Guid QuestionnaireGUID { get; set; }
        /// <summary>
        /// LowRange and UpperRange are decimals, while MinScore and MaxScore are ints.
        /// </summary>
        public decimal LowRange { get; set; }
        public decimal UpperRange { get; set; }
        public string ImageURL { get; set; }
        public string ShortDescription { get; set; }
        public string ResultRangeDescription { get; set; }
        public int ScoreColour { get; set; }
        public int MinScore { get; set; }
        public int MaxScore { get; set; }
        public bool ReverseScore { get; set; }
    }
}
