/*
 * Per-member challenge readings kept as start, current and ending pairs of nullable decimals, so
 * either measure can be unset at any stage.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengeMemberResults
    {
        public Guid GUID { get; set; }
        public decimal? StartingValue1 { get; set; }
        public decimal? StartingValue2 { get; set; }
        public decimal? CurrentValue1 { get; set; }
        public decimal? CurrentValue2 { get; set; }
        public decimal? EndingValue1 { get; set; }
        public decimal? EndingValue2 { get; set; }
        public Guid? UserProfile_ID { get; set; }
        /// <summary>
        /// Unlike ChallengeMember, the challenge link and LastModifiedDateTime are non-nullable
        /// here, so they always hold a value, the type default if never assigned.
        /// </summary>
        public Guid Challenge_ChallengeGUID { get; set; }

        public DateTime CreationDateTime { get; set; }

        public DateTime LastModifiedDateTime { get; set; }

        public bool Deleted { get; set; }

        public DateTime? DeletedDateTime { get; set; }
    }
}
