using Newtonsoft.Json;
using System;

namespace BelveDex.Models.JalreLinModels
{
    /// <summary>
    /// The item which is to be serialised to JSON in order for new goals to be created/updated etc
    /// </summary>
    public class BravavelGoalCreate
    {
        /// <summary>
        /// Goal shape as returned for overviews. It carries EndingValue and PercentComplete beyond
        /// GoalLite.
        /// </summary>
        public class UserGoalBravavel
        {
            public string Metric { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime TargetDateTime { get; set; }
            public decimal? StartingValue { get; set; }
            public decimal? EndingValue { get; set; }
            public decimal TargetValue { get; set; }
            public bool PerDayGoal { get; set; }
            public int NoTimesAWeek { get; set; }
            public int NoOfWeeks { get; set; }
            public Guid CreatedUserProfileID { get; set; }
            public Guid UserProfileId { get; set; }

            // Additional Info
            public int PercentComplete { get; set; }
        }

        /// <summary>
        /// Numbering starts at 1, so default(GoalState) equals 0 and matches no named state.
        /// Changing these values changes what is sent and read.
        /// </summary>
        public enum GoalState
        {
            Active = 1,
            Complete = 2,
            Ended = 3,
            Parked = 4,
        }
    }
}
