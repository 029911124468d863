/*
 * A flat challenge record: its own Guid, an optional Id and client link, short and long text, a
 * required start and optional end, type and scope strings, two optional numeric targets, and two
 * plain flags.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengeLite
    {
        public Guid Guid { get; set; }
        public Nullable<Guid> Id { get; set; }
        public Nullable<Guid> Client_Id { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public DateTime StartDateTime { get; set; }
        public Nullable<DateTime> EndDateTime { get; set; }
        public Nullable<bool> IsChallengeGroups { get; set; }
        public string Type { get; set; }
        public string Scope { get; set; }
        /// <summary>
        /// These targets are nullable doubles, while ChallengeToUpdate and ChallengesOverview hold
        /// TargetValue1 and TargetValue2 as nullable decimals, so copying across needs an explicit
        /// cast.
        /// </summary>
        public double? TargetNumber1 { get; set; }
        public double? TargetNumber2 { get; set; }
        public bool UserPartOfChallenge { get; set; }
        public bool AllowManualMeasurements { get; set; }
    }
    
}
