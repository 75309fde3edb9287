using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Settlement
{
    /// <summary>
    /// One page of settlements
    /// </summary>
    public class SettlementResponseCollection : IErrorContainingResponse
    {
        [JsonProperty]
        public SettlementResponse[] settlements { get; private set; }

        /// <summary>
        /// Page number (from 0), page size and count of all matching settlements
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
