/*
 * Reply with a success flag, a message and one ChallengeLite.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class FetchChallengeResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public ChallengeLite Challenge { get; set; }
    }
}
