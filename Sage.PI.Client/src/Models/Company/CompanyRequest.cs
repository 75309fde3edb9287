using System;
using Sage.PI.Client.Models.Account;

namespace Sage.PI.Client.Models.Company
{
    /// <summary>
    /// Body of the POST Company call, with the fields of its example payload
    /// </summary>
    public class CompanyRequest
    {
        /// <summary>
        /// The product's own id of the company; GetCompanyBySageCompanyId looks the company up by it
        /// </summary>
        public string sageCompanyId { get; set; }

        public string companyName { get; set; }
        public string legalEntityType { get; set; }
        public string abn { get; set; }
        public string acn { get; set; }
        public DateTime? dateOfIncorporation { get; set; }
        public string description { get; set; }
        public string taxIdentifier { get; set; }
        public string stateOfIncorporation { get; set; }
        public Address address { get; set; }
        public string customerCareEmailAddress { get; set; }
        public BeneficialOwnerGroup[] ultimateBeneficiaryOwners { get; set; }
        public string companyStatus { get; set; }
        public string[] companyStatusHistory { get; set; }
        public bool merchantAccountProvided { get; set; }
        public Financial financial { get; set; }
        public MerchantBank merchantBank { get; set; }
        public object[] merchantContract { get; set; }
    }
}
