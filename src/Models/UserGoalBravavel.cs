/*
 * A stored goal for one user profile. It records the metric, state, start, target and optional end
 * times, optional start and end values, a required target, per-day and weekly settings, the
 * creator and percent complete.
 */
using System;
using WP.Data;

namespace BelveDex.Models
{
    public class UserGoalBravavel : WpDbBaseGuid
    {
        public string Metric { get; set; }
        public GoalState GoalState { get; set; }//This is the goal state
        public DateTime StartDateTime { get; set; }
        public DateTime TargetDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }

        public decimal? StartingValue { get; set; }

        public decimal? EndingValue { get; set; }

        public decimal TargetValue { get; set; }

        public bool PerDayGoal { get; set; }

        public int NoTimesAWeek { get; set; }

        public int NoOfWeeks { get; set; }

        public Guid CreatedUserProfileID { get; set; }

        public Guid UserProfileId { get; set; }

        public int PercentComplete { get; set; }
    }
}
