/*
 * Reference plus display text naming a participant's actor.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListParticipantActor
    {
        public string reference { get; set; }
        public string display { get; set; }
    }
}
