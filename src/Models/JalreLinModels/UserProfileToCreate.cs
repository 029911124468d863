/*
 * Data for creating a user profile: names, birth date, gender, height, consent and onboarding
 * flags, health and golden ids, email, password and device id.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class UserProfileToCreate
    {
        public Guid? ClientGuid { get; set; }

        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// DateOfBirth is nullable, but Height is not, so an unset height is 0.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public string Gender { get; set; }
        public decimal Height { get; set; }
        public bool Unsubscribed { get; set; }
        public bool ShowOnBoarding { get; set; }
        public bool AllowClinician { get; set; }

        public string HealthID { get; set; }
        public Guid? BRAVAVELGoldenID { get; set; }
        public bool IsHA { get; set; }


        public string EmailAddress { get; set; }
        public string Password { get; set; }

        public string DeviceId { get; set; }
    }
}
