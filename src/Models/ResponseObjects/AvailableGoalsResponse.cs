/*
 * Struct reply with a success flag, a message and the available goals; its default value has
 * Successful false and null members.
 */
using BelveDex.Models.JalreLinModels;
using System.Collections.Generic;

namespace BelveDex.Models.ResponseObjects
{
    public struct AvailableGoalsResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public IEnumerable<AvailableGoal> AvailableGoals { get; set; }
    }
}
