/*
 * Holds the request wrapper, JSON serializer and logger that every controller uses, and builds
 * each endpoint URI from the wrapper's base address plus a resource path.
 */
using System;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Interfaces;

namespace Sage.PI.Client.Controllers
{
    internal class ControllerBase
    {
        protected readonly IRequestWrapper _requestWrapper;
        protected readonly ILogger _logger;
        protected readonly IJsonSerializationWrapper _jsonSerializationWrapper;

        public ControllerBase(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger)
        {
            ArgNotNullPrecondition.ThrowIfNull(requestWrapper != null, "requestWrapper");
            ArgNotNullPrecondition.ThrowIfNull(jsonSerializationWrapper != null, "jsonSerializationWrapper");

            _requestWrapper = requestWrapper;
            _jsonSerializationWrapper = jsonSerializationWrapper;
            // Only the wrapper and serializer are null-checked; the logger is stored exactly as
            // given.
            _logger = logger;
        }

        protected Uri ResolveUri(string resourcePath)
        {
            var builder = new System.UriBuilder(_requestWrapper.GetBaseEndpointUri());
            builder.Path = resourcePath;
            return builder.Uri;
        }
    }
}
