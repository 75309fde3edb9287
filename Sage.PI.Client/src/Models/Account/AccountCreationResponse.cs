using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Account creation response, filled from the headers of the service's 302 answer
    /// </summary>
    public class AccountCreationResponse : IResponseRequiringHeadersInfo, IErrorContainingResponse
    {
        private const string LOCATION = "Location";
        private const string ACCOUNT_ID = "X-Account-Id";
        private const string SIGNING_KEY = "X-Signing-Key";

        readonly string[] _requiredHeaders = { LOCATION, ACCOUNT_ID, SIGNING_KEY };

        /// <summary>
        /// Value of the Location response header: where the new account can be found
        /// </summary>
        public string location { get; private set; }

        /// <summary>
        /// Id of the new account
        /// </summary>
        public string accountId { get; private set; }

        /// <summary>
        /// The key the new account's requests are signed with
        /// </summary>
        public string signingKey { get; private set; }

        string[] IResponseRequiringHeadersInfo.requiredHeaders => _requiredHeaders;

        void IResponseRequiringHeadersInfo.SetRequiredHeaderValue(string headerKey, string headerValue)
        {
            switch (headerKey)
            {
                case LOCATION: location = headerValue; break;
                case ACCOUNT_ID: accountId = headerValue; break;
                case SIGNING_KEY: signingKey = headerValue; break;
            }
        }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
