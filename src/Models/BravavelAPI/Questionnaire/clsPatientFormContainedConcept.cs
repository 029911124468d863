/*
 * The code is an int, so a non-numeric code in the JSON fails to deserialize.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientFormContainedConcept
    {
        public int code { get; set; }
        public string display { get; set; }
    }
}
