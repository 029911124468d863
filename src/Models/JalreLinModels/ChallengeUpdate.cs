/*
 * Editable challenge details: id, optional user id, short and long descriptions, start and
 * optional end, scope, two optional targets and a manual-measurement flag.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class ChallengeUpdate
    {
        public Guid Id { get; set; }
        public Guid? UserId { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// Nullable, unlike StartDateTime, so a challenge can have no end set.
        /// </summary>
        public DateTime? EndDateTime { get; set; }
        public string Scope { get; set; }
        public decimal? TargetNumber1 { get; set; }
        public decimal? TargetNumber2 { get; set; }
        public bool AllowManualMeasurements { get; set; }
    }
}
