/*
 * Declares every public call of the payment-service client, grouped by resource: account, signing
 * key, company, integration setup, mandate, payment, customer, settlement and server time. Most
 * Query methods take pageNumber and pageSize, which default to 0 and 20, so a call without them
 * asks for the first page. Each resource with queries also has an overload that takes a raw
 * dictionary of query parameters. Account creation returns a header-filled response, and most
 * other calls return a body-filled model that can carry PIError entries.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.PI.Client.Models.Account;
using Sage.PI.Client.Models.Company;
using Sage.PI.Client.Models.Customer;
using Sage.PI.Client.Models.Instruction;
using Sage.PI.Client.Models.Integration;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Models.Origin;
using Sage.PI.Client.Models.Payment;
using Sage.PI.Client.Models.Settlement;
using Sage.PI.Client.Models.Time;

namespace Sage.PI.Client.Interfaces
{
    /// <summary>
    /// The public calls of the payment-service client; APIWrapper implements them.
    /// </summary>
    public interface IAPIWrapper
    {
        /// <summary>
        /// The result implements IResponseRequiringHeadersInfo, so location, accountId and
        /// signingKey come from the answer's headers rather than from a body.
        /// </summary>
        Task<AccountCreationResponse> PostAccount(AccountRequest account);
        /// <summary>
        /// Looks the account up by the serial number and account number pair that AccountRequest
        /// also carries.
        /// </summary>
        Task<AccountResponse> GetAccount(string sageSerialNumber, string sageAccountNumber);
        /// <summary>
        /// Obsolete with only a message makes the compiler warn at each call site, but calls still
        /// build.
        /// </summary>
        [Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        Task<ResetKeyInstructionResponse> ResetSigningKey(ResetKeyByAccountIdInstructionRequest resetKeyByAccountIdInstructionRequest);
        /// <summary>
        /// The overload is chosen by argument type; this one resets by account id.
        /// </summary>
        Task<ManualKeyResetInstructionResponse> ManualKeyReset(ManualKeyResetByAccountIdInstructionRequest manualKeyResetByAccountIdInstructionRequest);
        [Obsolete("This method is deprecated and will be removed in the future. Please start using the more secure method ManualKeyReset.")]
        Task<ResetKeyInstructionResponse> ResetSigningKey(ResetKeyBySageSerialNumberInstructionRequest resetKeyBySageSerialNumberInstructionRequest);
        /// <summary>
        /// This overload names the account by serial number and account number instead of by id.
        /// </summary>
        Task<ManualKeyResetInstructionResponse> ManualKeyReset(ManualKeyResetBySerialNumberInstructionRequest manualKeyResetBySerialNumberInstructionRequest);
        Task<SigningKey> GetSigningKey();
        Task<CompanyResponse> PostCompany(CompanyRequest company);
        /// <summary>
        /// Takes the service-generated companyId. GetCompanyBySageCompanyId below takes the
        /// product's own sageCompanyId.
        /// </summary>
        Task<CompanyResponse> GetCompany(string companyId);
        Task<CompanyResponse> GetCompanyBySageCompanyId(string sageCompanyId);
        Task<IntegrationSetupResponse> GetIntegrationSetup(IntegrationSetupRequest integrationSetup);
        Task<MandateResponse> GetMandate(string mandateId);
        Task<MandateResponse> PostMandate(MandateRequest mandate);
        Task<InstructionResponse> CancelMandate(string mandateId);
        Task<InstructionResponse> SendMandateEmail(string mandateId);
        /// <summary>
        /// pageNumber counts from 0, as MandateResponseCollection.pageNumber does, so page 1 is the
        /// second page.
        /// </summary>
        Task<MandateResponseCollection> QueryMandatesByCustomerId(string customerId, int pageNumber = 0, int pageSize = 20);
        Task<MandateResponseCollection> QueryMandatesByCustomerReference(string customerReference, int pageNumber = 0, int pageSize = 20);
        Task<MandateResponseCollection> QueryMandatesByMandateStatus(MandateStatus status, int pageNumber = 0, int pageSize = 20);
        Task<MandateResponseCollection> QueryMandatesOnOrAfterRequestedDate(DateTime requestedDateSince, int pageNumber = 0, int pageSize = 20);
        /// <summary>
        /// Takes no filter and leaves pageSize to the implementation.
        /// </summary>
        Task<MandateResponseCollection> QueryMandatesByPageNumber(int pageNumber);
        Task<MandateResponseCollection> QueryMandatesByPageNumberAndSize(int pageNumber, int pageSize);
        /// <summary>
        /// Every filter is nullable and defaults to null, so callers name only the filters they
        /// need. For example, status: MandateStatus.ACTIVE, pageSize: 50 gives the first page of up
        /// to 50 active mandates.
        /// </summary>
        Task<MandateResponseCollection> QueryMandatesByAnyCombinedFilters(string customerId = null, string customerReference = null, MandateStatus? status = null, DateTime? requestedDateSince = null, DateTime? updatedDateSince = null, Origin? origin = null, int pageNumber = 0, int pageSize = 20);
        /// <summary>
        /// The null default lets a caller send no query parameters at all.
        /// MandateController.QueryMandates passes the dictionary on as given.
        /// </summary>
        Task<MandateResponseCollection> QueryMandates(Dictionary<string, string> queryParams = null);
        Task<PaymentResponseCollection> QueryPaymentsByMandateId(string mandateId, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsByPaymentStatus(PaymentStatus status, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsByPageNumber(int pageNumber);
        Task<PaymentResponseCollection> QueryPaymentsByPageNumberAndSize(int pageNumber, int pageSize);
        Task<PaymentResponseCollection> QueryPaymentsByInvoiceReference(string invoiceReference, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsBySettlementId(string settlementId, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsByCustomerId(string customerId, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsByCustomerReference(string customerReference, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPaymentsOnOrAfterCreatedDate(DateTime createdDateSince, int pageNumber = 0, int pageSize = 20);
        /// <summary>
        /// Nine optional filters plus the two paging values; settlementId and invoiceReference are
        /// filters that mandates do not have.
        /// </summary>
        Task<PaymentResponseCollection> QueryPaymentsByAnyCombinedFilters(string mandateId = null, string customerId = null, string customerReference = null, PaymentStatus? status = null, string invoiceReference = null, DateTime? createdDateSince = null, DateTime? updatedDateSince = null, string settlementId = null, Origin? origin = null, int pageNumber = 0, int pageSize = 20);
        Task<PaymentResponseCollection> QueryPayments(Dictionary<string, string> queryParams = null);
        Task<PaymentResponse> GetPayment(string paymentId);
        Task<PaymentResponse> PostPayment(PaymentRequest payment);
        /// <summary>
        /// Returns the same InstructionResponse type that the mandate instructions return.
        /// </summary>
        Task<InstructionResponse> CancelPayment(string paymentId);
        Task<CustomerResponse> GetCustomer(string customerId);
        /// <summary>
        /// The customer is named by id in its own parameter, separate from the CustomerRequest
        /// body.
        /// </summary>
        Task<CustomerResponse> PatchCustomer(string customerId, CustomerRequest customerRequest);
        Task<SettlementResponse> GetSettlement(string settlementId);
        Task<SettlementResponseCollection> QuerySettlements(Dictionary<string, string> queryParams = null);
        Task<SettlementResponseCollection> QuerySettlementsOnOrAfterCreatedDate(DateTime createdDateSince, int pageNumber = 0, int pageSize = 20);
        /// <summary>
        /// Settlements take only the creation-date and origin filters plus paging.
        /// </summary>
        Task<SettlementResponseCollection> QuerySettlementsByAnyCombinedFilters(DateTime? createdDateSince = null, Origin? origin = null, int pageNumber = 0, int pageSize = 20);
        /// <summary>
        /// Returns the service's current time as a ServerTime.
        /// </summary>
        Task<ServerTime> GetServerTimeNow();
    }
}
