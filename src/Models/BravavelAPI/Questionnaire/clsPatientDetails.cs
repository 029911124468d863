/*
 * Patient record with extensions, identifiers, names, telecom entries, gender, birth date,
 * addresses and two status flags; the Order values fix the JSON key order, from resourceType first
 * to active last.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientDetails
    {
        [JsonProperty(Order = 1)]
        public string resourceType { get; set; }

        [JsonProperty(Order = 2)]
        public IEnumerable<clsPatientExtension> extension { get; set; }

        [JsonProperty(Order = 3)]
        public IEnumerable<clsPatientIdentifier> identifier { get; set; }

        [JsonProperty(Order = 4)]
        public IEnumerable<clsPatientName> name { get; set; }

        /// <summary>
        /// telecom reuses the use, system and value shape of clsPatientIdentifier.
        /// </summary>
        [JsonProperty(Order = 5)]
        public IEnumerable<clsPatientIdentifier> telecom { get; set; }

        [JsonProperty(Order = 6)]
        public string gender { get; set; }

        /// <summary>
        /// birthDate is a plain string, so no date parsing or reformatting happens here.
        /// </summary>
        [JsonProperty(Order = 7)]
        public string birthDate { get; set; }

        [JsonProperty(Order = 8)]
        public IEnumerable<clsPatientAddress> address { get; set; }

        /// <summary>
        /// Not nullable, so a missing value reads as false.
        /// </summary>
        [JsonProperty(Order = 9)]
        public bool deceasedBoolean { get; set; }

        [JsonProperty(Order = 10)]
        public bool active { get; set; }
    }
}
