/*
 * One issue in an update reply: severity, code and diagnostic text.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionnaireUpdateIssue
    {
        public string severity { get; set; }
        public string code { get; set; }
        public string diagnostic { get; set; }
    }
}
