using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Integration
{
    /// <summary>
    /// Where the company's integration is set up
    /// </summary>
    public class IntegrationSetupResponse : IErrorContainingResponse
    {
        /// <summary>
        /// Address of the setup page
        /// </summary>
        [JsonProperty]
        public string url { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
