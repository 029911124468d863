/*
 * Registration form fields held as strings, including HeightInches and DateOfBirth, so filling
 * UserProfile's decimal Height and nullable DateOfBirth needs parsing.
 */
using System;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class RegisterViewModel
    {
        public bool IsPostback { get; set; }

        public Guid UserProfileGuid { get; set; }

        public string UserImageUrl { get; set; }

        public string DisplayName { get; set; }

        public string HeightInches { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string DateOfBirth { get; set; }

        public string Gender { get; set; }

        public string QuestionnaireCode { get; set; }
    }
}
