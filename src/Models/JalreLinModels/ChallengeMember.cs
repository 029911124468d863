/*
 * One membership row joining a challenge and a user profile, with a join time, a free-text State,
 * an optional group link, audit times, a Deleted flag with an optional DeletedDateTime, and an int
 * device id.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengeMember
    {
        public Guid GUID { get; set; }
        /// <summary>
        /// Both links are nullable, so a row can exist with either left unset.
        /// </summary>
        public Guid? Challenge_ChallengeGUID { get; set; }
        public Guid? UserProfile_Id { get; set; }
        public DateTime JoinDateTime { get; set; }
        public string State { get; set; }
        public Guid? SystemRelationGroup_SystemRelationGroupGUID { get; set; }

        public DateTime CreationDateTime { get; set; }

        public Nullable<DateTime> LastModifiedDateTime { get; set; }

        public bool Deleted { get; set; }

        public Nullable<DateTime> DeletedDateTime { get; set; }

        public int Deviceid { get; set; }
    }
}
