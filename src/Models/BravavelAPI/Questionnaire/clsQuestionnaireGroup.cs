/*
 * Top group of a form: a title and a list of sub-groups holding the questions.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionnaireGroup
    {
        public string title { get; set; }
        public IEnumerable<clsQuestionnaireGroupDetail> group { get; set; }
    }
}
