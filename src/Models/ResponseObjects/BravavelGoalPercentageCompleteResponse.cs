/*
 * Reply with a success flag, a message and a whole-number percentage complete.
 */
namespace BelveDex.Models.ResponseObjects
{
    public class BravavelGoalPercentageCompleteResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public int PercentageComplete { get; set; }
    }
}
