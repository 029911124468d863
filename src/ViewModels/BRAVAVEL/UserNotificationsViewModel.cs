/*
 * Four on/off notification choices, split between email and app, for challenges and goal progress.
 */
namespace BelveDex.ViewModels.BRAVAVEL
{
    public class UserNotificationsViewModel
    {
        public bool EmailChallengeInvite { get; set; }

        public bool EmailChallengeUpdate { get; set; }

        public bool AppChallengeInvite { get; set; }

        public bool AppGoalProgress { get; set; }

    }
}
