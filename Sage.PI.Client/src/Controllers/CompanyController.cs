/*
 * Wraps the company endpoints: create, fetch by id, and look up by Sage company id. Each method
 * validates input, builds the URI through ControllerBase.ResolveUri and sends a signed request
 * with the same trailing flags, false then true. Creation posts the serialized CompanyRequest, and
 * both reads send no body.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Company;

namespace Sage.PI.Client.Controllers
{
    internal class CompanyController : ControllerBase
    {
        private const string COMPANIES_FORMAT = "api/companies";
        /// <summary>
        /// The id is inserted verbatim by string.Format, so "c42" gives api/companies/c42.
        /// </summary>
        private const string COMPANY_FORMAT = "api/companies/{0}";

        public CompanyController(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger)
            : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<CompanyResponse> PostCompany(CompanyRequest company)
        {
            // A null company throws ArgumentNullException before anything is serialized.
            ArgNotNullPrecondition.ThrowIfNull(company != null, "company");

            var resourceUri = ResolveUri(COMPANIES_FORMAT);
            
            var response = await _requestWrapper.SendSignedRequest<CompanyResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(company),
                false,
                true
                );

            return response;
        }

        public async Task<CompanyResponse> GetCompany(string companyId)
        {
            // A null or empty id throws ArgumentNullException instead of producing the bare
            // collection path api/companies/.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(companyId), "companyId");

            var resourceUri = ResolveUri(string.Format(COMPANY_FORMAT, companyId));

            var response = await _requestWrapper.SendSignedRequest<CompanyResponse>(
                HttpMethod.Get,
                resourceUri,
                null,
                null,
                false,
                true
                );

            return response;
        }

        public async Task<CompanyResponse> GetCompanyBySageCompanyId(string sageCompanyId)
        {
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(sageCompanyId), "sageCompanyId");

            // The Sage company id lookup uses the collection path with a sageCompanyId query, not
            // the id-in-path form used by GetCompany.
            var resourceUri = ResolveUri(COMPANIES_FORMAT);

            var queryParams = new System.Collections.Generic.Dictionary<string, string>
            {
                { "sageCompanyId", sageCompanyId }
            };

            var response = await _requestWrapper.SendSignedRequest<CompanyResponse>(
                HttpMethod.Get,
                resourceUri,
                queryParams,
                null,
                false,
                true
            );

            return response;
        }
    }
}
