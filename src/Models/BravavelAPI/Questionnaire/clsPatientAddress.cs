/*
 * One postal address: its use, full text, street lines, city, state, postal code and country.
 */
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientAddress
    {
        public string use { get; set; }
        public string text { get; set; }
        /// <summary>
        /// A list, so several street lines keep their order.
        /// </summary>
        public IEnumerable<string> line { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string postalCode { get; set; }
        public string country { get; set; }
    }
}
