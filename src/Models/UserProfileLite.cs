/*
 * A reduced copy of UserProfile that keeps the same names and types for each field it holds, so
 * each value copies straight across.
 */
using System;

namespace BelveDex.Models
{
    public class UserProfileLite
    {
        /// <summary>
        /// It omits GenericIdentifier, Smoker, UserType, the Q test dates, the Deleted fields, and
        /// the creation and modification times, so anything needing those must read UserProfile.
        /// </summary>
        public Guid Id { get; set; }

        public Nullable<Guid> ClientGuid { get; set; }

        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public Nullable<DateTime> DateOfBirth { get; set; }
        public string Gender { get; set; }

        public decimal Height { get; set; }

        public DateTime LastLoginDateTime { get; set; }
        public string CurrentImageUrl { get; set; }
        public string PhoneNumber { get; set; }
        public string PostCode { get; set; }

        /// <summary>
        /// HasTestHistory stays nullable, as in UserProfile, so it can be unset rather than false.
        /// </summary>
        public Nullable<bool> HasTestHistory { get; set; }
        public Nullable<System.Guid> DepartmentGuid { get; set; }

        public string Ethnicity { get; set; }
        public Nullable<System.DateTime> LastTestDateTime { get; set; }
        public Nullable<DateTime> LastWeeklyEmailSent { get; set; }

        public bool Unsubscribed { get; set; }

        public int EmailFrequency { get; set; }

        public Nullable<DateTime> NextActivityEmail { get; set; }

        public int PreferredDay { get; set; }

        public bool SendEmail { get; set; }

        public Nullable<DateTime> AcceptedTermsAndConditions { get; set; }

        public bool ShowOnBoarding { get; set; }

        public bool AllowClinician { get; set; }

        public string HealthID { get; set; }

        public Guid? ClinicianRequestID { get; set; }

        public DateTime? RequestedClinicianAccessDateTime { get; set; }

        public Nullable<DateTime> AccountLockEmailSent { get; set; }

        public Nullable<Guid> BRAVAVELGoldenID { get; set; }

        public int? SelectedModuleID { get; set; }

        public bool IsHA { get; set; }

        public DateTime? AcceptedPrivacyPolicy { get; set; }

        /// <summary>
        /// MobileOS is a plain int, so an unset value reads as 0.
        /// </summary>
        public int MobileOS { get; set; }
    }
}
