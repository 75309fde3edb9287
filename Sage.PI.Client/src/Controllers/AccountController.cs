/*
 * Wraps the account endpoints: creating an account, looking one up by serial and account number,
 * requesting a signing-key reset, and fetching the signing key. Each method checks its arguments,
 * resolves a fixed path against the base endpoint through ControllerBase.ResolveUri, serializes
 * any request object to JSON, and hands the call to the request wrapper. Every call here except
 * GetSigningKey goes out unsigned. The reset calls come in two pairs, one for each request shape,
 * and each pair posts to its own path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Account;

namespace Sage.PI.Client.Controllers
{
    internal class AccountController : ControllerBase
    {
        /// <summary>
        /// PostAccount and GetAccount share this path and differ only in HTTP method, body and
        /// query.
        /// </summary>
        private const string ACCOUNTS_FORMAT = "api/accounts";
        /// <summary>
        /// Only the two ResetSigningKey overloads post here; the ManualKeyReset overloads use the
        /// path below.
        /// </summary>
        private const string RESET_KEY_FORMAT = "api/accounts/keys/instructions";
        private const string RESET_KEY_FORMATV2 = "api/accounts/instructions";
        /// <summary>
        /// Only GetSigningKey reads this path.
        /// </summary>
        private const string KEY_FORMAT = "api/accounts/keys";

        public AccountController(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger)
            : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<AccountCreationResponse> PostAccount(AccountRequest account)
        {
            // A null request throws ArgumentNullException named "account" before any URI is built
            // or request is sent.
            ArgNotNullPrecondition.ThrowIfNull(account != null, "account");

            var resourceUri = ResolveUri(ACCOUNTS_FORMAT);

            // This uses the same header-aware unsigned send as ManualKeyReset, with no query and
            // the account serialized as the body.
            var response = await _requestWrapper.SendUnsignedRequestRequiringHeadersInfoOnly<AccountCreationResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(account),
                true
                );

            return response;
        }

        public async Task<AccountResponse> GetAccount(string sageSerialNumber, string sageAccountNumber)
        {
            // Null or empty values throw ArgumentNullException with the parameter name, so an
            // empty string counts as missing.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(sageSerialNumber), "sageSerialNumber");
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(sageAccountNumber), "sageAccountNumber");

            var resourceUri = ResolveUri(ACCOUNTS_FORMAT);

            // Both identifiers go in the query on the shared accounts path, for example
            // sageSerialNumber=S1 and sageAccountNumber=A1.
            var queryParams = new System.Collections.Generic.Dictionary<string, string>
            {
                { "sageSerialNumber", sageSerialNumber },
                { "sageAccountNumber", sageAccountNumber }
            };

            var response = await _requestWrapper.SendUnsignedRequest<AccountResponse>(
                HttpMethod.Get,
                resourceUri,
                queryParams,
                null,
                true
                );

            return response;
        }

#pragma warning disable 618
        [System.Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        public async Task<ResetKeyInstructionResponse> ResetSigningKey(ResetKeyByAccountIdInstructionRequest resetKeyByAccountIdInstructionRequest)
        {
            ArgNotNullPrecondition.ThrowIfNull(resetKeyByAccountIdInstructionRequest != null, "resetKeyByAccountIdInstructionRequest");

            var resourceUri = ResolveUri(RESET_KEY_FORMAT);

            var response = await _requestWrapper.SendUnsignedRequest<ResetKeyInstructionResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(resetKeyByAccountIdInstructionRequest),
                true
                );

            return response;
        }

        /// <summary>
        /// The response type lists Location as its one required header and stores it through
        /// SetRequiredHeaderValue. For that reason this call uses the header-aware send rather than
        /// the plain unsigned one used by the older overloads.
        /// </summary>
        public async Task<ManualKeyResetInstructionResponse> ManualKeyReset(ManualKeyResetByAccountIdInstructionRequest manualKeyResetByAccountIdInstructionRequest)
        {
            ArgNotNullPrecondition.ThrowIfNull(manualKeyResetByAccountIdInstructionRequest != null, "manualKeyResetByAccountIdInstructionRequest");

            var resourceUri = ResolveUri(RESET_KEY_FORMATV2);

            var response = await _requestWrapper.SendUnsignedRequestRequiringHeadersInfoOnly<ManualKeyResetInstructionResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(manualKeyResetByAccountIdInstructionRequest),
                true
            );

            return response;
        }

        [System.Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        public async Task<ResetKeyInstructionResponse> ResetSigningKey(ResetKeyBySageSerialNumberInstructionRequest resetKeyBySageSerialNumberInstructionRequest)
        {
            ArgNotNullPrecondition.ThrowIfNull(resetKeyBySageSerialNumberInstructionRequest != null, "resetKeyBySageSerialNumberInstructionRequest");

            var resourceUri = ResolveUri(RESET_KEY_FORMAT);

            var response = await _requestWrapper.SendUnsignedRequest<ResetKeyInstructionResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(resetKeyBySageSerialNumberInstructionRequest),
                true
                );

            return response;
        }
#pragma warning restore 618

        /// <summary>
        /// This matches the account-id overload above except for the request type it serializes.
        /// </summary>
        public async Task<ManualKeyResetInstructionResponse> ManualKeyReset(ManualKeyResetBySerialNumberInstructionRequest manualKeyResetBySerialNumberInstructionRequest)
        {
            ArgNotNullPrecondition.ThrowIfNull(manualKeyResetBySerialNumberInstructionRequest != null, "manualKeyResetBySerialNumberInstructionRequest");

            var resourceUri = ResolveUri(RESET_KEY_FORMATV2);

            var response = await _requestWrapper.SendUnsignedRequestRequiringHeadersInfoOnly<ManualKeyResetInstructionResponse>(
                HttpMethod.Post,
                resourceUri,
                null,
                _jsonSerializationWrapper.Serialize(manualKeyResetBySerialNumberInstructionRequest),
                true
            );

            return response;
        }

        /// <summary>
        /// This is the only signed call in this controller. It sends no query and no body, and the
        /// returned key is read from SigningKey.signingKey.
        /// </summary>
        public async Task<SigningKey> GetSigningKey()
        {
            var resourceUri = ResolveUri(KEY_FORMAT);

            var response = await _requestWrapper.SendSignedRequest<SigningKey>(
                HttpMethod.Get,
                resourceUri,
                null,
                null,
                false,
                false
                );

            return response;
        }
    }
}
