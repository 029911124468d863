/*
 * The main user profile record, keyed by a Guid Id, with mostly nullable Guid, bool and date
 * fields. User holds the same data with string ids and non-nullable dates, while UserProfileLite
 * and UserProfileToUpdate carry subsets with matching types.
 */
using System;

namespace BelveDex.Models
{
    public class UserProfile
    {
        /// <summary>
        /// Id is the only required Guid; ClientGuid and the other links may be null.
        /// </summary>
        public Guid Id { get; set; }

        public Nullable<Guid> ClientGuid { get; set; }

        public string GenericIdentifier { get; set; }

        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public Nullable<DateTime> DateOfBirth { get; set; }
        public string Gender { get; set; }

        /// <summary>
        /// Height is a decimal, as in UserProfileLite and UserProfileToUpdate, but a double in
        /// User.
        /// </summary>
        public decimal Height { get; set; }

        public DateTime LastLoginDateTime { get; set; }
        public DateTime LastLoginDateTimeJalreLinWeb { get; set; }
        public string CurrentImageUrl { get; set; }

        public string PhoneNumber { get; set; }

        public string PostCode { get; set; }

        /// <summary>
        /// Smoker and HasTestHistory are bool? here but plain bool in User, so copying from here to
        /// User must choose a value for null.
        /// </summary>
        public bool? Smoker { get; set; }

        public string UserType { get; set; }

        public bool? HasTestHistory { get; set; }
        public Nullable<System.Guid> RegistrationTypeGuid { get; set; }
        public Nullable<System.Guid> DepartmentGuid { get; set; }
        public Nullable<System.Guid> LocationGuid { get; set; }
        public Nullable<bool> RegistrationTypeIsValid { get; set; }
        public Nullable<System.Guid> EmploymentTypeGuid { get; set; }
        public Nullable<System.Guid> EmploymentFunctionGuid { get; set; }
        public string Ethnicity { get; set; }
        public string CustomerNumber { get; set; }
        public Nullable<bool> GpRegistered { get; set; }
        public Nullable<System.DateTime> LastQRiskTestDate { get; set; }

        public Nullable<System.DateTime> LastQKidneyTestDate { get; set; }

        public Nullable<System.DateTime> LastQStrokeTestDate { get; set; }

        public Nullable<System.DateTime> LastQDiabetesTestDate { get; set; }
        /// <summary>
        /// Deleted is required while DeletedDateTime is optional, so a row can be flagged deleted
        /// without a time.
        /// </summary>
        public bool Deleted { get; set; }
        public Nullable<System.DateTime> DeletedDateTime { get; set; }
        public System.DateTime CreationDateTime { get; set; }
        public System.DateTime LastModifiedDateTime { get; set; }

        public Nullable<DateTime> LastTestDateTime { get; set; }
        public Nullable<DateTime> LastWeeklyEmailSent { get; set; }

        public bool Unsubscribed { get; set; }

        public int EmailFrequency { get; set; }

        public Nullable<DateTime> NextActivityEmail { get; set; }

        /// <summary>
        /// EmailFrequency and PreferredDay are plain ints with no range enforced in this class.
        /// </summary>
        public int PreferredDay { get; set; }

        public bool ReceivedInitialEmail { get; set; }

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
        /// MobileOS appears here and in UserProfileLite but not in User or UserProfileToUpdate, so
        /// mapping through those drops it.
        /// </summary>
        public int MobileOS { get; set; }
    }
}
