/*
 * Appointment participant whose actor reuses the reference and display pair of clsSubject.
 */
namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientParticipant
    {
        public string required { get; set; }
        public string status { get; set; }
        public clsSubject actor { get; set; }
    }
}
