/*
 * Pairs one listed resource with its search info, a mode string.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListEntry
    {
        public clsPatientListResource resource { get; set; }
        public clsPatientListSearch search { get; set; }
    }
}
