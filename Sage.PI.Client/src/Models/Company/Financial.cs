/*
 * Holds a company's trading figures. Every field is a string, so values are kept exactly as
 * written, with no parsing or rounding. The volume fields are monthly figures, one per card
 * scheme.
 */
namespace Sage.PI.Client.Models.Company
{
    /// <summary>
    /// A company's trading figures, as text
    /// </summary>
    public class Financial
    {
        /// <summary>
        /// Being text, the value needs no decimal format here; callers choose how it is written.
        /// </summary>
        public string averageCreditPurchase { get; set; }
        public string volumeAmexMonth { get; set; }
        public string volumeDinersMonth { get; set; }
        public string volumeDiscoverMonth { get; set; }
        public string volumeMastercardMonth { get; set; }
        public string volumeVisaMonth { get; set; }
        public string annualCreditTurnover { get; set; }
        public string annualTurnover { get; set; }
        public string totalTurnover { get; set; }
        public string estimateRefunds { get; set; }
        public string highestCreditTransaction { get; set; }
        public string monthlyCreditTurnover { get; set; }
    }
}
