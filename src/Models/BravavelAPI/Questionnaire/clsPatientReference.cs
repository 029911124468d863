/*
 * Reference and display pair, used as an extension's valueReference.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientReference
    {
        public string reference { get; set; }
        public string display { get; set; }
    }
}
