/*
 * Carries the editable parts of a challenge: its Guid, an optional user profile, short and long
 * text, a required start and optional end, scope, two optional decimal targets and a modification
 * time.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengeToUpdate
    {
        public Guid Guid { get; set; }
        public Guid? UserProfile_Id { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public string Scope { get; set; }

        public decimal? TargetValue1 { get; set; }
        public decimal? TargetValue2 { get; set; }
        public DateTime LastModifiedDateTime { get; set; }
    }
}
