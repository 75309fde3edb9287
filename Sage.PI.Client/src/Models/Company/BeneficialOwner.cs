/*
 * Holds the nested model for a company's ultimate beneficial owners.
 * CompanyRequest.ultimateBeneficiaryOwners is an array of groups, and each group holds owners plus
 * one declaration flag. Each owner nests an Individual, an array of TypedAddress, each wrapping a
 * StreetAddress, and a PepInfo. These are plain property bags with no behaviour.
 */
using System;

namespace Sage.PI.Client.Models.Company
{
    /// <summary>
    /// One entry of a company's ultimateBeneficiaryOwners
    /// </summary>
    public class BeneficialOwnerGroup
    {
        public BeneficialOwner[] ubos { get; set; }
        /// <summary>
        /// A non-nullable bool, so an absent value reads as false.
        /// </summary>
        public bool declarationOfTruth { get; set; }
    }

    /// <summary>
    /// An ultimate beneficial owner of a company
    /// </summary>
    public class BeneficialOwner
    {
        /// <summary>
        /// A non-nullable int, so an absent id reads as 0, which cannot be told apart from an id of
        /// 0.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null. Individual.dob is a separate birth-date field
        /// held as text.
        /// </summary>
        public DateTime? dateOfBirth { get; set; }
        public Individual individual { get; set; }
        public string emailAddressAlt { get; set; }
        /// <summary>
        /// An array, so one owner can have several addresses, each tagged by its type.
        /// </summary>
        public TypedAddress[] address { get; set; }
        public string countryResidence { get; set; }
        public string countryCitizenship { get; set; }
        public PepInfo pepInfo { get; set; }
        /// <summary>
        /// Both share percentages are decimals that default to 0 when absent; the type does not
        /// check any range on them.
        /// </summary>
        public decimal completedSharePercentage { get; set; }
        public decimal typedSharePercentage { get; set; }
        public string role { get; set; }
        public string title { get; set; }
        public string documentNumber { get; set; }
    }

    public class Individual
    {
        public string prefix { get; set; }
        public string middleName { get; set; }
        public string dob { get; set; }
    }

    /// <summary>
    /// An owner's address with its kind (e.g. Registered)
    /// </summary>
    public class TypedAddress
    {
        public string type { get; set; }
        /// <summary>
        /// Uses StreetAddress, with number, subNumber, street1 and street2, rather than
        /// Account.Address.
        /// </summary>
        public StreetAddress address { get; set; }
    }

    public class StreetAddress
    {
        public string number { get; set; }
        public string subNumber { get; set; }
        public string street1 { get; set; }
        public string street2 { get; set; }
        public string suburb { get; set; }
        public string state { get; set; }
        public string postCode { get; set; }
        public string country { get; set; }
    }

    /// <summary>
    /// Politically exposed person information
    /// </summary>
    public class PepInfo
    {
        public string description { get; set; }
        public string instanceRelationship { get; set; }
        /// <summary>
        /// An int, so an unset category reads as 0.
        /// </summary>
        public int category { get; set; }
        public string periodEmployment { get; set; }
    }
}
