/*
 * Reply with a success flag, a message and the challenge types in progress as a list of strings.
 */
using System.Collections.Generic;

namespace BelveDex.Models.ResponseObjects
{
    public class ChallengeTypesInProgressResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public List<string> ChallengeTypesInProgress { get; set; }
    }
}
