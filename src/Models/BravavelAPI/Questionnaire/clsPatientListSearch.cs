/*
 * Holds only the search mode string of a list entry.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListSearch
    {
        public string mode { get; set; }
    }
}
