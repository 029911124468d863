/*
 * Struct reply with a success flag, a message and a sequence of ChallengesOverview items, null in
 * the default value.
 */
using System.Collections.Generic;
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public struct ChallengesOverviewResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public IEnumerable<ChallengesOverview> ChallengesOverview { get; set; }
    }
}
