/*
 * One question in a group: link id, text, type, repeat flag, option-list reference and answers,
 * written in that key order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsPatientFormQuestion
    {
        [JsonProperty(Order = 1)]
        public string linkid { get; set; }

        [JsonProperty(Order = 2)]
        public string text { get; set; }

        [JsonProperty(Order = 3)]
        public string type { get; set; }

        /// <summary>
        /// Nullable, so an unknown repeat setting stays null rather than false.
        /// </summary>
        [JsonProperty(Order = 4)]
        public bool? repeats { get; set; }

        [JsonProperty(Order = 5)]
        public clsQuestionOptions options { get; set; }

        /// <summary>
        /// A list, so one question can carry several answers.
        /// </summary>
        [JsonProperty(Order = 6)]
        public IEnumerable<clsQuestionAnswer> answer { get; set; }
    }
}
