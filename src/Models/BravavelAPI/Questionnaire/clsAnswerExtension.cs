/*
 * A url-keyed extension carrying a DateTime; the value is not nullable, so a missing one reads as
 * DateTime.MinValue.
 */
using System;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsAnswerExtension
    {
        public string url { get; set; }
        public DateTime valueDateTime { get; set; }
    }
}
