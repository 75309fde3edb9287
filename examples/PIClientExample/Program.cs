// Example caller of Sage.PI.Client: creates an account and a company on the payment service whose
// address is given on the command line (e.g. the stand-in, stubs/PIServer), then posts a mandate
// and a payment and reads them back.
// Usage: PIClientExample.exe http://127.0.0.1:8085/
using System;
using System.Threading.Tasks;
using Sage.PI.Client;
using Sage.PI.Client.Interfaces;
using Sage.PI.Client.Models.Account;
using Sage.PI.Client.Models.Company;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Models.Payment;

namespace PIClientExample
{
    /// <summary>
    /// Keeps the signing key in memory
    /// </summary>
    internal class KeyProvider : ISigningKeyProvider
    {
        /// <summary>
        /// Null until WriteKey is called; the first wrapper is built before any key exists.
        /// </summary>
        private string _key;

        public string GetKey()
        {
            return _key;
        }

        public void WriteKey(string key)
        {
            _key = key;
        }

        public void DeleteKeyFromMemory(string key)
        {
        }
    }

    /// <summary>
    /// Writes each request to the console
    /// </summary>
    internal class ConsoleLogger : ILogger
    {
        public void PiRequest(string userName, string companyContext, string request, string body, int statusCode)
        {
            // Prints the status code and the request text up to the first ", Version", or the
            // whole text when it has none.
            Console.WriteLine("  [" + statusCode + "] " + request.Split(new[] { ", Version" }, StringSplitOptions.None)[0]);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit code 1 for a missing address or any failure, 0 when every step succeeds.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PIClientExample.exe <service address, e.g. http://127.0.0.1:8085/>");
                return 1;
            }
            try
            {
                // GetAwaiter().GetResult() blocks until the run ends and rethrows the original
                // exception rather than an AggregateException, so the catch prints its real type.
                Run(args[0]).GetAwaiter().GetResult();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
                return 1;
            }
        }

        private static async Task Run(string address)
        {
            var keys = new KeyProvider();
            var logger = new ConsoleLogger();

            // The tick count gives a new serial on each run, so the account request differs from
            // any made by an earlier run on the same service.
            var serial = "SERIAL-" + DateTime.UtcNow.Ticks;
            // Each step builds a wrapper with the ids returned so far: none for the account, the
            // account id for the company, and both for the mandate and payment calls.
            var account = await new APIWrapper(address, "PIClientExample", "1.0", Environment.MachineName, "example", keys, logger)
                .PostAccount(new AccountRequest { sageSerialNumber = serial, sageAccountNumber = "1001", merchantName = "Green and Co" });
            // The new account's signing key goes into the one provider that every wrapper here is
            // given.
            keys.WriteKey(account.signingKey);
            Console.WriteLine("Account " + account.accountId + " created");

            var company = await new APIWrapper(account.accountId, address, "PIClientExample", "1.0", Environment.MachineName, "example", keys, logger)
                .PostCompany(new CompanyRequest { companyName = "Green & Co", sageCompanyId = "1" });
            Console.WriteLine("Company " + company.companyId + ": " + company.companyName);

            var api = new APIWrapper(account.accountId, company.companyId, address, "PIClientExample", "1.0", Environment.MachineName, "example", keys, logger);
            var mandate = await api.PostMandate(new MandateRequest { customerReference = "CUST-1", posAccountReference = "123" });
            // The email instruction is sent before the mandate is read back, so the status printed
            // is the one after it.
            await api.SendMandateEmail(mandate.mandateId);
            Console.WriteLine("Mandate " + mandate.mandateId + " for customer " + mandate.customerId + ": " + (await api.GetMandate(mandate.mandateId)).status);

            // The payment names the mandate just created, and its settlementId is what the
            // settlement read below looks up.
            var payment = await api.PostPayment(new PaymentRequest { mandateId = mandate.mandateId, invoiceReference = "INV-1", currency = "AUD", paymentAmount = 120.50m, dateOfPayment = DateTime.UtcNow.Date });
            Console.WriteLine("Payment " + payment.paymentId + ": " + payment.paymentAmount + " " + payment.currency + ", " + payment.status);

            var settlement = await api.GetSettlement(payment.settlementId);
            // When settlementDate is null, the line ends after "of ".
            Console.WriteLine("Settlement " + settlement.settlementId + " of " + settlement.settlementDate?.ToString("yyyy-MM-dd"));
            Console.WriteLine("Payments for customer CUST-1: " + (await api.QueryPaymentsByCustomerReference("CUST-1")).totalElements);
            Console.WriteLine("Service time: " + (await api.GetServerTimeNow()).now.ToString("u"));
        }
    }
}
