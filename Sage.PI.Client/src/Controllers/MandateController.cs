/*
 * Wraps the direct-debit mandate calls of the payment service. Each public method builds a
 * relative route from one of three format strings and resolves it with ResolveUri from
 * ControllerBase. It then passes the route to SendSignedRequest with requiresCompanyId and
 * rotateKeyIfRequired both true. Methods that take an id or a body test it before anything is
 * sent. Request bodies are JSON from the serialization wrapper, and GET calls send a null body.
 * Cancel and email share SendInstruction and differ only in the InstructionType they post.
 */
using Sage.PI.Client.Models.Instruction;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Helpers;

namespace Sage.PI.Client.Controllers
{
    /// <summary>
    /// Builds the direct-debit mandate routes and sends each call signed, with the company id
    /// header and key rotation enabled.
    /// </summary>
    internal class MandateController : ControllerBase
    {
        #region fields
        /// <summary>
        /// The list route; QueryMandates reads it with GET and PostMandate creates on it with POST,
        /// so only the HTTP method tells the two calls apart.
        /// </summary>
        private const string MANDATES_FORMAT = "api/direct-debit/mandates";
        /// <summary>
        /// string.Format puts the id in place of {0}; for example, id "m1" gives
        /// "api/direct-debit/mandates/m1".
        /// </summary>
        private const string MANDATE_FORMAT = "api/direct-debit/mandates/{0}";
        private const string MANDATE_INSTRUCTION_FORMAT = "api/direct-debit/mandates/{0}/instructions";
        #endregion

        public MandateController(Interfaces.IRequestWrapper requestWrapper, Interfaces.IJsonSerializationWrapper jsonSerializationWrapper, Interfaces.ILogger logger) : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<MandateResponseCollection> QueryMandates(Dictionary<string, string> queryParams)
        {
            // queryParams go through unchanged and may be null. The two trues are
            // requiresCompanyId and rotateKeyIfRequired, in IRequestWrapper's parameter order.
            return await _requestWrapper.SendSignedRequest<MandateResponseCollection>(HttpMethod.Get, ResolveUri(MANDATES_FORMAT), queryParams, null, true, true);
        }

        public async Task<MandateResponse> GetMandate(string mandateId)
        {
            // The test is passed as a bool that is true when the id is usable. An empty id would
            // format to "api/direct-debit/mandates/", the list route.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(mandateId), "mandateId");

            return await _requestWrapper.SendSignedRequest<MandateResponse>(HttpMethod.Get, ResolveUri(string.Format(MANDATE_FORMAT, mandateId)), null, null, true, true);
        }

        public async Task<MandateResponse> PostMandate(MandateRequest mandate)
        {
            ArgNotNullPrecondition.ThrowIfNull(null != mandate, "mandate");

            // The mandate is serialized only after the null test, so Serialize never receives a
            // null model here.
            return await _requestWrapper.SendSignedRequest<MandateResponse>(HttpMethod.Post, ResolveUri(MANDATES_FORMAT), null, _jsonSerializationWrapper.Serialize(mandate), true, true);
        }

        public async Task<InstructionResponse> CancelMandate(string mandateId)
        {
            // Posts a cancel instruction to the mandate's instructions route and returns the
            // service's InstructionResponse.
            return await SendInstruction(mandateId, InstructionType.cancel);
        }

        public async Task<InstructionResponse> SendMandateEmail(string mandateId)
        {
            return await SendInstruction(mandateId, InstructionType.email);
        }

        /// <summary>
        /// Cancel and email are both POSTs of an instruction to the mandate's instructions route.
        /// </summary>
        private async Task<InstructionResponse> SendInstruction(string mandateId, InstructionType instructionType)
        {
            // An empty id would give "api/direct-debit/mandates//instructions", so the id is
            // tested before the route is built.
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(mandateId), "mandateId");

            // The instruction holds only its type, set in the constructor, so cancel and email
            // send bodies of the same shape.
            var instruction = new InstructionRequest(instructionType);
            return await _requestWrapper.SendSignedRequest<InstructionResponse>(HttpMethod.Post, ResolveUri(string.Format(MANDATE_INSTRUCTION_FORMAT, mandateId)), null, _jsonSerializationWrapper.Serialize(instruction), true, true);
        }
    }
}
