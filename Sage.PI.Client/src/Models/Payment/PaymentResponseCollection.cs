using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Payment
{
    /// <summary>
    /// One page of payments
    /// </summary>
    public class PaymentResponseCollection : IErrorContainingResponse
    {
        [JsonProperty]
        public PaymentResponse[] payments { get; private set; }

        /// <summary>
        /// Page number (from 0), page size and count of all matching payments
        /// </summary>
        [JsonProperty]
        public int pageNumber { get; private set; }

        [JsonProperty]
        public int size { get; private set; }

        [JsonProperty]
        public int totalElements { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
