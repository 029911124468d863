/*
 * One name with its use and lists of family names, given names and prefixes.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientName
    {
        public string use { get; set; }
        /// <summary>
        /// family is a list here, not a single string.
        /// </summary>
        public IEnumerable<string> family { get; set; }
        public IEnumerable<string> given { get; set; }
        public IEnumerable<string> prefix { get; set; }
    }
}
