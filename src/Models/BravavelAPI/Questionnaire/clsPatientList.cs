/*
 * Top of a list reply: resource type, list type, a total kept as a string, and the entries.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientList
    {
        public string resourceType { get; set; }
        public string type { get; set; }
        public string total { get; set; }
        public IEnumerable<clsPatientListEntry> entry { get; set; }
    }
}
