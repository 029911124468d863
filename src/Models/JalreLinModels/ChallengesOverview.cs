/*
 * Describes one challenge in a list, joining its text, dates, image, state, type and scope with a
 * member count, an optional owner, optional decimal targets, and the user's membership and rank.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengesOverview
    {
        public Guid Guid { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public string ImageUrl { get; set; }
        public string State { get; set; }
        public string Type { get; set; }
        public string Scope { get; set; }
        public int NumberOfMembers { get; set; }
        public Guid? ChallengeOwner { get; set; }
        public bool IsUserAMember { get; set; }
        public decimal? TargetValue1 { get; set; }
        public decimal? TargetValue2 { get; set; }
        public bool? IsChallengeGroups { get; set; }
        /// <summary>
        /// Rank is kept twice, as a long and as a string; nothing in this class keeps them in step,
        /// so whoever sets one must set the other.
        /// </summary>
        public long CurrentUserPosition { get; set; }
        public string CurrentUserPositionDisplay { get; set; }
        public bool AllowManualMeasurements { get; set; }
    }
}
