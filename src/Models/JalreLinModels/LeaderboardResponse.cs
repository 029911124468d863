/*
 * Success flag and message alongside a Leaderboard value.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class LeaderboardResponse
    {
        public bool Successful { get; set; }

        public string ResponseMessage { get; set; }

        public Leaderboard Leaderboard { get; set; }
    }
}
