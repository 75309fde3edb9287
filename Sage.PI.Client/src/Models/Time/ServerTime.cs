using System;
using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Time
{
    /// <summary>
    /// The service's clock
    /// </summary>
    public class ServerTime : IErrorContainingResponse
    {
        /// <summary>
        /// Current UTC time on the service
        /// </summary>
        [JsonProperty]
        public DateTime now { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
