/*
 * Wraps the list of concepts, each an integer code with display text.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientFormContainedCodeSystem
    {
        public IEnumerable<clsPatientFormContainedConcept> concept { get; set; }
    }
}
