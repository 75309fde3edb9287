/*
 * Reads direct-debit settlements, either a single one by id or a filtered collection, through the
 * shared request wrapper. Both calls are signed GET requests that carry the company id, allow
 * signing-key rotation and send no body.
 */
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Settlement;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Helpers;

namespace Sage.PI.Client.Controllers
{
    internal class SettlementController : ControllerBase
    {
        #region fields
        private const string SETTLEMENTS_FORMAT = "api/direct-debit/settlements";
        /// <summary>
        /// GetSettlement fills the placeholder with the settlement id, so "s1" gives
        /// api/direct-debit/settlements/s1.
        /// </summary>
        private const string SETTLEMENT_FORMAT = "api/direct-debit/settlements/{0}";
        #endregion

        public SettlementController(Interfaces.IRequestWrapper requestWrapper, Interfaces.IJsonSerializationWrapper jsonSerializationWrapper, ILogger logger) : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<SettlementResponse> GetSettlement(string settlementId)
        {
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(settlementId), "settlementId");

            return await _requestWrapper.SendSignedRequest<SettlementResponse>(HttpMethod.Get, ResolveUri(string.Format(SETTLEMENT_FORMAT, settlementId)), null, null, true, true);
        }

        public async Task<SettlementResponseCollection> QuerySettlements(Dictionary<string, string> queryParams)
        {
            // string.Format with no arguments returns the constant unchanged because it has no
            // placeholders, so any query text comes only from queryParams.
            return await _requestWrapper.SendSignedRequest<SettlementResponseCollection>(HttpMethod.Get, ResolveUri(string.Format(SETTLEMENTS_FORMAT)), queryParams, null, true, true);
        }
    }
}
