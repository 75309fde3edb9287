using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Mandate
{
    /// <summary>
    /// One page of mandates
    /// </summary>
    public class MandateResponseCollection : IErrorContainingResponse
    {
        [JsonProperty]
        public MandateResponse[] mandates { get; private set; }

        /// <summary>
        /// Page number (from 0), page size and count of all matching mandates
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
