/*
 * Appointment-shaped resource with id, status, extensions, a coded type, start and end times, a
 * description and a list of participants.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientAppointment
    {
        public string id { get; set; }
        public string resourceType { get; set; }
        public IEnumerable<clsPatientExtension> extension { get; set; }
        public string status { get; set; }
        public clsPatientListResourceType type { get; set; }
        /// <summary>
        /// start and end are not nullable, so a missing time becomes DateTime.MinValue rather than
        /// null.
        /// </summary>
        public global::System.DateTime start { get; set; }
        public global::System.DateTime end { get; set; }
        public string description { get; set; }
        public IEnumerable<clsPatientParticipant> participant { get; set; }
    }
}
