/*
 * Names the goal to delete by its Guid only.
 */
using Newtonsoft.Json;
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class UserGoalBravavelToDelete
    {
        public Guid Id { get; set; }
    }
}
