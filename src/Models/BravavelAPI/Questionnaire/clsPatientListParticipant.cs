/*
 * A participant with required and status strings and an actor holding a reference and display
 * text.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListParticipant
    {
        public string required { get; set; }
        public string status { get; set; }
        public clsPatientListParticipantActor actor { get; set; }
    }
}
