using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Account
{
    /// <summary>
    /// Manual key reset response
    /// </summary>
    public class ManualKeyResetInstructionResponse : IResponseRequiringHeadersInfo, IErrorContainingResponse
    {
        readonly string[] _requiredHeaders;

        /// <summary>
        /// Constructor
        /// </summary>
        public ManualKeyResetInstructionResponse()
        {
            // The header name is kept in one array so that requiredHeaders and
            // SetRequiredHeaderValue always agree on it.
            _requiredHeaders = new string[] { "Location" };
        }

        /// <summary>
        /// Value of the Location response header
        /// </summary>
        public string location { get; private set; }


        /// <summary>
        /// This is implemented explicitly, so the header list is only reachable through the
        /// interface, not through the public class surface.
        /// </summary>
        string[] IResponseRequiringHeadersInfo.requiredHeaders => _requiredHeaders;

        void IResponseRequiringHeadersInfo.SetRequiredHeaderValue(string headerKey, string headerValue)
        {
            // The comparison is ordinal and case-sensitive, so a header key differing in case from
            // "Location" leaves location null.
            if (headerKey == _requiredHeaders[0])
            {
                location = headerValue;
            }
        }
        
        [JsonProperty] //This attribute is not needed because the JSON property name is the same as C# but it will help in case when the property name needs to change.
        public PIError[] errors { get; private set; }
    }
}
