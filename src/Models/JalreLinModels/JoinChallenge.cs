/*
 * Names the challenge to join by a Guid, while LeaveChallenge takes a string.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class JoinChallenge
    {
        public Guid ChallengeGuid { get; set; }
    }
}
