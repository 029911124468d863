/*
 * Reply to a questionnaire update: resource type, text and a list of issues, each with severity,
 * code and diagnostic.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionnaireUpdateResponse
    {
        public string resourceType { get; set; }
        public string text { get; set; }
        public List<clsQuestionnaireUpdateIssue> issue { get; set; }
    }
}
