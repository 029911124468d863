/*
 * Names a challenge by its guid kept as a string and lists the friends to invite.
 */
using System.Collections.Generic;

namespace BelveDex.Models.JalreLinModels
{
    public class InviteToChallenge
    {
        public string ChallengeGuid { get; set; }

        public List<BravavelFriend> Friend { get; set; }
    }
}
