using System;
using System.Xml;
using Sage.Business.SDO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// What the mailbox, the folders and the message records share: storing a received message, and the status
    /// replies sent back to a partner.
    /// </summary>
    internal static class MessageExchange
    {
        /// <summary>
        /// Stores a received order, invoice or status message as an incoming record; an order or invoice is
        /// auto-matched and answered with a receipt as SendReceiptStatusMsg says. mapiGuid names where it came from:
        /// a message already stored from there is not stored again.
        /// </summary>
        /// <returns>False when the text is no message.</returns>
        internal static bool Receive(ConfigurationSettings config, string xml, string from, string fromResolved, string to,
            string subject, string body, DateTime received, string mapiGuid)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                return false;
            }
            bool isStatus = doc.DocumentElement.Name == "StatusMessage";
            if (!isStatus && doc.DocumentElement.Name != "MsgTransaction") { return false; }
            if (new Lookup(TmailConstants.ConnectionStringNoDb + config.DatabasePath).Contains(mapiGuid)) { return true; }

            MessageRecord record = new MessageRecord(config);
            record.From = from;
            record.FromResolved = fromResolved;
            record.To = to;
            record.Subject = subject;
            record.Body = body;
            record.MessageDate = received;
            record.MAPIGuid = mapiGuid;
            record.ReceivedXMLDoc = xml;
            if (isStatus)
            {
                StatusMessage status = new StatusMessage(doc, config);
                record.MessageType = status.TransactionType == (short)eMsgTypeID.Invoice ? eMsgTypeID.InvoiceStatusResponse : eMsgTypeID.OrderStatusResponse;
                record.Status = ResponseStatus(status.StatusCode);
                record.RemoteID = status.RemoteID;
                record.CompanyName = status.Party;
                record.HermesXMLDoc = xml;
                record.SaveToDatabase();
                record.SaveEventToDatabase(eEventLog.MessageReceived, string.Empty);
                return true;
            }

            MsgTransaction t = new MsgTransaction(doc, config);
            bool invoice = t.TransactionType == eMsgTypeID.Invoice;
            SageMap map = new SageMap(config);
            record.MessageType = t.TransactionType;
            record.ValidChecksum = t.ValidChecksum;
            if (record.FromResolved == string.Empty) { record.FromResolved = t.Partner.Email; }
            if (record.Subject == string.Empty) { record.Subject = (invoice ? "Invoice " : "Order ") + t.Header.Number; }
            // A message still to match waits for the user; a matched one is ready, with a warning when a line has no
            // single tax code.
            if (map.AutoMapTransaction(t) == eMappingResults.eMatchingSaved) { record.Status = eStatus.eMatching; }
            else { record.Status = map.MapBASDARates(ref t) == eMappingResults.Mapped_With_Warning ? eStatus.Warning : eStatus.Pending; }
            record.HermesXMLDoc = t.ToXMLString(config);
            record.SaveToDatabase();
            record.SaveEventToDatabase(eEventLog.MessageReceived, string.Empty);
            Reply(record, config, config.SendReceiptStatusMsg, config.AutomaticallyReleaseMessageReceipts,
                invoice ? eEventLog.InvoiceAccepted : eEventLog.OrderAccepted, string.Empty);
            return true;
        }

        /// <summary>
        /// Builds the status reply to an incoming order or invoice, as frmMain builds its replies on reject and enter
        /// by hand, as action says: CreateAndSend stores it in the Outbox and sends it (held instead when it has no
        /// address or release is false); CreateOnly stores it held; NeitherCreateNorSend makes none. Never throws.
        /// </summary>
        internal static void Reply(MessageRecord original, ConfigurationSettings config, ConfigurationSettings.StatusMsgAction action,
            bool release, eEventLog statusCode, string documentNumber)
        {
            if (action == ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend) { return; }
            try
            {
                SDOSetup setup = SDOSetupFactory.GetInstance(config.AccountsLocation);
                XmlDocument x = new XmlDocument();
                x.LoadXml(original.HermesXMLDoc);
                MsgTransaction t = new MsgTransaction(x, config);
                bool invoice = original.MessageType == eMsgTypeID.Invoice;
                string document = invoice ? "Invoice" : "Order";

                StatusMessage status = new StatusMessage(config);
                status.TransactionType = (short)original.MessageType;
                status.OriginatorID = t.Header.OriginatorsMessageID;
                status.OriginatorOrderInvoiceNumber = t.Header.Number;
                status.OriginatorParty = invoice ? t.Supplier.OrganisationName : t.Buyer.OrganisationName;
                status.RemoteID = original.MessageID;
                status.RemoteOrderInvoiceNumber = documentNumber;
                status.MessageDateTime = DateTime.Now;
                status.Party = setup.CompanyName;
                status.RemoteParty = setup.CompanyName;
                status.StatusCode = statusCode;
                status.MessageType = invoice ? eMsgTypeID.InvoiceStatusResponse : eMsgTypeID.OrderStatusResponse;

                MessageRecord reply = new MessageRecord(config);
                reply.From = original.To;
                reply.ReplyTo = string.Empty;
                reply.To = original.FromResolved;
                reply.Subject = "Status of your " + document + " to " + setup.CompanyName;
                reply.Body = "This is a " + TmailConstants.ApplicationName + " message containing details of the current status of an " +
                    document + " that you have sent to " + setup.CompanyName + ".";
                reply.MessageType = status.MessageType;
                reply.Status = action == ConfigurationSettings.StatusMsgAction.CreateAndSend && release && reply.To.Length > 0
                    ? eStatus.Pending : eStatus.Held;
                reply.Location = eLocation.Outbox;
                reply.RemoteID = original.MessageID;
                reply.CompanyName = original.CompanyName;
                reply.HermesXMLDoc = status.ToXMLString();
                reply.MessageDate = DateTime.Now;
                reply.SaveToDatabase();
                reply.SaveEventToDatabase(statusCode, documentNumber);
                if (reply.Status == eStatus.Pending) { reply.Send(); }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error replying to message " + original.MessageID + ": " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        /// <summary>
        /// The status a received status message is stored with, from the status it reports.
        /// </summary>
        private static eStatus ResponseStatus(eEventLog statusCode)
        {
            switch (statusCode)
            {
                case eEventLog.MessageReceived:
                case eEventLog.OrderAccepted:
                case eEventLog.InvoiceAccepted:
                    return eStatus.Response_Accepted;
                case eEventLog.OrderHeld:
                case eEventLog.InvoiceHeld:
                    return eStatus.Response_Held;
                case eEventLog.MessageRejected:
                case eEventLog.OrderRejected:
                case eEventLog.InvoiceRejected:
                    return eStatus.Response_Rejected;
                case eEventLog.OrderAddedToAccounts:
                case eEventLog.InvoiceAddedToAccounts:
                case eEventLog.OutboundOrderCreatedByHand:
                case eEventLog.OutboundInvoiceCreatedByHand:
                    return eStatus.Response_Complete;
                default:
                    return eStatus.Response_Ignored;
            }
        }

        /// <summary>
        /// Finds the messages stored from one mail item or file.
        /// </summary>
        private class Lookup : MessageTableAdapterExtender
        {
            public Lookup(string connectionString) : base(connectionString)
            {
            }

            public bool Contains(string mapiGuid)
            {
                return mapiGuid != string.Empty && Fill(SelectSql + " WHERE t.MAPIGuid = @p0", mapiGuid).Rows.Count > 0;
            }
        }
    }
}
