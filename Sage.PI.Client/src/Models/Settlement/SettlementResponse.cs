using System;
using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Settlement
{
    /// <summary>
    /// The payments paid out together for one date
    /// </summary>
    public class SettlementResponse : IErrorContainingResponse
    {
        [JsonProperty]
        public string settlementId { get; private set; }

        [JsonProperty]
        public DateTime? settlementDate { get; private set; }

        [JsonProperty]
        public DateTime? createdDate { get; private set; }

        [JsonProperty]
        public Origin.Origin? origin { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
