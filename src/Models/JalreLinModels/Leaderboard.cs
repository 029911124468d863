/*
 * Shapes a challenge leaderboard. Leaderboard holds challenge-level details such as type, scope,
 * state and team data, plus two lists of UserLeaderboard rows, one named for the top entries and
 * one for the user. Each UserLeaderboard row carries a position both as a long and as display
 * text, names, one or two optional measures, and progress strings. UserLeaderboardLite keeps a
 * smaller set of the same row fields, with a bare user Guid in place of the nested UserProfile and
 * names.
 */
using System;
using System.Collections.Generic;

namespace BelveDex.Models.JalreLinModels
{
    public class Leaderboard
    {
        public string ChallengeType { get; set; }

        public string ChallengeScope { get; set; }

        public Guid ChallengeGUID { get; set; }

        public string ChallengeState { get; set; }

        public DateTime? StepsLastModified { get; set; }

        public bool IsTeamChallenge { get; set; }

        public Nullable<Guid> UsersTeamGuid { get; set; }

        public string ChallengeMemberState { get; set; }
        public Guid ChallengeMemberGuid { get; set; }
        
        /// <summary>
        /// TargetValue is a string here, while the challenge models hold targets as nullable
        /// numbers.
        /// </summary>
        public string TargetValue { get; set; }
        public List<UserLeaderboard> TopUserLeaderboard { get; set; }
        public List<UserLeaderboard> UserLeaderboard { get; set; }
    }

    public class UserLeaderboard
    {
        public Guid ChallengeGuid { get; set; }
        public UserProfile User { get; set; }
        public long Position { get; set; }
        public string DisplayPosition { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string JalreLinUserName { get; set; }
        public decimal? Measure { get; set; }
        public decimal? Measure2 { get; set; }
        public string PercentageComplete { get; set; }
        public string ProgressBar { get; set; }
        public string DisplayValue { get; set; }
        public DateTime JoinDate { get; set; }
        public bool isGain { get; set; }
        public DateTime? DateAchievedTarget { get; set; }
    }

    public class UserLeaderboardLite
    {
        public Guid ChallengeGuid { get; set; }
        public Guid UserId { get; set; }
        public long Position { get; set; }
        public string DisplayPosition { get; set; }
        public string DisplayValue { get; set; }
        public decimal? Measure { get; set; }
        public bool isGain { get; set; }
        public DateTime? DateAchievedTarget { get; set; }
    }

}
