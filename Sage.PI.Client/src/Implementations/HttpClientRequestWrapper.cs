using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Sage.PI.Client.Controllers;
using Sage.PI.Client.Exceptions;
using Sage.PI.Client.Extensions;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;

namespace Sage.PI.Client.Implementations
{
    /// <summary>
    /// Performs requests and wraps API error handling.
    /// </summary>
    internal class HttpClientRequestWrapper : IRequestWrapper
    {
        #region fields
        private const String KEY_FORMAT = "api/accounts/keys";
        private const String PI_VERSION = "0.0.1";
        private const String MEDIA_TYPE = "application/json";

        private static readonly HttpClient _httpClient;

        private readonly String _companyId;
        private readonly String _accountId;
        private readonly Uri _baseEndpointUri;
        private readonly string _applicationName;
        private readonly string _applicationVersion;
        private readonly string _machineId;
        private readonly string _userName;
        private readonly ISigningKeyProvider _signingKeyProvider;
        private readonly IJsonSerializationWrapper _jsonSerializationWrapper;
        private readonly ILogger _logger;
        private String _companyContext;
        #endregion

        static HttpClientRequestWrapper()
        {
            /* The handler should no longer auto redirect as we use a switch to check for 302 results 
               and thereafter retrieve the attached headers rather than automatically follow the redirect */
            _httpClient = new HttpClient(new HttpClientHandler() { AllowAutoRedirect = false });
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(MEDIA_TYPE));
            _httpClient.DefaultRequestHeaders.Add("X-Pi-Version", PI_VERSION);
        }

        /// <summary>
        /// Construct a wrapper that can be used to perform requests, handling errors from a single (optional) company context.
        /// </summary>
        /// <param name="baseEndpoint">The base endpoint.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="applicationVersion">Version of the application (optional).</param>
        /// <param name="signingKeyProvider">The signing-key provider.</param>
        /// <param name="machineId">Identifier for the current machine (optional).</param>
        /// <param name="userName">The application user name (optional).</param>
        /// <param name="companyContext">The name of the company that the API is operating on (optional - used for error reporting by Sage Payment Solutions Support team).</param>
        /// <param name="accountId">The identifier for the current PI account.</param>
        /// <param name="companyId">The identifier for the company.</param>
        public HttpClientRequestWrapper(
            string accountId,
            string companyId,
            string baseEndpoint,
            string applicationName,
            string applicationVersion,
            string machineId,
            string userName,
            ISigningKeyProvider signingKeyProvider,
            IJsonSerializationWrapper jsonSerializationWrapper,
            ILogger logger,
            string companyContext = null)
        {
            // accountId and companyId are not checked here; signed requests check them when sent.
            ArgNotNullPrecondition.ThrowIfNull(!String.IsNullOrEmpty(baseEndpoint), "baseEndpoint");
            ArgNotNullPrecondition.ThrowIfNull(!String.IsNullOrEmpty(applicationName), "applicationName");
            ArgNotNullPrecondition.ThrowIfNull(null != signingKeyProvider, "signingKeyProvider");
            ArgNotNullPrecondition.ThrowIfNull(null != jsonSerializationWrapper, "jsonSerializationWrapper");

            _companyId = companyId;
            _accountId = accountId;
            // Throws UriFormatException if baseEndpoint is not an absolute URI.
            _baseEndpointUri = new Uri(baseEndpoint);
            _applicationName = applicationName;
            _applicationVersion = applicationVersion;
            _machineId = machineId;
            _userName = userName;
            _signingKeyProvider = signingKeyProvider;
            _jsonSerializationWrapper = jsonSerializationWrapper;
            _logger = logger;
            _companyContext = companyContext;
        }

        /// <summary>
        /// Gets the base endpoint URI.
        /// </summary>
        public Uri GetBaseEndpointUri()
        {
            return _baseEndpointUri;
        }

        public async Task<T> SendUnsignedRequest<T
            >(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool rotateKeyIfRequired) where T : IErrorContainingResponse
        {
            var response = await SendUnsignedRequest(method, route, queryParams, body);
            var result = await HandleResponse<T>(response, rotateKeyIfRequired);

            return result;
        }

        public async Task<T> SendSignedRequest<T>(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool requiresCompanyId, bool rotateKeyIfRequired) where T : IErrorContainingResponse
        {
            var response = await SendSignedRequest(method, route, queryParams, body, requiresCompanyId);
            var result = await HandleResponse<T>(response, rotateKeyIfRequired);

            return result;
        }

        /// <summary>
        /// A 302 counts as success here: the result is filled only from response headers and the
        /// body is ignored. Any other status goes through normal response handling.
        /// </summary>
        public async Task<T> SendUnsignedRequestRequiringHeadersInfoOnly<T>(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool rotateKeyIfRequired) where T : IResponseRequiringHeadersInfo, IErrorContainingResponse, new()
        {
            var response = await SendUnsignedRequest(method, route, queryParams, body);

            if (response.StatusCode == HttpStatusCode.Found)
            {
                T result = new T();

                // For each required header in the specified object, attempt to retrieve it from the response header list
                foreach (string requiredHeader in result.requiredHeaders)
                {
                    try
                    {
                        // If the required header isn't found then an exception should be raised
                        var headerValues = response.Headers.GetValues(requiredHeader);

                        // Set the value of the required header if it was found in the response header list
                        if (!string.IsNullOrEmpty(headerValues?.FirstOrDefault()))
                        {
                            result.SetRequiredHeaderValue(requiredHeader, headerValues.FirstOrDefault());
                        }
                    }
                    catch (InvalidOperationException ex)
                    {
                        /* If the required header is missing then it means that a 302 response has been retrieved
                           however the required header wasn't provided. In this scenario an exception will be raised 
                           with a custom message including the name of the header that was missing in the response list */
                        throw new PIException($"{ex.Message}\nCould not find required header in response. The required header is: {requiredHeader}", response.StatusCode);
                    }
                }

                return result;
            }
            else
            {
                return await HandleResponse<T>(response, rotateKeyIfRequired);
            }
        }

        private async Task<HttpResponseMessage> SendUnsignedRequest(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body)
        {
            ArgNotNullPrecondition.ThrowIfNull(null != method, "method");
            ArgNotNullPrecondition.ThrowIfNull(null != route, "route");

            var request = SetUpCommonHttpRequestMessage(method, route, queryParams, body);

            // Unsigned requests get no nonce, signature, account id or company id headers.
            var response = await _httpClient.SendAsync(request);

            if (_logger != null)
            {
                _logger.PiRequest(_userName, _companyContext, request.ToString(), body, (int) response.StatusCode);
            }

            return response;
        }
        
        private async Task<HttpResponseMessage> SendSignedRequest(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool requiresCompanyId)
        {
            ArgNotNullPrecondition.ThrowIfNull(null != method, "method");
            ArgNotNullPrecondition.ThrowIfNull(null != route, "route");
            // Checked at send time, so a wrapper built without an account id fails only on signed
            // calls.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(_accountId), nameof(_accountId));

            var request = SetUpCommonHttpRequestMessage(method, route, queryParams, body);

            /* Only add the companyId if required as making a calculated request before the key has been retrieved will cause */
            //an invalid signature to be calculated in the SignRequest function
            if (requiresCompanyId)
            {
                ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(_companyId), nameof(_companyId));
                request.Headers.Add("X-Company-Id", _companyId);
            }

            // Signing must come after every header and the body are set, because the signature
            // covers the request as built at this point.
            SignRequest(request, body);

            var response = await _httpClient.SendAsync(request);

            if (_logger != null)
            {
                _logger.PiRequest(_userName, _companyContext, request.ToString(), body, (int) response.StatusCode);
            }

            return response;
        }

        private HttpRequestMessage SetUpCommonHttpRequestMessage(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body)
        {
            // Construct the request Uri
            var uriBuilder = new UriBuilder(route);
            // The query replaces any query already on route rather than adding to it.
            var queryString = queryParams.BuildQueryString();
            if (!String.IsNullOrEmpty(queryString))
            {
                uriBuilder.Query = queryString;
            }

            // Create the request and add the content-type and any relevant API headers
            var request = new HttpRequestMessage(method, uriBuilder.Uri);
            request.Headers.Add("X-Application", _applicationName);

            if (!String.IsNullOrEmpty(_applicationVersion))
            {
                request.Headers.Add("X-Application-Version", _applicationVersion);
            }
            if (!String.IsNullOrEmpty(_machineId))
            {
                request.Headers.Add("X-Machine-Id", _machineId);
            }
            if (!String.IsNullOrEmpty(_userName))
            {
                request.Headers.Add("X-Application-User", _userName);
            }
            if (!String.IsNullOrEmpty(body))
            {
                // Bodiless requests get no Content, so they send no Content-Type header.
                request.Content = new StringContent(body, Encoding.UTF8, MEDIA_TYPE);
            }

            return request;
        }

        /// <summary>
        /// Rotate the key stored in the signing-key provider.
        /// </summary>
        private async Task RotateKey()
        {
            // Any failure, including a null key model, leaves the old key in place with no error shown.
            try
            {
                // Fetches the key through this same wrapper, so the key request itself goes
                // through the same send and response handling.
                var accountController = new AccountController(this, this._jsonSerializationWrapper, this._logger);
                var signingKeyModel = await accountController.GetSigningKey();
                if (null != signingKeyModel)
                {
                    _signingKeyProvider.WriteKey(signingKeyModel.signingKey);
                }
            }
            catch (Exception)
            {
                // Ignore any errors.
            }
        }

        private async Task<T> HandleResponse<T>(HttpResponseMessage response, bool rotateKeyIfRequired) where T : IErrorContainingResponse
        {
            // Attempt to deserialize the response (if any) regardless of status code.
            T result = default(T);
            IEnumerable<string> headerValues;
            // Rotate key if required.
            if (rotateKeyIfRequired && response.Headers.TryGetValues("X-rotate-key", out headerValues)) {
                await RotateKey();
            }
            string responseBody = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrEmpty(responseBody))
            {
                // The body is deserialized whatever the status code, so error payloads can still
                // provide an errors list.
                result = this._jsonSerializationWrapper.Deserialize<T>(responseBody);
            }
            // Return the result if the request was successful.
            if (response.IsSuccessStatusCode)
            {
                // A successful response with an empty body returns default(T), which is null for
                // reference types.
                return result;
            }

            // Uses PathAndQuery only, so the host never appears in the message. Example: "An error
            // occurred when sending a GET request to /api/now".
            var message = $"An error occurred when sending a {response.RequestMessage.Method.ToString().ToUpper()} request to {response.RequestMessage.RequestUri.PathAndQuery}";
            // Check if the call was unsuccessful, and the errors were properly deserialized.
            if (null != result?.errors && result?.errors?.Count() > 0)
            {
                // Throw a PI-specific service exception (preserves associated error messages).
                throw new PIServiceException(message, response.StatusCode, result.errors);
            }

            // Throw a generic PI exception (does not parse any error messages).
            throw new PIException(message, response.StatusCode);
        }
        
        /*
         * X-Signature = Base64(
         * HMAC-SHA512(
         *     HTTP-Method +
         *         "\n" +
         *     URI Encoded Path +
         *         "\n" +
         *     JSON Request Body +
         *         "\n" +
         *     SigningKey,
         *     SigningKey))
         */
        private void SignRequest(HttpRequestMessage request, string body)
        {
            // Prepare a nonce.
            var nonce = Guid.NewGuid().ToString("N");
            request.Headers.Add("X-Nonce", nonce);

            // Retrieve the current signing-key.
            var signingKey = _signingKeyProvider.GetKey();

            // Calculate the signature. 
            // The previous nonce (we always use "null" here) is only included when the request might be a retry following receipt of an "invalid_nonce" error.
            // ReSharper disable once StringLiteralTypo
            var signature = SignatureGenerator.GenerateSignature(request.Method, request.RequestUri, body, signingKey, nonce, "null");
            
            // Delete the key from memory (memory allocations for the key will be released when this goes out of scope).
            _signingKeyProvider.DeleteKeyFromMemory(signingKey);

            // Set the signature.
            request.Headers.Add("X-Signature", signature);
            // The account id header is added after the signature is computed.
            request.Headers.Add("X-Account-Id", _accountId);
        }
    }
}
