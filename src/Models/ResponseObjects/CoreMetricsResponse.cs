/*
 * Reply with a success flag, a message and a LatestResultsLite value.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class CoreMetricsResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public LatestResultsLite LatestResultsLite { get; set; }
    }
}
