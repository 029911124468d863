/*
 * Carries a subset of UserProfile fields with the same names and types, so values copy across
 * without conversion, and the nullable dates and Guids stay null when unset.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class UserProfileToUpdate
    {
        public Guid Id { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public Nullable<Guid> ClientGuid { get; set; }
        public Nullable<DateTime> DateOfBirth { get; set; }
        public string Gender { get; set; }
        public decimal Height { get; set; }
        /// <summary>
        /// Unsubscribed, EmailFrequency, PreferredDay, ShowOnBoarding and AllowClinician are
        /// non-nullable, so an update object always holds a value for them, even if never assigned.
        /// </summary>
        public bool Unsubscribed { get; set; }
        public int EmailFrequency { get; set; }

        public int PreferredDay { get; set; }

        public bool ShowOnBoarding { get; set; }

        public Nullable<DateTime> AcceptedTermsAndConditions { get; set; }
        public DateTime? AcceptedPrivacyPolicy { get; set; }

        public Nullable<Guid> BRAVAVELGoldenID { get; set; }

        public string HealthID { get; set; }

        public bool AllowClinician { get; set; }

    }
}
