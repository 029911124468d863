/*
 * Carries a challenge's Guid, name and image with a list of email addresses to invite.
 */
using System;
using System.Collections.Generic;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ChallengeInviteViewModel
    {
        public Guid ChallengeGuid { get; set; }

        public string ChallengeName { get; set; }

        public string ImageURL { get; set; }

        public List<string> InviteEmails { get; set; }
    }
}
