/*
 * Struct reply with a success flag, a message and the total goal progress as a string.
 */
using BelveDex.Models;
using BelveDex.Models.BravavelAPI.Login;

namespace BelveDex.Models.ResponseObjects
{
    public struct BravavelUserGoalProgressResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public string TotalProgress { get; set; }
    }
}
