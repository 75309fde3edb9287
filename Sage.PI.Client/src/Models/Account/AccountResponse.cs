using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// An account as the service keeps it: its id and the fields it was created with
    /// </summary>
    public class AccountResponse : AccountRequest, IErrorContainingResponse
    {
        /// <summary>
        /// Account Id
        /// </summary>
        [JsonProperty]
        public string accountId { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
