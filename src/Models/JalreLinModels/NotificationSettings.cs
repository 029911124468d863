/*
 * Four on or off notification choices, email challenge invites and updates and app challenge
 * invites and goal progress, on the WpDbBaseGuid base type.
 */
using WP.Data;

namespace BelveDex.Models.JalreLinModels
{
    public class NotificationSettings : WpDbBaseGuid
    {
        public bool EmailChallengeInvite { get; set; }

        public bool EmailChallengeUpdate { get; set; }

        public bool AppChallengeInvite { get; set; }

        public bool AppGoalProgress { get; set; }
    }
}
