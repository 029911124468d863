/*
 * Reply with a success flag, a message and the Guid of a stored challenge, Guid.Empty when unset.
 */
using System;

namespace BelveDex.Models.ResponseObjects
{
    public class StoreChallengeResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Guid NewChallengeGuid { get; set; }
    }
}
