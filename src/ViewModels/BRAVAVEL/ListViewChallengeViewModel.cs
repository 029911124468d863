/*
 * Lists ViewChallengeViewModel items under one ChallengeCategories value, with a user profile Guid
 * and a HasClient flag.
 */
using System;
using System.Collections.Generic;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ListViewChallengeViewModel
    {
        public UtilityClasses.ChallengeCategories category { get; set; }

        public bool HasClient { get; set; }

        public Guid UserProfileID { get; set; }

        public List<ViewChallengeViewModel> Challenges { get; set; }
    }
}
