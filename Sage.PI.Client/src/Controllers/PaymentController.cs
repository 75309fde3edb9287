/*
 * Exposes the direct-debit payment endpoints: querying and fetching payments, creating a payment
 * from a serialized PaymentRequest, and cancelling a payment by posting an instruction. Every call
 * goes through the shared request wrapper as a signed request. Each one sends the company id and
 * lets the wrapper rotate the signing key when the response asks for it. The wrapper must
 * therefore hold both an account id and a company id.
 */
using Sage.PI.Client.Models.Instruction;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Sage.PI.Client.Models.Payment;
using Sage.PI.Client.Helpers;

namespace Sage.PI.Client.Controllers
{
    internal class PaymentController : ControllerBase
    {
        #region fields
        private const string PAYMENTS_FORMAT = "api/direct-debit/payments";
        /// <summary>
        /// The {0} placeholder takes the payment id, so an id of "abc" gives
        /// api/direct-debit/payments/abc.
        /// </summary>
        private const string PAYMENT_FORMAT = "api/direct-debit/payments/{0}";
        private const string PAYMENT_INSTRUCTION_FORMAT = "api/direct-debit/payments/{0}/instructions";
        #endregion

        public PaymentController(Interfaces.IRequestWrapper requestWrapper, Interfaces.IJsonSerializationWrapper jsonSerializationWrapper, Interfaces.ILogger logger) : base(requestWrapper, jsonSerializationWrapper, logger)
        {
        }

        public async Task<PaymentResponseCollection> QueryPayments(Dictionary<string, string> queryParams)
        {
            // queryParams are passed through unchanged to become the URI query, and no body is
            // sent.
            return await _requestWrapper.SendSignedRequest<PaymentResponseCollection>(HttpMethod.Get, ResolveUri(PAYMENTS_FORMAT), queryParams, null, true, true);
        }

        public async Task<PaymentResponse> GetPayment(string paymentId)
        {
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(paymentId), "paymentId");

            return await _requestWrapper.SendSignedRequest<PaymentResponse>(HttpMethod.Get, ResolveUri(string.Format(PAYMENT_FORMAT, paymentId)), null, null, true, true);
        }

        public async Task<PaymentResponse> PostPayment(PaymentRequest payment)
        {
            ArgNotNullPrecondition.ThrowIfNull(null != payment, "payment");

            // The payment is serialized to JSON here, and that same string is both the request
            // content and an input to the signature.
            return await _requestWrapper.SendSignedRequest<PaymentResponse>(HttpMethod.Post, ResolveUri(PAYMENTS_FORMAT), null, _jsonSerializationWrapper.Serialize(payment), true, true);
        }

        public async Task<InstructionResponse> CancelPayment(string paymentId)
        {
            ArgNotNullPrecondition.ThrowIfNull(!string.IsNullOrEmpty(paymentId), "paymentId");

            // Cancelling is not a DELETE: it posts a cancel instruction to the payment's
            // instructions path and returns the instruction response rather than the payment.
            var instruction = new InstructionRequest(InstructionType.cancel);
            return await _requestWrapper.SendSignedRequest<InstructionResponse>(HttpMethod.Post, ResolveUri(string.Format(PAYMENT_INSTRUCTION_FORMAT, paymentId)), null, _jsonSerializationWrapper.Serialize(instruction), true, true);
        }
    }
}
