/*
 * Holds a company's bank account number, name and bank, plus four named banks. Each named bank
 * pairs a name with an address that reuses Account.Address.
 */
using Sage.PI.Client.Models.Account;

namespace Sage.PI.Client.Models.Company
{
    /// <summary>
    /// A company's bank account and the banks involved with it
    /// </summary>
    public class MerchantBank
    {
        /// <summary>
        /// Held as a string, so leading zeros are kept.
        /// </summary>
        public string bsb { get; set; }
        public string accountNumber { get; set; }
        public string accountName { get; set; }
        public string bankName { get; set; }
        public string bankBranchName { get; set; }
        /// <summary>
        /// The branch gets an address but no name pair, unlike the other banks below.
        /// </summary>
        public Address bankBranchAddress { get; set; }
        public string advisedBankName { get; set; }
        public Address advisedBankAddress { get; set; }
        public string correspondentBankName { get; set; }
        public Address correspondentBankAddress { get; set; }
        public string nominatedBankName { get; set; }
        public Address nominatedBankAddress { get; set; }
    }
}
