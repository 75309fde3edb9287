/*
 * Reads and partially updates a customer by id through signed requests on api/customers/{id}. Both
 * methods pass true for both trailing flags, unlike the company calls. The id is required, and the
 * update sends the serialized CustomerRequest as its body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Customer;

namespace Sage.PI.Client.Controllers
{
    internal class CustomerController : ControllerBase
    {
        private const string CUSTOMER_FORMAT = "api/customers/{0}";

        public CustomerController(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger)
            : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<CustomerResponse> GetCustomer(string customerId)
        {
            // A null or empty id throws ArgumentNullException, so the path never ends in a bare
            // slash.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(customerId), "customerId");
            
            var resourceUri = ResolveUri(string.Format(CUSTOMER_FORMAT, customerId));

            var response = await _requestWrapper.SendSignedRequest<CustomerResponse>(
                HttpMethod.Get,
                resourceUri,
                null,
                null,
                true,
                true
                );
            
            return response;
        }

        public async Task<CustomerResponse> PatchCustomer(string customerId, CustomerRequest customerRequest)
        {
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(customerId), "customerId");
            // The id is checked first, so when both arguments are missing the exception names
            // customerId.
            ArgNotNullPrecondition.ThrowIfNull(customerRequest != null, "customerRequest");

            var resourceUri = ResolveUri(string.Format(CUSTOMER_FORMAT, customerId));

            var response = await _requestWrapper.SendSignedRequest<CustomerResponse>(
                new HttpMethod("PATCH"),
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(customerRequest),
                true,
                true
                );
            
            return response;
        }
    }
}
