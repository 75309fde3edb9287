namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Body of the POST Account call
    /// </summary>
    public class AccountRequest
    {
        /// <summary>
        /// Bureau serial number; with sageAccountNumber it is the pair GetAccount looks the account up by
        /// </summary>
        public string sageSerialNumber { get; set; }

        /// <summary>
        /// Account number within the bureau
        /// </summary>
        public string sageAccountNumber { get; set; }

        /// <summary>
        /// Where the service sends a reset key
        /// </summary>
        public string adminEmail { get; set; }

        public string merchantNumber { get; set; }
        public string merchantName { get; set; }
        public string merchantCompanyNumber { get; set; }
        public string merchantVatNumber { get; set; }
        public string primaryContactTitle { get; set; }
        public Address address { get; set; }
    }
}
