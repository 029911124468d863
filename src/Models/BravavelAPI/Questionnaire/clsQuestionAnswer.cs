/*
 * One answer with optional extensions and one nullable property per value kind; the Order values
 * fix the JSON key order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionAnswer
    {
        [JsonProperty(Order = 1)]
        public IEnumerable<clsAnswerExtension> extension { get; set; }

        /// <summary>
        /// Every value property is nullable, so the ones that do not apply stay null.
        /// </summary>
        [JsonProperty(Order = 2)]
        public bool? valueBoolean { get; set; }

        [JsonProperty(Order = 3)]
        public string valueString { get; set; }

        [JsonProperty(Order = 4)]
        public int? valueInteger { get; set; }

        [JsonProperty(Order = 5)]
        public decimal? valueDecimal { get; set; }

        [JsonProperty(Order = 6)]
        public global::System.DateTime? valueDate { get; set; }

        /// <summary>
        /// valueTime is a string while valueDate is a DateTime, so times pass through unparsed.
        /// </summary>
        [JsonProperty(Order = 7)]
        public string valueTime { get; set; }

        [JsonProperty(Order = 8)]
        public clsAnswerCoding valueCoding { get; set; }
    }
}
