/*
 * Fetches the setup details for a payment integration through a signed GET. The query string is
 * built from the request object, and empty optional fields are left out of it.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Extensions;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Integration;

namespace Sage.PI.Client.Controllers
{
    internal class IntegrationController : ControllerBase
    {
        private const string SETUP_FORMAT = "api/integrations/gocardless/setup";
        
        public IntegrationController(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger)
            : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<IntegrationSetupResponse> GetIntegrationSetup(IntegrationSetupRequest integrationSetup)
        {
            // A null request throws before its fields are read for the query.
            ArgNotNullPrecondition.ThrowIfNull(integrationSetup != null, "integrationSetup");

            var resourceUri = ResolveUri(SETUP_FORMAT);

            // The initialView value is always added using its ToString() text. The email is added
            // only when it is non-empty, so an empty email yields a query holding just
            // initialView.
            var queryParams = new Dictionary<string, string>()
        	.AddIfPredicate("initialView", integrationSetup.initialView.ToString(), (x) => true)
        	.AddIfPredicate("email", integrationSetup.email, (x) => !string.IsNullOrEmpty(x));            
            
            var response = await _requestWrapper.SendSignedRequest<IntegrationSetupResponse>(
                HttpMethod.Get,
                resourceUri,
                queryParams,
                null,
                true,
                true
                );

            return response;
        }
    }
}
