/*
 * Completed questionnaire form: questionnaire reference, status, author, source, subject and a
 * group of answered questions, plus extensions and contained code lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientForm
    {
        [JsonProperty(Order = 1)]
        public string resourceType { get; set; }

        [JsonProperty(Order = 2)]
        public string id { get; set; }

        /// <summary>
        /// extension and contained carry no Order, so Newtonsoft sorts them as -1 and writes them
        /// before resourceType.
        /// </summary>
        public IEnumerable<clsPatientExtension> extension { get; set; }
        public IEnumerable<clsPatientFormContained> contained { get; set; }

        [JsonProperty(Order = 3)]
        public clsQuestionnaire questionnaire { get; set; }

        [JsonProperty(Order = 4)]
        public string status { get; set; }

        [JsonProperty(Order = 5)]
        public clsAuthor author { get; set; }

        [JsonProperty(Order = 6)]
        public clsSource source { get; set; }

        [JsonProperty(Order = 7)]
        public clsQuestionnaireGroup group { get; set; }

        [JsonProperty(Order = 8)]
        public clsSubject subject { get; set; }
    }
}
