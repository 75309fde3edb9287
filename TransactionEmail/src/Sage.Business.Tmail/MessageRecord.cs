using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Sage.Business.SDO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Sage.Data.Tmail.TmailTableAdapters;
using Sage.Interop;
using TmailData = Sage.Data.Tmail.Tmail;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// One stored message (a row of the Message table) and what can be done with it. Records sort by MessageDate.
    /// </summary>
    public class MessageRecord : IComparable
    {
        private static readonly string[] _statusDescriptions =
        {
            "", "Pending", "Pending with warnings", "Matching required", "Held", "Rejected", "Complete", "Accepted",
            "Held by partner", "Rejected by partner", "Added to partner's accounts", "Ignored by partner", "In tracker",
            "Waiting for customer"
        };

        private readonly ConfigurationSettings _config;
        private readonly string _connectionString;
        private string _htmlPath;

        /// <summary>
        /// A new record, not yet stored: an incoming order, pending and unread, dated now.
        /// </summary>
        public MessageRecord(ConfigurationSettings config)
        {
            _config = config;
            _connectionString = TmailConstants.ConnectionStringNoDb + config.DatabasePath;
            Location = eLocation.Inbox;
            Status = eStatus.Pending;
            MessageType = eMsgTypeID.Order;
            IsUnRead = true;
            MessageDate = DateTime.Now;
            Subject = From = FromResolved = To = ReplyTo = Body = CompanyName = AccountRef = ProductMapStatus = string.Empty;
            HermesXMLDoc = ReceivedXMLDoc = MAPIGuid = string.Empty;
            ValidChecksum = true;
        }

        /// <summary>
        /// The stored record with that id; for an unknown id, a new record (MessageID 0).
        /// </summary>
        public MessageRecord(int messageId, ConfigurationSettings config) : this(config)
        {
            TmailData.MessageDataTable table = new MessageTableAdapter(_connectionString).GetDataById(messageId);
            if (table.Rows.Count == 0) { return; }
            TmailData.MessageRow row = table[0];
            MessageID = row.MsgID;
            Location = (eLocation)row.Location;
            Status = (eStatus)row.Status;
            MessageType = (eMsgTypeID)row.MessageType;
            IsUnRead = row.IsUnRead;
            MessageDate = row.MessageDate;
            Subject = row.Subject;
            From = row.FromAddress;
            FromResolved = row.FromResolved;
            To = row.ToAddress;
            ReplyTo = row.ReplyTo;
            Body = row.Body;
            CompanyName = row.CompanyName;
            AccountRef = row.AccountRef;
            ProductMapStatus = row.ProductMapStatus;
            HermesXMLDoc = row.HermesXMLDoc;
            ReceivedXMLDoc = row.ReceivedXMLDoc;
            MAPIGuid = row.MAPIGuid;
            ValidChecksum = row.ValidChecksum;
            ServiceTransaction = row.ServiceTransaction;
            RemoteID = row.RemoteID;
            L50Refernce = row.L50Reference;
        }

        #region Stored properties

        /// <summary>The record's id; 0 until it is stored.</summary>
        public int MessageID { get; private set; }

        public eLocation Location { get; set; }
        public eStatus Status { get; set; }
        public eMsgTypeID MessageType { get; set; }
        public bool IsUnRead { get; set; }
        public DateTime MessageDate { get; set; }
        public string Subject { get; set; }
        public string From { get; set; }

        /// <summary>The sender's resolved address, where replies go.</summary>
        public string FromResolved { get; set; }

        /// <summary>The recipient's address; empty when not known.</summary>
        public string To { get; set; }

        /// <summary>The reply address; empty for the configured default.</summary>
        public string ReplyTo { get; set; }

        public string Body { get; set; }

        /// <summary>The trading partner's name (filled from the message when saved).</summary>
        public string CompanyName { get; set; }

        /// <summary>The partner's account code in the accounts (filled from the message's match when saved).</summary>
        public string AccountRef { get; set; }

        /// <summary>How many of the message's lines are matched, as text (worked out when saved).</summary>
        public string ProductMapStatus { get; private set; }

        /// <summary>The message XML as this program keeps it, with the matches made.</summary>
        public string HermesXMLDoc { get; set; }

        /// <summary>The message XML as it was received.</summary>
        public string ReceivedXMLDoc { get; set; }

        /// <summary>The id of the mail item it came in; empty for one made here or read from a folder.</summary>
        public string MAPIGuid { get; set; }

        /// <summary>False when the message's content does not match its checksum (it was changed on the way).</summary>
        public bool ValidChecksum { get; set; }

        public bool ServiceTransaction { get; set; }

        /// <summary>The id of the related message at the partner's side.</summary>
        public int RemoteID { get; set; }

        /// <summary>The number of the document made of the message in the accounts; 0 when none.</summary>
        public int L50Refernce { get; set; }

        /// <summary>The number of lines left unmatched (worked out from HermesXMLDoc when saved).</summary>
        public int UnmatchedLines { get; set; }

        #endregion

        #region Shown properties

        public string MessageTypeDescription
        {
            get
            {
                switch (MessageType)
                {
                    case eMsgTypeID.Order: return "Order";
                    case eMsgTypeID.Invoice: return "Invoice";
                    case eMsgTypeID.OrderStatusResponse: return "Order Status";
                    case eMsgTypeID.InvoiceStatusResponse: return "Invoice Status";
                    default: return "Unknown";
                }
            }
        }

        public string StatusDescription
        {
            get { return (int)Status > 0 && (int)Status < _statusDescriptions.Length ? _statusDescriptions[(int)Status] : Status.ToString(); }
        }

        /// <summary>True when the message was changed on the way; shows the warning.</summary>
        public bool InvertValidChecksum
        {
            get { return !ValidChecksum; }
        }

        #endregion

        #region What can be done

        private bool IsTransaction
        {
            get { return MessageType == eMsgTypeID.Order || MessageType == eMsgTypeID.Invoice; }
        }

        private bool IsReady
        {
            get { return Status == eStatus.Pending || Status == eStatus.Warning; }
        }

        /// <summary>An incoming order or invoice not yet dealt with.</summary>
        private bool IsOpenIncoming
        {
            get { return Location == eLocation.Inbox && IsTransaction && Status != eStatus.Complete && Status != eStatus.Rejected; }
        }

        public bool CanPrint { get { return true; } }
        public bool CanDelete { get { return true; } }
        public bool CanMap { get { return IsOpenIncoming; } }
        public bool CanReject { get { return IsOpenIncoming; } }
        public bool CanEnterByHand { get { return IsOpenIncoming; } }
        public bool CanIgnore { get { return IsOpenIncoming; } }
        public bool CanAddToAccounts { get { return IsOpenIncoming && IsReady; } }
        public bool CanMapTaxRates { get { return IsOpenIncoming && IsReady; } }

        /// <summary>A received status response, which can update the message it is about.</summary>
        public bool CanUpdate
        {
            get { return Location == eLocation.Inbox && !IsTransaction && Status >= eStatus.Response_Accepted && Status <= eStatus.Response_Ignored; }
        }

        public bool CanSend { get { return Location == eLocation.Outbox && Status == eStatus.Pending; } }
        public bool CanHold { get { return Location == eLocation.Outbox && Status == eStatus.Pending; } }
        public bool CanRelease { get { return Location == eLocation.Outbox && Status == eStatus.Held; } }
        public bool CanEditAddress { get { return Location == eLocation.Outbox; } }

        #endregion

        public int CompareTo(object obj)
        {
            return MessageDate.CompareTo(((MessageRecord)obj).MessageDate);
        }

        /// <summary>
        /// Stores the record: a new one is added and gets its MessageID, a stored one is updated.
        /// </summary>
        public void SaveToDatabase()
        {
            MsgTransaction t = Transaction();
            if (t != null)
            {
                UnmatchedLines = t.NoOfUnmappedLines;
                ProductMapStatus = UnmatchedLines == 0 ? "All lines matched" :
                    string.Format(CultureInfo.CurrentCulture, "{0} of {1} lines unmatched", UnmatchedLines, t.Lines.Items.Count);
                // An outgoing message's partner is the other party.
                MsgTransactionParty partner = Location != eLocation.Outbox && Location != eLocation.Sent ? t.Partner : t.Partner == t.Buyer ? t.Supplier : t.Buyer;
                if (partner.OrganisationName != string.Empty) { CompanyName = partner.OrganisationName; }
                if (partner.SageCode != string.Empty) { AccountRef = partner.SageCode; }
            }

            MessageTableAdapter adapter = new MessageTableAdapter(_connectionString);
            TmailData.MessageDataTable table = MessageID > 0 ? adapter.GetDataById(MessageID) : new TmailData.MessageDataTable();
            TmailData.MessageRow row = table.Rows.Count > 0 ? table[0] : table.NewMessageRow();
            if (table.Rows.Count == 0) { table.AddMessageRow(row); }
            row.Location = (int)Location;
            row.Status = (int)Status;
            row.MessageType = (int)MessageType;
            row.IsUnRead = IsUnRead;
            row.MessageDate = MessageDate;
            row.Subject = Subject;
            row.FromAddress = From;
            row.FromResolved = FromResolved;
            row.ToAddress = To;
            row.ReplyTo = ReplyTo;
            row.Body = Body;
            row.CompanyName = CompanyName;
            row.AccountRef = AccountRef;
            row.ProductMapStatus = ProductMapStatus;
            row.HermesXMLDoc = HermesXMLDoc;
            row.ReceivedXMLDoc = ReceivedXMLDoc;
            row.MAPIGuid = MAPIGuid;
            row.ValidChecksum = ValidChecksum;
            row.ServiceTransaction = ServiceTransaction;
            row.RemoteID = RemoteID;
            row.L50Reference = L50Refernce;
            adapter.Update(row);
            MessageID = row.MsgID;
            _htmlPath = null;
        }

        /// <summary>
        /// Removes the record and its history from the database.
        /// </summary>
        public void DeleteFromDatabase()
        {
            // Deleting (or ignoring) an open incoming order or invoice tells its sender, as SendDeleteStatusMsg says.
            if (CanIgnore) { MessageExchange.Reply(this, _config, _config.SendDeleteStatusMsg, true, eEventLog.OrderIgnored, string.Empty); }
            new MessageTableAdapter(_connectionString).DeleteById(MessageID);
            MessageID = 0;
        }

        /// <summary>
        /// Adds an event, with its detail, to the record's history; (eEventLog)(-1) records a match.
        /// </summary>
        public void SaveEventToDatabase(eEventLog evt, string extraData)
        {
            new MessageHistoryTableAdapter(_connectionString).Insert(MessageID, (int)evt, DateTime.Now, extraData ?? string.Empty);
        }

        /// <summary>
        /// Adds to warnings what the user should know before the order or invoice goes into the accounts: an
        /// account on hold, a currency the accounts do not have, lines without a tax code, and (when UsePriceTolerance
        /// is set) prices further than PriceTolerance percent from the accounts' price (none in a currency the accounts
        /// do not have). Returns the number of warnings added.
        /// </summary>
        public int GetWarnings(ref List<string> warnings)
        {
            MsgTransaction t = Transaction();
            if (t == null) { return 0; }
            int count = warnings.Count;
            bool invoice = t.TransactionType == eMsgTypeID.Invoice;
            SageMap map = new SageMap(_config);
            bool found = invoice ? map.GetSupplier(t.Partner.SageCode) : map.GetCustomer(t.Partner.SageCode);
            if (found && (invoice ? map.Supplier.OnHold : map.Customer.OnHold))
            {
                warnings.Add(string.Format("The account {0} is on hold.", t.Partner.SageCode));
            }
            if (t.ForeignCurrency && !SDOSetupFactory.GetInstance(_config.AccountsLocation).HasCurrency(t.Header.TransactionCurrency))
            {
                warnings.Add(string.Format("The currency {0} is not set up in the accounts.", t.Header.TransactionCurrency));
            }
            bool useTolerance = _config.UsePriceTolerance;
            float tolerance = _config.PriceTolerance;
            foreach (MsgTransactionLine line in t.Lines.Items)
            {
                if (line.LineTax.SageTaxRateCode < 0)
                {
                    warnings.Add(string.Format("Line {0} has no tax code for tax category '{1}'.", line.LineNumber, line.LineTax.BASDACode));
                }
                if (!useTolerance || !map.GetProduct(line.Product.SageCode)) { continue; }
                string band;
                double price = invoice
                    ? map.Product.GetProductCostPrice(map.Supplier, t.ForeignCurrency, t.Header.TransactionCurrency, out band)
                    : map.Customer.GetProductSalePrice(map.Product, t.ForeignCurrency, t.Header.TransactionCurrency, out band);
                double unitPrice = line.UnitPrice;
                if (price > 0 && Math.Abs(unitPrice - price) / price * 100 > tolerance)
                {
                    warnings.Add(string.Format("Line {0} ({1}): the price {2:0.00} differs from the accounts price {3:0.00} by more than {4}%.",
                        line.LineNumber, line.Product.SageCode, unitPrice, price, tolerance));
                }
            }
            return warnings.Count - count;
        }

        /// <summary>
        /// Adds the order (as a sales order, or a sales invoice where the accounts have no orders) or the invoice (as
        /// a purchase invoice) to the accounts, then moves the record to Processed Items as Complete and logs it.
        /// </summary>
        /// <returns>The number the accounts gave the document; 0 when nothing was added.</returns>
        public int AddToAccounts()
        {
            try
            {
                MsgTransaction t = Transaction();
                if (t == null) { return 0; }
                bool invoice = t.TransactionType == eMsgTypeID.Invoice;
                SDOConnection accounts = SDOConnectionFactory.GetInstance(_config.AccountsLocation);
                SageMap map = new SageMap(_config);
                map.GetSupplier(t.Partner.SageCode);
                SDODocument document = new SDODocument
                {
                    Type = invoice ? SDODocumentType.PurchaseInvoice :
                        accounts.IsFincon || accounts.IsClientMgr ? SDODocumentType.SalesOrder : SDODocumentType.SalesInvoice,
                    AccountRef = t.Partner.SageCode,
                    Date = t.Header.Date == DateTime.MinValue ? DateTime.Today : t.Header.Date,
                    Reference = t.Header.Number,
                    CurrencyCode = t.ForeignCurrency ? t.Header.TransactionCurrency : string.Empty
                };
                foreach (MsgTransactionLine line in t.Lines.Items)
                {
                    document.Lines.Add(new SDODocumentLine
                    {
                        ProductCode = line.Product.SageCode,
                        NominalCode = line.SageNLCode != string.Empty || !invoice ? line.SageNLCode : map.Supplier.DefaultNLCode,
                        Description = line.Description != string.Empty ? line.Description : line.Product.Description,
                        TaxCode = Math.Max(line.LineTax.SageTaxRateCode, 0),
                        Quantity = line.Quantity.SageQuantity,
                        UnitPrice = line.UnitPrice
                    });
                }
                int number = accounts.AddDocument(document);

                L50Refernce = number;
                Status = eStatus.Complete;
                Location = eLocation.Ignored;
                SaveToDatabase();
                SaveEventToDatabase(invoice ? eEventLog.InvoiceAddedToAccounts : eEventLog.OrderAddedToAccounts,
                    number.ToString(CultureInfo.InvariantCulture));
                MessageExchange.Reply(this, _config, _config.SendAcceptStatusMsg, true,
                    invoice ? eEventLog.InvoiceAddedToAccounts : eEventLog.OrderAddedToAccounts, number.ToString(CultureInfo.InvariantCulture));
                return number;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in MessageRecord.AddToAccounts: " + ex.Message, Errors.eTraceLevel.IError);
                return 0;
            }
        }

        /// <summary>
        /// Sends HermesXMLDoc as the partner's mapping, else TransmissionOutgoing, says (OutgoingTransmission): mailed to
        /// To (subject and body default to MsgSubject and MsgBody), or written into ExportFolder. A sent record moves to Sent and logs the event.
        /// </summary>
        /// <returns>False, with the record unchanged, when it cannot be sent.</returns>
        public bool Send()
        {
            string name = "Message" + MessageID.ToString(CultureInfo.InvariantCulture) + ".xml";
            try
            {
                ConfigurationSettings.TransmissionMethod transmission = OutgoingTransmission();
                if (transmission == ConfigurationSettings.TransmissionMethod.Email && To != string.Empty)
                {
                    using (OutlookInterop mail = new OutlookInterop(_config.MAPIProfile, _config.MAPIPassword))
                    {
                        mail.SendMail(To, Subject != string.Empty ? Subject : _config.MsgSubject,
                            Body != string.Empty ? Body : _config.MsgBody, name, HermesXMLDoc);
                    }
                }
                else if (transmission == ConfigurationSettings.TransmissionMethod.Folder && _config.ExportFolder != string.Empty)
                {
                    Directory.CreateDirectory(_config.ExportFolder);
                    File.WriteAllText(Path.Combine(_config.ExportFolder, name), HermesXMLDoc);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in MessageRecord.Send: " + ex.Message, Errors.eTraceLevel.IError);
                return false;
            }
            Location = eLocation.Sent;
            SaveToDatabase();
            SaveEventToDatabase(eEventLog.MessageSent, To);
            return true;
        }

        /// <summary>
        /// How the message goes to its partner: as the Transmission flag of the mapping of its account says ("Y" at 0 =
        /// email, at 1 = folder, as Maintain Matchings stores it), else, with neither flag or no mapping, as
        /// TransmissionOutgoing says. An invoice or a reply to an order goes to a customer, the rest to a supplier.
        /// </summary>
        private ConfigurationSettings.TransmissionMethod OutgoingTransmission()
        {
            string flags = string.Empty;
            if (AccountRef != string.Empty && (MessageType == eMsgTypeID.Invoice || MessageType == eMsgTypeID.OrderStatusResponse))
            {
                TmailData.CustomerMappingDataTable customers = new CustomerMappingTableAdapterExtender(_connectionString).GetDataByAccountCode(AccountRef);
                if (customers.Rows.Count > 0) { flags = customers[0].Transmission; }
            }
            else if (AccountRef != string.Empty)
            {
                TmailData.SupplierMappingDataTable suppliers = new SupplierMappingTableAdapterExtender(_connectionString).GetDataByAccountCode(AccountRef);
                if (suppliers.Rows.Count > 0) { flags = suppliers[0].Transmission; }
            }
            if (flags.Length > 1 && flags[0] == 'Y') { return ConfigurationSettings.TransmissionMethod.Email; }
            if (flags.Length > 1 && flags[1] == 'Y') { return ConfigurationSettings.TransmissionMethod.Folder; }
            return _config.TransmissionOutgoing;
        }

        /// <summary>
        /// An HTML page of the message, written into the HTML folder of the program's data folder; empty when the
        /// message has no document to show.
        /// </summary>
        public string HTMLPath
        {
            get
            {
                if (_htmlPath == null)
                {
                    try
                    {
                        string html = Html();
                        _htmlPath = string.Empty;
                        if (html != null)
                        {
                            string folder = Path.Combine(Path.Combine(_config.AccountsLocation, ConfigurationSettings.DataFolderName), "HTML");
                            Directory.CreateDirectory(folder);
                            _htmlPath = Path.Combine(folder, "Message" + MessageID.ToString(CultureInfo.InvariantCulture) + ".htm");
                            File.WriteAllText(_htmlPath, html, Encoding.UTF8);
                        }
                    }
                    catch (Exception ex)
                    {
                        Errors.WriteLog("Error writing the message page: " + ex.Message, Errors.eTraceLevel.IError);
                        _htmlPath = string.Empty;
                    }
                }
                return _htmlPath;
            }
        }

        /// <summary>
        /// The order or invoice in HermesXMLDoc; null for any other document.
        /// </summary>
        private MsgTransaction Transaction()
        {
            if (!IsTransaction || string.IsNullOrEmpty(HermesXMLDoc)) { return null; }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(HermesXMLDoc);
            return new MsgTransaction(doc, _config);
        }

        private string Html()
        {
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>");
            sb.Append(E(Subject)).Append("</title></head><body style=\"font-family:sans-serif;font-size:10pt\">");
            if (IsTransaction)
            {
                MsgTransaction t = Transaction();
                if (t == null) { return null; }
                bool invoice = t.TransactionType == eMsgTypeID.Invoice;
                ConfigurationSettings.HTMLView codes = _config.HTMLFormat;
                bool buyersCode = codes == ConfigurationSettings.HTMLView.BothLink || (codes == ConfigurationSettings.HTMLView.OneLink && !invoice);
                bool suppliersCode = codes == ConfigurationSettings.HTMLView.BothLink || (codes == ConfigurationSettings.HTMLView.OneLink && invoice);

                sb.AppendFormat("<h2>{0} {1}</h2><p>Date: {2}<br>Currency: {3}</p>", invoice ? "Invoice" : "Order", E(t.Header.Number),
                    t.Header.Date == DateTime.MinValue ? string.Empty : t.Header.Date.ToShortDateString(), E(t.Header.TransactionCurrency));
                sb.Append("<table cellpadding=\"4\"><tr><th align=\"left\">Buyer</th><th align=\"left\">Supplier</th></tr><tr><td valign=\"top\">");
                sb.Append(E(t.Buyer.AddressString).Replace(Environment.NewLine, "<br>")).Append("</td><td valign=\"top\">");
                sb.Append(E(t.Supplier.AddressString).Replace(Environment.NewLine, "<br>")).Append("</td></tr></table>");
                sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\"><tr><th>Line</th>");
                if (buyersCode) { sb.Append("<th>Buyer's code</th>"); }
                if (suppliersCode) { sb.Append("<th>Supplier's code</th>"); }
                sb.Append("<th>Description</th><th>Quantity</th><th>Unit price</th><th>Tax</th><th>Total</th></tr>");
                foreach (MsgTransactionLine line in t.Lines.Items)
                {
                    sb.AppendFormat("<tr><td>{0}</td>", line.LineNumber);
                    if (buyersCode) { sb.AppendFormat("<td>{0}</td>", E(line.Product.BuyersProductCode)); }
                    if (suppliersCode) { sb.AppendFormat("<td>{0}</td>", E(line.Product.SuppliersProductCode)); }
                    sb.AppendFormat("<td>{0}</td><td align=\"right\">{1}</td><td align=\"right\">{2:0.00}</td><td>{3}</td><td align=\"right\">{4:0.00}</td></tr>",
                        E(line.Description != string.Empty ? line.Description : line.Product.Description), line.Quantity.Amount,
                        line.UnitPrice, E(line.VATType), line.LineTotal);
                }
                sb.AppendFormat("</table><p>Net: {0:0.00}<br>Tax: {1:0.00}<br><b>Total: {2:0.00}</b></p>", t.Total.TaxableTotal, t.Total.TaxTotal, t.Total.GrossTotal);
            }
            else
            {
                string xml = ReceivedXMLDoc != string.Empty ? ReceivedXMLDoc : HermesXMLDoc;
                if (xml == string.Empty) { return null; }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                StatusMessage s = new StatusMessage(doc, _config);
                sb.AppendFormat("<h2>{0}</h2><p>{1}: {2}<br>Status: {3}<br>Document number: {4}<br>Date: {5}</p>", MessageTypeDescription,
                    E(s.OriginatorParty), E(s.OriginatorOrderInvoiceNumber), E(s.StatusCode.ToString()), E(s.RemoteOrderInvoiceNumber), s.MessageDateTime);
            }
            return sb.Append("</body></html>").ToString();
        }

        private static string E(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
