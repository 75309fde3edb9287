using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Customer
{
    /// <summary>
    /// A customer as the service keeps it
    /// </summary>
    public class CustomerResponse : CustomerRequest, IErrorContainingResponse
    {
        /// <summary>
        /// Customer Id
        /// </summary>
        [JsonProperty]
        public string customerId { get; private set; }

        /// <summary>
        /// The reference the customer's first mandate was posted with
        /// </summary>
        [JsonProperty]
        public string customerReference { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
