/*
 * Reply with a success flag, a message and a HasHR flag that reads false when unset.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class BravavelClientGuidHasHRResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }
        public bool HasHR { get; set; }
    }
}
