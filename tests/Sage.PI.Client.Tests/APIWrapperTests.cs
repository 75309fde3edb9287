/*
 * Exercises APIWrapper end to end against a PaymentService that StandInFixture starts once for the
 * whole test class. xUnit builds a new APIWrapperTests object for each test, so every test gets
 * its own serial number, key store and account id while sharing one running service. NewAccount
 * must run before any account-scoped call: it puts the returned signing key into the
 * CallerKeyStore, and every wrapper built by Api then signs with it. The same CallerKeyStore is
 * both the key provider and the logger, so tests can swap the key, see keys the wrapper wrote
 * back, and inspect the request strings it logged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PIServer;
using Sage.PI.Client.Exceptions;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Account;
using Sage.PI.Client.Models.Company;
using Sage.PI.Client.Models.Customer;
using Sage.PI.Client.Models.Instruction;
using Sage.PI.Client.Models.Integration;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Models.Origin;
using Sage.PI.Client.Models.Payment;
using Xunit;

namespace Sage.PI.Client.Tests
{
    /// <summary>
    /// The payment-service stand-in, started once on a free loopback port
    /// </summary>
    public class StandInFixture : IDisposable
    {
        /// <summary>
        /// Built by the property initializer, so each fixture owns one service; xUnit creates the
        /// fixture once for the class and disposes it after the last test.
        /// </summary>
        public PaymentService Service { get; } = new PaymentService(0);

        public StandInFixture()
        {
            // Must run before any test reads BaseAddress or sends a request.
            Service.Start();
        }

        public void Dispose()
        {
            Service.Dispose();
        }
    }

    /// <summary>
    /// The key provider and logger a caller hands in: keeps the key, notes keys written and requests sent
    /// </summary>
    internal class CallerKeyStore : ISigningKeyProvider, ILogger
    {
        /// <summary>
        /// A public field so tests can overwrite it directly with a wrong key or an old one; the
        /// tests that do this pass only if the wrapper reads it again through GetKey on later
        /// requests.
        /// </summary>
        public string Key;
        /// <summary>
        /// Filled only by WriteKey, which also replaces Key, so the rotation test can demand
        /// exactly one written key.
        /// </summary>
        public readonly List<string> Written = new List<string>();
        /// <summary>
        /// Holds only the request string of each logged call, in call order; tests compare its
        /// count or read its last entries.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        public string GetKey() => Key;
        public void WriteKey(string key) { Key = key; Written.Add(key); }
        /// <summary>
        /// Does nothing, so Key keeps its value whatever the wrapper asks to forget.
        /// </summary>
        public void DeleteKeyFromMemory(string key) { }
        public void PiRequest(string userName, string companyContext, string request, string body, int statusCode) => Requests.Add(request);
    }

    /// <summary>
    /// A synchronization context that runs every continuation on the one thread that started the job
    /// </summary>
    internal class OneThreadContext : SynchronizationContext
    {
        /// <summary>
        /// Unbounded queue of posted continuations, drained only by the thread inside Run.
        /// </summary>
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        /// <summary>
        /// Post only queues the callback, so nothing posted to this context runs until the loop in
        /// Run picks it up.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

        /// <summary>
        /// Installs this context on the calling thread, starts the job, then runs every
        /// continuation posted back to the context on this same thread until the job finishes.
        /// </summary>
        public static void Run(Func<Task> job)
        {
            var context = new OneThreadContext();
            SetSynchronizationContext(context);
            var task = job();
            // The completion signal runs on the default scheduler, not through the queue; that way
            // it can end the loop below even while the loop is blocked waiting for work.
            task.ContinueWith(_ => context._queue.CompleteAdding(), TaskScheduler.Default);
            // Blocks while the queue is empty and ends only after CompleteAdding, once the job's
            // task has completed.
            foreach (var next in context._queue.GetConsumingEnumerable())
            {
                next();
            }
            // By now the task has finished, so this never waits; it only rethrows any exception
            // the job raised.
            task.GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Every job of APIWrapper, through its public constructor, against the stand-in
    /// </summary>
    public class APIWrapperTests : IClassFixture<StandInFixture>
    {
        private readonly PaymentService _service;
        private readonly CallerKeyStore _keys = new CallerKeyStore();
        /// <summary>
        /// A fresh 32-digit hex serial per test keeps accounts apart on the shared service, so a
        /// lookup by serial finds only this test's account.
        /// </summary>
        private readonly string _serial = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Set by NewAccount; the rotation test passes it to the service to ask for a new key.
        /// </summary>
        private string _accountId;

        public APIWrapperTests(StandInFixture fixture)
        {
            _service = fixture.Service;
        }

        /// <summary>
        /// Leaving accountId or companyId null gives a wrapper for calls that name no account or
        /// company, such as account creation and key resets.
        /// </summary>
        private APIWrapper Api(string accountId = null, string companyId = null)
        {
            return new APIWrapper(accountId, companyId, _service.BaseAddress, "Tests", "1.0", "machine", "user", _keys, _keys);
        }

        /// <summary>
        /// Creates an account under this test's serial and takes its signing key into the store, so
        /// every wrapper built afterwards signs with it.
        /// </summary>
        private async Task<AccountCreationResponse> NewAccount()
        {
            var created = await Api().PostAccount(new AccountRequest { sageSerialNumber = _serial, sageAccountNumber = "A1", adminEmail = "admin@example.com", merchantName = "Green and Co" });
            _keys.Key = created.signingKey;
            _accountId = created.accountId;
            return created;
        }

        /// <summary>
        /// A new account and company, and a wrapper working for that company
        /// </summary>
        private async Task<APIWrapper> CompanyApi()
        {
            var account = await NewAccount();
            // The company is created by a wrapper that knows only the account; the one returned
            // knows both ids.
            var company = await Api(account.accountId).PostCompany(new CompanyRequest { companyName = "Green & Co", sageCompanyId = "C1" });
            return Api(account.accountId, company.companyId);
        }

        [Fact]
        public async Task PostAccountAnswersFromHeadersAndGetAccountFindsIt()
        {
            var created = await NewAccount();
            // The location the service returns names the serial it was created with.
            Assert.Contains(_serial, created.location);
            var account = await Api().GetAccount(_serial, "A1");
            Assert.Equal(created.accountId, account.accountId);
            Assert.Equal("Green and Co", account.merchantName);
            // The key read back through the account matches the key handed out at creation.
            Assert.Equal(created.signingKey, (await Api(created.accountId).GetSigningKey()).signingKey);
        }

        [Fact]
        public async Task ResetSigningKeyByAccountIdOrSerialNumberReplacesTheKey()
        {
            var created = await NewAccount();
            // Both reset forms name the same account, one through its id and one through its
            // serial and account number.
            var byId = await Api().ResetSigningKey(new ResetKeyByAccountIdInstructionRequest { accountId = created.accountId, sageAccountNumber = "A1" });
            var bySerial = await Api().ResetSigningKey(new ResetKeyBySageSerialNumberInstructionRequest { sageSerialNumber = _serial, sageAccountNumber = "A1" });
            Assert.Equal(created.accountId, byId.accountId);
            Assert.Equal("admin@example.com", byId.adminEmail);
            Assert.Equal(_serial, bySerial.sageSerialNumber);
            // The store still holds the key from account creation, and after the resets the
            // service refuses requests signed with it.
            await Assert.ThrowsAsync<PIServiceException>(() => Api(created.accountId).GetServerTimeNow());
        }

        [Fact]
        public async Task ManualKeyResetByAccountIdOrSerialNumberAnswersWithALocation()
        {
            var created = await NewAccount();
            var byId = await Api().ManualKeyReset(new ManualKeyResetByAccountIdInstructionRequest { accountId = created.accountId });
            var bySerial = await Api().ManualKeyReset(new ManualKeyResetBySerialNumberInstructionRequest { sageSerialNumber = _serial, sageAccountNumber = "A1" });
            // Both locations are absolute addresses under the service's base address.
            Assert.StartsWith(_service.BaseAddress, byId.location);
            Assert.StartsWith(_service.BaseAddress, bySerial.location);
        }

        [Fact]
        public async Task PostCompanyThenGetItByIdAndBySageCompanyId()
        {
            var api = Api((await NewAccount()).accountId);
            // The nested address survives the round trip, and the same company can also be found
            // by the Sage company id it was posted with.
            var posted = await api.PostCompany(new CompanyRequest { companyName = "Green & Co", sageCompanyId = "C7", address = new Address { postCode = "4700" } });
            Assert.Equal("4700", (await api.GetCompany(posted.companyId)).address.postCode);
            Assert.Equal(posted.companyId, (await api.GetCompanyBySageCompanyId("C7")).companyId);
        }

        [Fact]
        public async Task GetIntegrationSetupSendsViewAndEmail()
        {
            var setup = await (await CompanyApi()).GetIntegrationSetup(new IntegrationSetupRequest { initialView = InitialView.login, email = "a+b@example.com" });
            // Parameters come in the order view then email, the enum is written by its name, and
            // reserved characters are percent-encoded: '+' becomes %2B and '@' becomes %40.
            Assert.EndsWith("?initialView=login&email=a%2Bb%40example.com", setup.url);
        }

        [Fact]
        public async Task MandateIsPostedEmailedAndCancelled()
        {
            var api = await CompanyApi();
            var mandate = await api.PostMandate(new MandateRequest { customerReference = "R1", posAccountReference = "123" });
            // A new mandate waits for approval; on this service, sending the email makes it
            // active, and cancelling ends it.
            Assert.Equal(MandateStatus.PENDING_CUSTOMER_APPROVAL, mandate.status);
            Assert.Equal(InstructionType.email, (await api.SendMandateEmail(mandate.mandateId)).instructionType);
            Assert.Equal(MandateStatus.ACTIVE, (await api.GetMandate(mandate.mandateId)).status);
            Assert.Equal(InstructionType.cancel, (await api.CancelMandate(mandate.mandateId)).instructionType);
            Assert.Equal(MandateStatus.CANCELLED, (await api.GetMandate(mandate.mandateId)).status);
        }

        [Fact]
        public async Task QueryMandatesByEachBuilder()
        {
            var api = await CompanyApi();
            // Set five minutes back so records created just now fall on or after it, even with
            // some clock difference.
            var since = DateTime.UtcNow.AddMinutes(-5);
            var first = await api.PostMandate(new MandateRequest { customerReference = "R1" });
            var second = await api.PostMandate(new MandateRequest { customerReference = "R2" });
            // Making the second mandate active leaves only the first one pending, so every filter
            // below should match just the first.
            await api.SendMandateEmail(second.mandateId);
            foreach (var page in new[]
            {
                await api.QueryMandatesByCustomerId(first.customerId),
                await api.QueryMandatesByCustomerReference("R1"),
                await api.QueryMandatesByMandateStatus(MandateStatus.PENDING_CUSTOMER_APPROVAL),
                await api.QueryMandatesByAnyCombinedFilters(first.customerId, "R1", MandateStatus.PENDING_CUSTOMER_APPROVAL, since, since, Origin.API),
                await api.QueryMandatesByPageNumberAndSize(0, 1)
            })
            {
                // Page 0 of size 1 also yields the first mandate, so the service lists mandates in
                // creation order.
                Assert.Equal(first.mandateId, Assert.Single(page.mandates).mandateId);
            }
            // Without filters both mandates count, and page 0 at its default size holds both.
            Assert.Equal(2, (await api.QueryMandatesOnOrAfterRequestedDate(since)).totalElements);
            Assert.Equal(2, (await api.QueryMandatesByPageNumber(0)).mandates.Length);
        }

        [Fact]
        public async Task PaymentIsPostedReadAndCancelled()
        {
            var api = await CompanyApi();
            var mandate = await api.PostMandate(new MandateRequest { customerReference = "R1" });
            // The amount is a decimal, so 12.5 comes back exactly and the equality check below can
            // be exact.
            var payment = await api.PostPayment(new PaymentRequest { mandateId = mandate.mandateId, currency = "AUD", paymentAmount = 12.5m, dateOfPayment = new DateTime(2016, 12, 25) });
            var read = await api.GetPayment(payment.paymentId);
            Assert.Equal(mandate.customerId, read.customerId);
            Assert.Equal(12.5m, read.paymentAmount);
            Assert.Equal(PaymentStatus.SUBMITTED, read.status);
            Assert.Equal(InstructionType.cancel, (await api.CancelPayment(payment.paymentId)).instructionType);
            Assert.Equal(PaymentStatus.CANCELLED, (await api.GetPayment(payment.paymentId)).status);
        }

        [Fact]
        public async Task QueryPaymentsByEachBuilder()
        {
            var api = await CompanyApi();
            var since = DateTime.UtcNow.AddMinutes(-5);
            var firstMandate = await api.PostMandate(new MandateRequest { customerReference = "R1" });
            var secondMandate = await api.PostMandate(new MandateRequest { customerReference = "R2" });
            var first = await api.PostPayment(new PaymentRequest { mandateId = firstMandate.mandateId, invoiceReference = "INV1", currency = "AUD", paymentAmount = 1m, dateOfPayment = new DateTime(2016, 12, 25) });
            await api.PostPayment(new PaymentRequest { mandateId = secondMandate.mandateId, invoiceReference = "INV2", currency = "AUD", paymentAmount = 2m, dateOfPayment = new DateTime(2016, 12, 26) });
            // Cancelling only the first payment lets the status filter tell the two apart.
            await api.CancelPayment(first.paymentId);
            // The two payments fall on different days and so get different settlements, which is
            // why the settlement filter matches only the first.
            foreach (var page in new[]
            {
                await api.QueryPaymentsByMandateId(firstMandate.mandateId),
                await api.QueryPaymentsByCustomerId(firstMandate.customerId),
                await api.QueryPaymentsByCustomerReference("R1"),
                await api.QueryPaymentsByInvoiceReference("INV1"),
                await api.QueryPaymentsBySettlementId(first.settlementId),
                await api.QueryPaymentsByPaymentStatus(PaymentStatus.CANCELLED),
                await api.QueryPaymentsByAnyCombinedFilters(first.mandateId, first.customerId, "R1", PaymentStatus.CANCELLED, "INV1", since, since, first.settlementId, Origin.API),
                await api.QueryPaymentsByPageNumberAndSize(0, 1)
            })
            {
                Assert.Equal(first.paymentId, Assert.Single(page.payments).paymentId);
            }
            Assert.Equal(2, (await api.QueryPaymentsOnOrAfterCreatedDate(since)).totalElements);
            Assert.Equal(2, (await api.QueryPaymentsByPageNumber(0)).payments.Length);
        }

        [Fact]
        public async Task CustomerOfANewReferenceIsReadAndPatched()
        {
            var api = await CompanyApi();
            var mandate = await api.PostMandate(new MandateRequest { customerReference = "R9" });
            // Posting a mandate with a new reference creates a customer carrying that reference.
            Assert.Equal("R9", (await api.GetCustomer(mandate.customerId)).customerReference);
            // The patch sends only the city; the patched customer comes back with it, and a later
            // read still shows it.
            Assert.Equal("Melbourne", (await api.PatchCustomer(mandate.customerId, new CustomerRequest { addressCity = "Melbourne" })).addressCity);
            Assert.Equal("Melbourne", (await api.GetCustomer(mandate.customerId)).addressCity);
        }

        [Fact]
        public async Task SettlementsGatherPaymentsByDateAndAreQueried()
        {
            var api = await CompanyApi();
            var since = DateTime.UtcNow.AddMinutes(-5);
            var mandate = await api.PostMandate(new MandateRequest { customerReference = "R1" });
            var payments = new List<PaymentResponse>();
            // Two payments share one day and one falls on the next, so the service makes two
            // settlements, and the first two payments share the first one.
            foreach (var day in new[] { 25, 25, 26 })
            {
                payments.Add(await api.PostPayment(new PaymentRequest { mandateId = mandate.mandateId, currency = "AUD", paymentAmount = day, dateOfPayment = new DateTime(2016, 12, day) }));
            }
            var settlement = await api.GetSettlement(payments[0].settlementId);
            Assert.Equal(new DateTime(2016, 12, 25), settlement.settlementDate);
            Assert.Equal(settlement.settlementId, payments[1].settlementId);
            Assert.Equal(2, (await api.QuerySettlements()).totalElements);
            Assert.Equal(2, (await api.QuerySettlementsOnOrAfterCreatedDate(since)).totalElements);
            // Page 0 of size 1 gives back the earlier day's settlement.
            Assert.Equal(settlement.settlementId, Assert.Single((await api.QuerySettlementsByAnyCombinedFilters(since, Origin.API, 0, 1)).settlements).settlementId);
        }

        [Fact]
        public async Task GetServerTimeNowGivesTheServiceClock()
        {
            var accountId = (await NewAccount()).accountId;
            var now = await Api(accountId).GetServerTimeNow();
            // The service clock must be within a minute either side of the local UTC clock.
            Assert.InRange(now.now, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            // A base endpoint whose query holds a bare flag keeps it on each request, which is signed with it.
            var flagged = new APIWrapper(accountId, null, _service.BaseAddress + "?flag", "Tests", "1.0", "machine", "user", _keys, _keys);
            Assert.InRange((await flagged.GetServerTimeNow()).now, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public async Task BadSignatureRaisesTheServiceErrorsAndAnErrorWithoutBodyAPIException()
        {
            var api = await CompanyApi();
            // A missing payment raises exactly PIException with 404, not the more specific
            // PIServiceException.
            var missing = await Assert.ThrowsAsync<PIException>(() => api.GetPayment("no-such-payment"));
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            // With a wrong key the signature no longer matches, and the service answers 401 with a
            // single error.
            _keys.Key = "not-the-key";
            var refused = await Assert.ThrowsAsync<PIServiceException>(() => api.GetServerTimeNow());
            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
            Assert.Equal("invalid_signature", Assert.Single(refused.Errors).code);
        }

        [Fact]
        public async Task RotationHandsTheNewKeyToTheProviderAndLaterCallsSignWithIt()
        {
            var api = await CompanyApi();
            var oldKey = _keys.Key;
            // The service will ask for a new key in its answer to this account's next request.
            _service.AskKeyRotation(_accountId);
            // Awaited on a one-thread context, as a desktop program's UI thread does; blocking there never returns.
            Assert.True(Task.Run(() => OneThreadContext.Run(() => api.GetServerTimeNow())).Wait(TimeSpan.FromSeconds(20)));
            // The wrapper wrote exactly one key, and it differs from the old one.
            Assert.NotEqual(oldKey, Assert.Single(_keys.Written));
            // This succeeds because WriteKey replaced Key, so the wrapper now signs with the new
            // key.
            Assert.NotNull(await api.PostMandate(new MandateRequest { customerReference = "R1" }));
            _keys.Key = oldKey;
            // Signing with the old key again is refused after rotation.
            await Assert.ThrowsAsync<PIServiceException>(() => api.GetServerTimeNow());
        }

        [Fact]
        public async Task QueryBuildersLeaveOutDefaultPaging()
        {
            var api = await CompanyApi();
            // The pair {0, 20} is expected to add no paging to the query, while {1, 50} is
            // expected to add both parameters.
            foreach (var paging in new[] { new[] { 0, 20 }, new[] { 1, 50 } })
            {
                await api.QueryMandatesByCustomerId("C", paging[0], paging[1]);
                await api.QueryPaymentsByAnyCombinedFilters(pageNumber: paging[0], pageSize: paging[1]);
                await api.QuerySettlementsOnOrAfterCreatedDate(DateTime.UtcNow, paging[0], paging[1]);
                // The last three logged requests are the three queries just sent. The check ties
                // both parameters to a non-zero page number.
                foreach (var request in _keys.Requests.Skip(_keys.Requests.Count - 3))
                {
                    Assert.Equal(paging[0] != 0, request.Contains("pageNumber="));
                    Assert.Equal(paging[0] != 0, request.Contains("size="));
                }
            }
        }

        [Fact]
        public async Task EmptyIdIsRefusedBeforeAnyRequest()
        {
            var api = await CompanyApi();
            // Count of logged requests before the calls; it must be unchanged afterwards.
            var sent = _keys.Requests.Count;
            foreach (var call in new Func<Task>[] { () => api.GetCompany(""), () => api.GetMandate(""), () => api.CancelMandate(null), () => api.CancelPayment(""), () => api.GetCustomer(""), () => api.GetSettlement("") })
            {
                // An empty id and a null id both raise exactly ArgumentNullException.
                await Assert.ThrowsAsync<ArgumentNullException>(call);
            }
            // No call reached the logger, so each one was refused before any request was made.
            Assert.Equal(sent, _keys.Requests.Count);
        }
    }
}
