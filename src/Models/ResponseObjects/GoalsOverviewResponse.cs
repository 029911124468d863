using System.Collections.Generic;
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    /// <summary>
    /// A struct. UserGoalsBravavel is null until it is filled.
    /// </summary>
    public struct GoalsOverviewResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public IEnumerable<UserGoalBravavel> UserGoalsBravavel { get; set; }
    }
}
