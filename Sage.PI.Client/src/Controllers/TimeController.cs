/*
 * Fetches the server's current time from api/now as a signed GET request.
 */
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Time;
using System.Net.Http;
using System.Threading.Tasks;

namespace Sage.PI.Client.Controllers
{
    internal class TimeController : ControllerBase
    {
        #region fields
        private const string NOW_FORMAT = "api/now";
        #endregion

        public TimeController(IRequestWrapper requestWrapper, IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger) : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<ServerTime> GetServerTimeNow()
        {
            // requiresCompanyId is false, so no X-Company-Id header is added and the call works
            // before a company id is set.
            return await _requestWrapper.SendSignedRequest<ServerTime>(HttpMethod.Get, ResolveUri(NOW_FORMAT), null, null, false, true);
        }
    }
}
