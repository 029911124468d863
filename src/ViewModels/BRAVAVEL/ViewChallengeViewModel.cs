/*
 * Holds a challenge prepared for viewing, with its target and target date already as strings, and
 * membership details such as member count and AmIAMember.
 */
using System;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class ViewChallengeViewModel
    {
        #region Properties
        public Guid GUID { get; set; }

        public string ChallengeType { get; set; }

        public string Metric { get; set; }

        public string ImageURL { get; set; }

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public string Target { get; set; }

        public string TargetDate { get; set; }

        public DateTime DateCreated { get; set; }

        public int NoOfMembers { get; set; }

        public Guid LifestyleGUID { get; set; }

        public bool CompanyChallenge { get; set; }

        public bool AmIAMember { get; set; }
        #endregion
    }
}
