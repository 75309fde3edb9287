using System;
using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Payment
{
    /// <summary>
    /// A payment as the service keeps it
    /// </summary>
    public class PaymentResponse : PaymentRequest, IErrorContainingResponse
    {
        [JsonProperty]
        public string paymentId { get; private set; }

        [JsonProperty]
        public string customerId { get; private set; }

        [JsonProperty]
        public string customerReference { get; private set; }

        /// <summary>
        /// Status; null when the service sends one this client does not know
        /// </summary>
        [JsonProperty]
        public PaymentStatus? status { get; private set; }

        /// <summary>
        /// The settlement the payment is paid out in
        /// </summary>
        [JsonProperty]
        public string settlementId { get; private set; }

        [JsonProperty]
        public DateTime? createdDate { get; private set; }

        [JsonProperty]
        public DateTime? updatedDate { get; private set; }

        [JsonProperty]
        public Origin.Origin? origin { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
