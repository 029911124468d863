using System;

namespace BelveDex.Models.JalreLinModels
{
    /// <summary>
    /// The item which is to be serialised to JSON in order for new goals to be created/updated etc
    /// </summary>
    public class GoalLite
    {
        /// <summary>
        /// Metric names the kind of goal being created.
        /// </summary>
        public string Metric { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime TargetDateTime { get; set; }
        /// <summary>
        /// Nullable, so a goal can be created without a starting reading; it then serialises as
        /// null.
        /// </summary>
        public decimal? StartingValue { get; set; }
        public decimal TargetValue { get; set; }
        public bool PerDayGoal { get; set; }
        /// <summary>
        /// Used with NoOfWeeks for repeating goals. For example, 3 times a week over 4 weeks gives
        /// 12 sessions.
        /// </summary>
        public int NoTimesAWeek { get; set; }
        public int NoOfWeeks { get; set; }
        public Guid CreatedUserProfileID { get; set; }
        public Guid UserProfileId { get; set; }
    }
}
