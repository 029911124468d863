/*
 * Records a pass or fail result for one week of a goal.
 */
using System;
using WP.Data;

namespace BelveDex.Models
{
    public class UserGoalBravavelStatus : WpDbBaseGuid
    {
        public Guid GoalGUID { get; set; }
        public int WeekNo { get; set; }
        public bool PassFail { get; set; }
    }
}
