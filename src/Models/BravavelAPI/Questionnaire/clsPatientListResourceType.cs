/*
 * Coded type as a list of concepts, so each coding code must also be an integer.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientListResourceType
    {
        public IEnumerable<clsPatientFormContainedConcept> coding { get; set; }
    }
}
