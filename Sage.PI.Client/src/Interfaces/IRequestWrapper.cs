/*
 * Declares the three ways a request reaches the payment service, which differ in signing and in
 * how the answer is read. Every variant constrains T to IErrorContainingResponse, so any result
 * can carry the service's errors.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// Sends requests to the payment service and turns its answers into response models.
    /// </summary>
    public interface IRequestWrapper
    {
        Uri GetBaseEndpointUri();

        Task<T> SendUnsignedRequest<T>(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool rotateKeyIfRequired) where T : IErrorContainingResponse;

        /// <summary>
        /// Only the signed variant takes requiresCompanyId; MandateController always passes true.
        /// </summary>
        Task<T> SendSignedRequest<T>(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool requiresCompanyId, bool rotateKeyIfRequired) where T : IErrorContainingResponse;

        /// <summary>
        /// new() lets the wrapper create T itself, because its values come from headers through
        /// SetRequiredHeaderValue rather than from a JSON body.
        /// </summary>
        Task<T> SendUnsignedRequestRequiringHeadersInfoOnly<T>(HttpMethod method, Uri route, Dictionary<string, string> queryParams, string body, bool rotateKeyIfRequired) where T : IResponseRequiringHeadersInfo, IErrorContainingResponse, new();
    }
}
