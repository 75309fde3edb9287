/*
 * Holds the body of a payment request, which links to a mandate by its mandateId.
 */
using System;

namespace Sage.PI.Client.Models.Payment
{
    /// <summary>
    /// Body of the POST Payment call
    /// </summary>
    public class PaymentRequest
    {
        public string invoiceReference { get; set; }
        public string businessAccountReference { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// Nullable, so an unset date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? dateOfPayment { get; set; }
        public string mandateId { get; set; }
        public string note { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset amount is 0.
        /// </summary>
        public decimal paymentAmount { get; set; }
        public string posAccountReference { get; set; }
    }
}
