using System;
using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Mandate
{
    /// <summary>
    /// A mandate as the service keeps it
    /// </summary>
    public class MandateResponse : MandateRequest, IErrorContainingResponse
    {
        [JsonProperty]
        public string mandateId { get; private set; }

        [JsonProperty]
        public string customerId { get; private set; }

        /// <summary>
        /// Status; null when the service sends one this client does not know
        /// </summary>
        [JsonProperty]
        public MandateStatus? status { get; private set; }

        [JsonProperty]
        public DateTime? requestedDate { get; private set; }

        [JsonProperty]
        public DateTime? updatedDate { get; private set; }

        [JsonProperty]
        public Origin.Origin? origin { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
