/*
 * Embedded resource with an id, type and name that carries a code system of concepts.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientFormContained
    {
        public string id { get; set; }
        public string resourceType { get; set; }
        public string name { get; set; }
        public clsPatientFormContainedCodeSystem codeSystem { get; set; }
    }
}
