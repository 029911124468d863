/*
 * Catch-all resource inside a list entry that has both form fields (questionnaire, author, group,
 * subject, contained) and appointment fields (start, end, type, participants); the fields present
 * in the JSON are filled and the others stay null or default.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListResource
    {
        public string id { get; set; }
        public string resourceType { get; set; }
        public IEnumerable<clsPatientExtension> extension { get; set; }
        public IEnumerable<clsPatientFormContained> contained { get; set; }
        public clsQuestionnaire questionnaire { get; set; }
        public string status { get; set; }
        /// <summary>
        /// start is nullable but end is not, so a missing start stays null while a missing end
        /// reads as DateTime.MinValue.
        /// </summary>
        public global::System.DateTime? start { get; set; }
        public global::System.DateTime end { get; set; }
        public clsPatientListResourceType type { get; set; }
        public string description { get; set; }
        public IEnumerable<clsPatientListParticipant> participant { get; set; }
        public clsAuthor author { get; set; }
        public clsQuestionnaireGroup group { get; set; }
        public clsSubject subject { get; set; }
    }
}
