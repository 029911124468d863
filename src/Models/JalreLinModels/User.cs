/*
 * A user record whose identifiers are strings rather than Guids and whose dates are mostly
 * non-nullable. It mirrors UserProfile, which holds the same fields as Guid and nullable types, so
 * moving data between the two needs parsing and null handling.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class User
    {
        /// <summary>
        /// Id, ClientGuid and the other Guid-named fields are plain strings here; UserProfile types
        /// them as Guid, so mapping across needs Guid.Parse or TryParse and a rule for null or
        /// malformed text.
        /// </summary>
        public String Id { get; set; }

        public String ClientGuid { get; set; }
        public string DisplayName { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public System.DateTime DateOfBirth { get; set; }

        public string Gender { get; set; }

        /// <summary>
        /// Height is a double here but a decimal in UserProfile and UserProfileToUpdate, so
        /// converting between them needs a cast.
        /// </summary>
        public double Height { get; set; }

        public DateTime LastLoginDateTime { get; set; }

        public string CurrentImageUrl { get; set; }

        public string PhoneNumber { get; set; }

        public string PostCode { get; set; }

        public bool Smoker { get; set; }

        public string UserType { get; set; }

        public bool HasTestHistory { get; set; }
        public string RegistrationTypeGuid { get; set; }

        public string DepartmentGuid { get; set; }

        public string LocationGuid { get; set; }

        public bool RegistrationTypeIsValid { get; set; }

        public String EmploymentTypeGuid { get; set; }
        public String EmploymentFunctionGuid { get; set; }

        public string Ethnicity { get; set; }

        public string CustomerNumber { get; set; }

        public bool GpRegistered { get; set; }

        /// <summary>
        /// LastQRiskTestDate is non-nullable while the other three Last...TestDate fields are
        /// nullable, so an unset QRisk date reads as the DateTime default rather than null.
        /// </summary>
        public System.DateTime LastQRiskTestDate { get; set; }

        public Nullable<DateTime> LastQKidneyTestDate { get; set; }

        public Nullable<DateTime> LastQStrokeTestDate { get; set; }

        public Nullable<DateTime> LastQDiabetesTestDate { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// DeletedDateTime and AccountLockEmailSent are typed object, so they take any value,
        /// unlike the nullable DateTime used for both in UserProfile.
        /// </summary>
        public object DeletedDateTime { get; set; }

        public DateTime CreationDateTime { get; set; }

        public DateTime LastModifiedDateTime { get; set; }

        public DateTime LastTestDateTime { get; set; }

        public string GenericIdentifier { get; set; }

        public DateTime LastLoginDateTimeJalreLinWeb { get; set; }

        public DateTime LastWeeklyEmailSent { get; set; }

        public bool Unsubscribed { get; set; }

        public int EmailFrequency { get; set; }

        public DateTime NextActivityEmail { get; set; }

        public int PreferredDay { get; set; }

        public bool ReceivedInitialEmail { get; set; }

        public bool SendEmail { get; set; }

        public DateTime AcceptedTermsAndConditions { get; set; }

        public bool ShowOnBoarding { get; set; }

        public bool AllowClinician { get; set; }

        public string HealthID { get; set; }

        /// <summary>
        /// ClinicianRequestID is text here but a nullable Guid in UserProfile.
        /// </summary>
        public string ClinicianRequestID { get; set; }

        public DateTime? RequestedClinicianAccessDateTime { get; set; }

        public object AccountLockEmailSent { get; set; }

        public string BRAVAVELGoldenID { get; set; }

        /// <summary>
        /// SelectedModuleID is the only nullable int in this class; EmailFrequency and PreferredDay
        /// always hold a value.
        /// </summary>
        public int? SelectedModuleID { get; set; }

        public bool IsHA { get; set; }

        public DateTime? AcceptedPrivacyPolicy { get; set; }
    }
}
