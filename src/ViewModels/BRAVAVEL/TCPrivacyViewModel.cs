/*
 * Carries an optional user profile Guid, null when none is given.
 */
using System;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class TCPrivacyViewModel
    {
        public Guid? UserProfileID { get; set; }
    }

}
