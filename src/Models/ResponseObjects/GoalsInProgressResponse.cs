/*
 * Reply with a success flag, a message and the goals in progress as a list of strings.
 */
using System.Collections.Generic;

namespace BelveDex.Models.ResponseObjects
{
    public class GoalsInProgressResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public List<string> GoalsInProgress { get; set; }
    }
}
