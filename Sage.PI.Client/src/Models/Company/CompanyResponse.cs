using Newtonsoft.Json;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Error;

namespace Sage.PI.Client.Models.Company
{
    /// <summary>
    /// A company as the service keeps it: its id and the fields it was created with
    /// </summary>
    public class CompanyResponse : CompanyRequest, IErrorContainingResponse
    {
        /// <summary>
        /// Company Id (the code the service generates)
        /// </summary>
        [JsonProperty]
        public string companyId { get; private set; }

        [JsonProperty]
        public PIError[] errors { get; private set; }
    }
}
