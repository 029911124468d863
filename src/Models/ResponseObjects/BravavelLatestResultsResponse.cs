/*
 * Struct reply wrapping a BravavelLatestResults object; LatestResults is null in the default
 * value.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public struct BravavelLatestResultsResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public BravavelLatestResults LatestResults { get; set; }
    }
}
