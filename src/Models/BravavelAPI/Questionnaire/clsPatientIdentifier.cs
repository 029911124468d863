/*
 * A use, system and value triple; clsPatientDetails uses it for both identifier and telecom.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientIdentifier
    {
        public string use { get; set; }
        public string system { get; set; }
        public string value { get; set; }
    }
}
