/*
 * Plain data shapes with no behaviour of their own: a policy summary, contact details, terms
 * publication dates, external reference IDs and dependents. clsProductSummary holds its dependents
 * as a list of clsDependent, and the other types stand alone. Only clsContactDetails and
 * clsDependent are public; the rest have no modifier, so they are internal to the assembly.
 */
using System;
using System.Collections.Generic;

namespace BelveDex.Models.BravavelAPI.APIUser
{
    /// <summary>
    /// One product or policy for a member, with figures, dates and identifiers. errorMessage sits
    /// beside the data fields, so one instance can carry both.
    /// </summary>
    class clsProductSummary
    {
        public bool myBravavelAccessAllowed { get; set; }
        public string membershipNumber { get; set; }
        public string lifetimeId { get; set; }
        public int peopleCoveredInPolicy { get; set; }
        public string bookType { get; set; }
        public string policyStatus { get; set; }
        /// <summary>
        /// Nullable, unlike startDate and endDate, so a missing renewal date stays null instead of
        /// defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? renewalDate { get; set; }
        /// <summary>
        /// Both excess amounts are non-nullable decimals, so an unset amount reads as 0.
        /// </summary>
        public decimal excessLimit { get; set; }
        public decimal excessRemaining { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public DateTime memberPolicyStartDate { get; set; }
        /// <summary>
        /// The member's policy end may be null, but memberPolicyStartDate always holds a value.
        /// </summary>
        public DateTime? memberPolicyEndDate { get; set; }
        public string swiftContractPK { get; set; }
        public string swiftRegistrationId { get; set; }
        public string contractId { get; set; }
        public string group { get; set; }
        public string groupId { get; set; }
        public string customerServiceHelplineNumber { get; set; }
        /// <summary>
        /// Not initialised here, so it is null until assigned and callers must check it before
        /// iterating.
        /// </summary>
        public IList<clsDependent> dependents { get; set; }
        public string productType {get; set;}
        public string errorMessage {get; set;}
    }

    #region Structures

    /// <summary>
    /// dob and termsAndConditionsAcceptedOn are nullable, so an absent date is null rather than a
    /// default date. Every bool here reads as false when left unset.
    /// </summary>
    public class clsContactDetails
    {
        public string bravavelGoldenId { get; set; }
        public string title { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public DateTime? dob { get; set; }
        public bool isregisteredInForgeRock { get; set; }
        public string gender { get; set; }
        public string emailAddress1 { get; set; }
        public string emailAddress2 { get; set; }
        public string emailAddress3 { get; set; }
        public string mobilephone { get; set; }
        public string telephone1 { get; set; }
        public DateTime? termsAndConditionsAcceptedOn { get; set; }
        public string loginEmailAddress { get; set; }
        public string recoveryEmailAddress { get; set; }
        public string recoveryPhoneNumber { get; set; }
        public string homePhoneProvidedViaMyBravavel { get; set; }
        public string receivePolicyDocumentsBy { get; set; }
        public string lifetimeId { get; set; }
        public string clinicsId { get; set; }
        public bool holdsPolicyWithBravavel { get; set; }
        public bool isMainMemberOfAnyPolicy { get; set; }
        public bool holdsHAWithBravavel { get; set; }
        public bool myBravavelAccessAllowedForAnyPolicy { get; set; }
        public string channel { get; set; }
    }

    /// <summary>
    /// Both timestamps are non-nullable, so a missing value becomes DateTime.MinValue.
    /// </summary>
    class clsTermsAndConditionsDetails
    {
        public DateTime tncPublishedDates { get; set; }
        public DateTime privacyPolicyPublishedDates { get; set; }
    }
    /// <summary>
    /// Three identifier kinds come as lists that can hold several values each, while cheersId is a
    /// single string.
    /// </summary>
    class clsExternalReferences
    {
        public IList<string> membershipNo { get; set; }
        public IList<string> lifetimeId { get; set; }
        public IList<string> bossId { get; set; }
        public string cheersId { get; set; }
    }
    /// <summary>
    /// dateOfBirth is nullable, and relationship is free text with no fixed set of values enforced
    /// here.
    /// </summary>
    public class clsDependent
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public DateTime? dateOfBirth { get; set; }
        public string relationship { get; set; }
    }    

    #endregion Structures
}
