/*
 * Reply with a success flag, a message and the Guid of a stored goal.
 */
using System;

namespace BelveDex.Models.ResponseObjects
{
    public class StoreGoalResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Guid NewGoalGuid { get; set; }
    }
}
