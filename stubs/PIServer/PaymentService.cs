// Stand-in for the payment service that Sage.PI.Client calls (the real service cannot be had
// here). An HttpListener on 127.0.0.1 keeps everything in memory, as JSON records:
// - accounts, each with a signing key. POST api/accounts (unsigned) answers 302 with Location,
//   X-Account-Id and X-Signing-Key; GET api/accounts?sageSerialNumber=&sageAccountNumber= finds one.
//   POST api/accounts/keys/instructions (deprecated reset) makes a new key and "mails" it to the
//   account's adminEmail (written to the console); POST api/accounts/instructions (manual reset)
//   answers 302 with a Location whose GET makes and shows the new key.
// - every other call is signed: X-Account-Id names the account, X-Nonce is used once, X-Signature
//   must match (Signature.cs), else 401 with {"errors":[...]}. GET api/accounts/keys hands out the
//   key (a new one when the account was asked to rotate: AskKeyRotation puts X-rotate-key on that
//   account's signed answers until it fetches the key). GET api/now gives the clock.
// - companies of the account (api/companies); the direct-debit calls, customers and integration
//   setup need X-Company-Id naming one of them. A mandate for a new customerReference creates that
//   customer; cancel/email instructions change a mandate's status, cancel a payment's; a posted
//   payment is added to the settlement for its date. Lists take the filters the
//   client sends (a "...Since" filter compares the date field of that name), pageNumber and size.
// - an unknown id or route answers 404 with no body.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PIServer
{
    public class PaymentService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly List<JObject> _accounts = new List<JObject>();
        private readonly List<JObject> _companies = new List<JObject>();
        private readonly List<JObject> _customers = new List<JObject>();
        private readonly List<JObject> _mandates = new List<JObject>();
        private readonly List<JObject> _payments = new List<JObject>();
        private readonly List<JObject> _settlements = new List<JObject>();
        private readonly Dictionary<string, string> _keys = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _manualResets = new Dictionary<string, string>();
        private readonly HashSet<string> _rotate = new HashSet<string>();
        private readonly HashSet<string> _nonces = new HashSet<string>();

        private static readonly string[] MandateFilters = { "customerId", "customerReference", "status", "requestedDateSince", "updatedDateSince", "origin" };
        private static readonly string[] PaymentFilters = { "mandateId", "customerId", "customerReference", "status", "invoiceReference", "createdDateSince", "updatedDateSince", "settlementId", "origin" };
        private static readonly string[] SettlementFilters = { "createdDateSince", "origin" };

        /// <summary>
        /// A service on http://127.0.0.1:port/ (port 0: a free port)
        /// </summary>
        public PaymentService(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseAddress = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseAddress);
        }

        public string BaseAddress { get; private set; }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Asks one account (null: every account) to rotate its key on its next signed call
        /// </summary>
        public void AskKeyRotation(string accountId = null)
        {
            lock (_lock)
            {
                _rotate.UnionWith(accountId == null ? _keys.Keys.ToList() : new List<string> { accountId });
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            Answer answer;
            string text;
            lock (_lock)
            {
                try
                {
                    answer = Route(context.Request, body);
                }
                catch (JsonException)
                {
                    answer = Error(400, "invalid_body", "The body is not the JSON this call takes");
                }
                catch (Exception e)
                {
                    answer = Error(500, "server_error", e.Message);
                }
                text = answer.Body?.ToString(Formatting.None);
            }

            var response = context.Response;
            response.StatusCode = answer.Status;
            foreach (var header in answer.Headers)
            {
                response.AddHeader(header.Key, header.Value);
            }
            if (text != null)
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                response.ContentType = "application/json";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        private Answer Route(HttpListenerRequest request, string body)
        {
            var method = request.HttpMethod;
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            var route = string.Join("/", path);
            var query = HttpUtility.ParseQueryString(request.Url.Query);

            // Unsigned account calls.
            if (route == "api/accounts")
            {
                return method == "POST" ? CreateAccount(JObject.Parse(body)) : Found(FindAccount(query["sageSerialNumber"], query["sageAccountNumber"]));
            }
            if (route == "api/accounts/keys/instructions" && method == "POST")
            {
                return ResetKey(JObject.Parse(body));
            }
            if (route == "api/accounts/instructions" && method == "POST")
            {
                return ManualKeyReset(JObject.Parse(body));
            }
            if (path.Length == 4 && route.StartsWith("api/accounts/instructions/") && method == "GET")
            {
                string resetAccountId;
                if (!_manualResets.TryGetValue(path[3], out resetAccountId))
                {
                    return NotFound();
                }
                _manualResets.Remove(path[3]);
                _keys[resetAccountId] = NewKey();
                return Ok(new JObject { ["signingKey"] = _keys[resetAccountId] });
            }

            // Signed calls.
            var accountId = request.Headers["X-Account-Id"];
            var nonce = request.Headers["X-Nonce"];
            if (accountId == null || !_keys.ContainsKey(accountId))
            {
                return Error(401, "unknown_account", "X-Account-Id names no account");
            }
            if (string.IsNullOrEmpty(nonce) || !_nonces.Add(nonce))
            {
                return Error(401, "invalid_nonce", "X-Nonce is missing or was used before");
            }
            if (request.Headers["X-Signature"] != Signature.Compute(method, request.Url, body, _keys[accountId], nonce))
            {
                return Error(401, "invalid_signature", "X-Signature does not match the request");
            }
            if (route == "api/accounts/keys" && method == "GET")
            {
                if (_rotate.Remove(accountId))
                {
                    _keys[accountId] = NewKey();
                }
                return Ok(new JObject { ["signingKey"] = _keys[accountId] });
            }

            var answer = RouteSigned(request, method, path, query, body, accountId);
            if (_rotate.Contains(accountId))
            {
                answer.Headers["X-rotate-key"] = "true";
            }
            return answer;
        }

        private Answer RouteSigned(HttpListenerRequest request, string method, string[] path, NameValueCollection query, string body, string accountId)
        {
            var route = string.Join("/", path);
            if (route == "api/now" && method == "GET")
            {
                return Ok(new JObject { ["now"] = DateTime.UtcNow });
            }
            if (route == "api/companies")
            {
                if (method == "POST")
                {
                    var company = JObject.Parse(body);
                    company["accountId"] = accountId;
                    return Created(Add(_companies, "companyId", company));
                }
                return Found(_companies.FirstOrDefault(c => (string)c["accountId"] == accountId && (string)c["sageCompanyId"] == query["sageCompanyId"]));
            }
            if (path.Length == 3 && path[1] == "companies" && method == "GET")
            {
                return Found(Find(_companies, "companyId", path[2], "accountId", accountId));
            }

            // Calls made for one of the account's companies.
            var companyId = request.Headers["X-Company-Id"];
            if (Find(_companies, "companyId", companyId, "accountId", accountId) == null)
            {
                return Error(403, "unknown_company", "X-Company-Id names no company of this account");
            }
            if (route == "api/integrations/gocardless/setup" && method == "GET")
            {
                if (string.IsNullOrEmpty(query["initialView"]))
                {
                    return Error(400, "missing_field", "initialView is required");
                }
                var url = BaseAddress + "integrations/gocardless/" + companyId + "?initialView=" + Uri.EscapeDataString(query["initialView"])
                    + (string.IsNullOrEmpty(query["email"]) ? "" : "&email=" + Uri.EscapeDataString(query["email"]));
                return Ok(new JObject { ["url"] = url });
            }
            if (path.Length == 3 && path[1] == "customers")
            {
                var customer = Find(_customers, "customerId", path[2], "companyId", companyId);
                if (customer != null && method == "PATCH")
                {
                    var changes = JObject.Parse(body);
                    changes.Remove("customerId");
                    changes.Remove("customerReference");
                    changes.Remove("companyId");
                    customer.Merge(changes, new JsonMergeSettings { MergeNullValueHandling = MergeNullValueHandling.Ignore });
                }
                return Found(customer);
            }
            if (path.Length < 3 || path[1] != "direct-debit")
            {
                return NotFound();
            }

            var area = path[2];
            var list = area == "mandates" ? _mandates : area == "payments" ? _payments : area == "settlements" ? _settlements : null;
            var idName = area.TrimEnd('s') + "Id";
            if (list == null)
            {
                return NotFound();
            }
            if (path.Length == 3 && method == "GET")
            {
                return Query(list, companyId, query, area, area == "mandates" ? MandateFilters : area == "payments" ? PaymentFilters : SettlementFilters);
            }
            if (path.Length == 3 && method == "POST" && area == "mandates")
            {
                return PostMandate(JObject.Parse(body), companyId);
            }
            if (path.Length == 3 && method == "POST" && area == "payments")
            {
                return PostPayment(JObject.Parse(body), companyId);
            }
            var record = path.Length > 3 ? Find(list, idName, path[3], "companyId", companyId) : null;
            if (record == null || (path.Length == 4 && method == "GET"))
            {
                return Found(record);
            }
            if (path.Length == 5 && path[4] == "instructions" && method == "POST" && area != "settlements")
            {
                return Instruct(record, area, (string)JObject.Parse(body)["instructionType"]);
            }
            return NotFound();
        }

        private Answer CreateAccount(JObject account)
        {
            var serial = (string)account["sageSerialNumber"];
            var number = (string)account["sageAccountNumber"];
            if (string.IsNullOrEmpty(serial) || string.IsNullOrEmpty(number))
            {
                return Error(400, "missing_field", "sageSerialNumber and sageAccountNumber are required");
            }
            if (FindAccount(serial, number) != null)
            {
                return Error(409, "account_exists", "An account with this serial and account number exists");
            }
            var accountId = (string)Add(_accounts, "accountId", account)["accountId"];
            _keys[accountId] = NewKey();
            var answer = new Answer(302, null);
            answer.Headers["Location"] = BaseAddress + "api/accounts?sageSerialNumber=" + Uri.EscapeDataString(serial) + "&sageAccountNumber=" + Uri.EscapeDataString(number);
            answer.Headers["X-Account-Id"] = accountId;
            answer.Headers["X-Signing-Key"] = _keys[accountId];
            return answer;
        }

        private JObject FindAccount(string serial, string number)
        {
            return _accounts.FirstOrDefault(a => (string)a["sageSerialNumber"] == serial && (string)a["sageAccountNumber"] == number);
        }

        /// <summary>
        /// The account a reset names: by accountId and sageAccountNumber, or by serial and account number
        /// </summary>
        private JObject ResetTarget(JObject request, bool needsAccountNumber)
        {
            var accountId = (string)request["accountId"];
            if (accountId == null)
            {
                return FindAccount((string)request["sageSerialNumber"], (string)request["sageAccountNumber"]);
            }
            var account = Find(_accounts, "accountId", accountId, null, null);
            return account != null && (!needsAccountNumber || (string)account["sageAccountNumber"] == (string)request["sageAccountNumber"]) ? account : null;
        }

        private Answer ResetKey(JObject request)
        {
            var account = ResetTarget(request, true);
            if (account == null)
            {
                return NotFound();
            }
            var accountId = (string)account["accountId"];
            _keys[accountId] = NewKey();
            Console.WriteLine("Mail to " + account["adminEmail"] + ": the new signing key of account " + accountId + " is " + _keys[accountId]);
            return Ok(new JObject
            {
                ["date"] = DateTime.UtcNow,
                ["accountId"] = accountId,
                ["sageSerialNumber"] = account["sageSerialNumber"],
                ["adminEmail"] = account["adminEmail"]
            });
        }

        private Answer ManualKeyReset(JObject request)
        {
            var account = ResetTarget(request, false);
            if (account == null)
            {
                return NotFound();
            }
            var resetId = NewId();
            _manualResets[resetId] = (string)account["accountId"];
            var answer = new Answer(302, null);
            answer.Headers["Location"] = BaseAddress + "api/accounts/instructions/" + resetId;
            return answer;
        }

        private Answer PostMandate(JObject mandate, string companyId)
        {
            var reference = (string)mandate["customerReference"];
            if (string.IsNullOrEmpty(reference))
            {
                return Error(400, "missing_field", "customerReference is required");
            }
            var customer = _customers.FirstOrDefault(c => (string)c["companyId"] == companyId && (string)c["customerReference"] == reference)
                ?? Add(_customers, "customerId", new JObject { ["customerReference"] = reference, ["companyId"] = companyId });
            mandate["companyId"] = companyId;
            mandate["customerId"] = customer["customerId"];
            mandate["status"] = "PENDING_CUSTOMER_APPROVAL";
            mandate["requestedDate"] = mandate["updatedDate"] = DateTime.UtcNow;
            mandate["origin"] = "API";
            return Created(Add(_mandates, "mandateId", mandate));
        }

        private Answer PostPayment(JObject payment, string companyId)
        {
            var mandate = Find(_mandates, "mandateId", (string)payment["mandateId"], "companyId", companyId);
            if (mandate == null || (string)mandate["status"] == "CANCELLED")
            {
                return Error(400, "invalid_mandate", "mandateId names no mandate of this company that can take payments");
            }
            payment["companyId"] = companyId;
            payment["customerId"] = mandate["customerId"];
            payment["customerReference"] = mandate["customerReference"];
            payment["status"] = "SUBMITTED";
            payment["createdDate"] = payment["updatedDate"] = DateTime.UtcNow;
            payment["origin"] = "API";
            Add(_payments, "paymentId", payment);

            // Settled into the settlement of the payment's date.
            var date = ((DateTime?)payment["dateOfPayment"] ?? DateTime.UtcNow).Date;
            var settlement = _settlements.FirstOrDefault(s => (string)s["companyId"] == companyId && (DateTime)s["settlementDate"] == date)
                ?? Add(_settlements, "settlementId", new JObject
                {
                    ["companyId"] = companyId, ["settlementDate"] = date, ["createdDate"] = DateTime.UtcNow, ["origin"] = "API"
                });
            payment["settlementId"] = settlement["settlementId"];
            return Created(payment);
        }

        private Answer Instruct(JObject record, string area, string instructionType)
        {
            var status = (string)record["status"];
            if (instructionType == "cancel" && status != "CANCELLED")
            {
                record["status"] = "CANCELLED";
            }
            else if (instructionType == "email" && area == "mandates" && status != "CANCELLED")
            {
                // The confirmation mail goes out and the stand-in's customer approves at once.
                Console.WriteLine("Mail to customer " + record["customerReference"] + ": please confirm mandate " + record["mandateId"]);
                record["status"] = "ACTIVE";
            }
            else
            {
                return Error(400, "invalid_instruction", "The " + instructionType + " instruction does not apply to this " + area.TrimEnd('s'));
            }
            record["updatedDate"] = DateTime.UtcNow;
            return Created(new JObject { ["instructionType"] = instructionType, ["date"] = DateTime.UtcNow });
        }

        private Answer Query(List<JObject> list, string companyId, NameValueCollection query, string itemsName, string[] filters)
        {
            var items = list.Where(x => (string)x["companyId"] == companyId);
            int pageNumber = 0, size = 20;
            foreach (string key in query.AllKeys)
            {
                var value = query[key];
                DateTime since;
                if (key == "pageNumber" || key == "size")
                {
                    int number;
                    if (!int.TryParse(value, out number) || number < (key == "size" ? 1 : 0))
                    {
                        return Error(400, "invalid_paging", key + " must be a number from " + (key == "size" ? 1 : 0));
                    }
                    if (key == "size") size = number; else pageNumber = number;
                }
                else if (!filters.Contains(key))
                {
                    return Error(400, "unknown_filter", "Cannot filter " + itemsName + " by " + key);
                }
                else if (key.EndsWith("Since"))
                {
                    if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out since))
                    {
                        return Error(400, "invalid_date", key + " is not a date");
                    }
                    var field = key.Substring(0, key.Length - "Since".Length);
                    items = items.Where(x => (DateTime?)x[field] >= since);
                }
                else
                {
                    items = items.Where(x => (string)x[key] == value);
                }
            }
            var all = items.ToList();
            return Ok(new JObject
            {
                [itemsName] = new JArray(all.Skip(pageNumber * size).Take(size).Select(x => x.DeepClone())),
                ["pageNumber"] = pageNumber,
                ["size"] = size,
                ["totalElements"] = all.Count
            });
        }

        private static JObject Find(List<JObject> list, string idName, string id, string ownerName, string owner)
        {
            return list.FirstOrDefault(x => (string)x[idName] == id && (ownerName == null || (string)x[ownerName] == owner));
        }

        private static JObject Add(List<JObject> list, string idName, JObject record)
        {
            record[idName] = NewId();
            list.Add(record);
            return record;
        }

        private static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        private static string NewKey()
        {
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray()) + Convert.ToBase64String(Guid.NewGuid().ToByteArray());
        }

        private static Answer Ok(JObject body)
        {
            return new Answer(200, body);
        }

        private static Answer Created(JObject body)
        {
            return new Answer(201, body);
        }

        private static Answer Found(JObject record)
        {
            return record == null ? NotFound() : new Answer(200, (JObject)record.DeepClone());
        }

        private static Answer NotFound()
        {
            return new Answer(404, null);
        }

        private static Answer Error(int status, string code, string message)
        {
            return new Answer(status, new JObject { ["errors"] = new JArray(new JObject { ["code"] = code, ["message"] = message }) });
        }

        private class Answer
        {
            public Answer(int status, JObject body)
            {
                Status = status;
                Body = body;
            }

            public int Status { get; private set; }
            public JObject Body { get; private set; }
            public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        }
    }
}
