/*
 * Names the challenge to leave by its guid kept as a string.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class LeaveChallenge
    {
        public string ChallengeGuid { get; set; }
    }
}
