/*
 * Identifies a friend only by email address, as listed in InviteToChallenge.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class BravavelFriend
    {
        public string UserEmail { get; set; }
    }
}
