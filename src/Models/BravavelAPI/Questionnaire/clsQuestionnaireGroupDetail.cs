/*
 * Sub-group with a link id, a title and its questions, written in that key order by the Order
 * values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveDex.Models.BravavelAPI.Questionnaire
{
    internal class clsQuestionnaireGroupDetail
    {
        [JsonProperty(Order = 1)]
        public string linkid { get; set; }

        [JsonProperty(Order = 2)]
        public string title { get; set; }

        [JsonProperty(Order = 3)]
        public IEnumerable<clsPatientFormQuestion> question { get; set; }
    }
}
