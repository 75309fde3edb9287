/*
 * Exercises the message layer without forms. It covers parsing and checksums of the sample order
 * and invoice, round-tripping matches through ToXMLString, and auto-matching and tax-code mapping
 * by SageMap. It also covers the stored MessageRecord with its history, warnings, posting into the
 * accounts and sending. Each instance copies the demo company into its own temporary folder and
 * builds ConfigurationSettings on it, and Dispose releases the company connection and deletes that
 * folder. Tests change _config between calls and later calls read the new values, so the order of
 * the settings within a test matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// The sample order and invoice (the message attachments of the sample mails) against a fresh copy of the demo
    /// company and an empty message database.
    /// </summary>
    public class MessagesTests : IDisposable
    {
        /// <summary>
        /// Temporary folder holding this instance's copy of the demo company.
        /// </summary>
        private readonly string _company = TempFolder("messagestests");
        private readonly ConfigurationSettings _config;

        public MessagesTests()
        {
            CopyCompanyFile(_company);
            _config = new ConfigurationSettings(_company);
            // T0 zero, T1 standard, T2 exempt, T4/T8/T9 outside the scope, T5 lower.
            _config.VATMapping = "ZSEZOLZZOO";
        }

        public void Dispose()
        {
            // The connection is disposed first so that none stays open on files inside the folder
            // being deleted.
            SDOConnectionFactory.DisposeConnection(_company);
            Directory.Delete(_company, true);
        }

        [Fact]
        public void OrderAndInvoiceSurviveTheRoundTripWithMatches()
        {
            MsgTransaction order = Parse(Sample("order"));
            Assert.True(order.ValidChecksum);
            Assert.Equal(eMsgTypeID.Order, order.TransactionType);
            Assert.Equal("PO-1001", order.Header.Number);
            Assert.Equal(101, order.Header.OriginatorsMessageID);
            Assert.Equal(3, order.Lines.Items.Count);
            // Items returns the same list on every access rather than building a new one.
            Assert.Same(order.Lines.Items, order.Lines.Items);
            Assert.Equal("PS-GASKET-7", order.Lines.Item(2).Product.BuyersProductCode);
            Assert.Equal(79.2, order.Total.GrossTotal);
            Assert.False(order.ForeignCurrency);

            order.Buyer.SageCode = "PART01";
            order.Lines.Item(2).Product.SageCode = "FIT";
            order.Lines.Item(2).LineTax.SageTaxRateCode = 1;
            // The matched message is written out and parsed again. The checksum still holds, so
            // adding matches does not break it.
            MsgTransaction again = Parse(order.ToXMLString(_config));
            Assert.True(again.ValidChecksum);
            Assert.Equal("PART01", again.Buyer.SageCode);
            Assert.Equal("FIT", again.Lines.Item(2).SageProcucCode);
            Assert.Equal(1, again.Lines.Item(2).LineTax.SageTaxRateCode);
            Assert.Equal(-1, again.Lines.Item(1).LineTax.SageTaxRateCode);
            Assert.Equal(2, again.NoOfUnmappedLines);

            MsgTransaction invoice = Parse(Sample("invoice"));
            Assert.True(invoice.ValidChecksum);
            Assert.Equal(eMsgTypeID.Invoice, invoice.TransactionType);
            invoice.Supplier.SageCode = "PART01";
            invoice.SageNLCode = "5000";
            invoice.InvoiceMatchingType = eInvoiceMatchingType.eCompanyMatch;
            invoice.Lines.Item(1).SageNLCode = "7500";
            again = Parse(invoice.ToXMLString(_config));
            Assert.True(again.ValidChecksum);
            Assert.Equal("PART01", again.Supplier.SageCode);
            Assert.Equal("5000", again.SageNLCode);
            Assert.Equal(eInvoiceMatchingType.eCompanyMatch, again.InvoiceMatchingType);
            Assert.Equal("7500", again.Lines.Item(1).SageNLCode);
            Assert.Equal(50, again.Lines.Item(0).Quantity.SageQuantity);
        }

        [Fact]
        public void AChangedMessageFailsItsChecksum()
        {
            // Changing one price or one word of the address breaks the checksum.
            Assert.False(Parse(Sample("order").Replace("<UnitPrice>5.4</UnitPrice>", "<UnitPrice>4.4</UnitPrice>")).ValidChecksum);
            Assert.False(Parse(Sample("order").Replace("Leeds", "Hull")).ValidChecksum);
        }

        [Fact]
        public void AutoMapMatchesAKnownPartnerAndLearnsTheUsersMatches()
        {
            MsgTransaction order = Parse(Sample("order"));
            SageMap map = new SageMap(_config);
            // The buyer is unknown to the empty message database, so the partner stays empty and
            // the result is eMatchingSaved.
            Assert.Equal(eMappingResults.eMatchingSaved, map.AutoMapTransaction(order));
            Assert.Equal(string.Empty, order.Buyer.SageCode);
            // The buyer quotes our own codes on two lines; its own code on the third is unknown.
            Assert.Equal("WIDGET", order.Lines.Item(0).Product.SageCode);
            Assert.Equal("BOLT10", order.Lines.Item(1).Product.SageCode);
            Assert.Equal(1, order.NoOfUnmappedLines);
            Assert.Equal(1, order.Lines.Item(0).LineTax.SageTaxRateCode);

            // The user matches the partner and the third line; the mapping keeps both for the next order.
            order.Buyer.SageCode = "PART01";
            order.Lines.Item(2).Product.SageCode = "FIT";
            // With every code now set, auto-matching has nothing left to do. SaveMapping then
            // stores the partner and the line-3 product for later messages.
            Assert.Equal(eMappingResults.eAlreadyMatched, map.AutoMapTransaction(order));
            map.SaveMapping();

            MsgTransaction next = Parse(Sample("order"));
            // A new SageMap reads the saved mappings, so a fresh parse is matched in full.
            Assert.Equal(eMappingResults.eMatched, new SageMap(_config).AutoMapTransaction(next));
            Assert.Equal("PART01", next.Buyer.SageCode);
            Assert.Equal("FIT", next.Lines.Item(2).Product.SageCode);
        }

        [Fact]
        public void MapBASDARatesSetsTaxCodesAndWarnsOnAnUnmappedCategory()
        {
            SageMap map = new SageMap(_config);
            MsgTransaction invoice = Parse(Sample("invoice"));
            // MapBASDARates takes the transaction by ref and sets each line's tax code from the
            // category mapping.
            Assert.Equal(eMappingResults.Mapped_With_No_Warning, map.MapBASDARates(ref invoice));
            Assert.Equal(1, invoice.Lines.Item(0).LineTax.SageTaxRateCode);
            Assert.Equal(0, invoice.Lines.Item(1).LineTax.SageTaxRateCode);

            // No tax code in use is zero rated any more.
            _config.VATMapping = "ESEZOLZZOO";
            invoice = Parse(Sample("invoice"));
            Assert.Equal(eMappingResults.Mapped_With_Warning, map.MapBASDARates(ref invoice));
            Assert.Equal(1, invoice.Lines.Item(0).LineTax.SageTaxRateCode);
            Assert.Equal(-1, invoice.Lines.Item(1).LineTax.SageTaxRateCode);
        }

        [Fact]
        public void ARecordSavesReloadsSortsAndRecordsEvents()
        {
            MessageRecord first = Record(Sample("order"), new DateTime(2024, 3, 4));
            MessageRecord loaded = new MessageRecord(first.MessageID, _config);
            Assert.True(loaded.MessageID > 0);
            Assert.Equal("Order PO-1001", loaded.Subject);
            Assert.Equal("partner@example.org", loaded.FromResolved);
            Assert.Equal("Partner Supplies Ltd", loaded.CompanyName);
            // The raw sample was never auto-matched, so all three lines count as unmatched.
            Assert.Equal("3 of 3 lines unmatched", loaded.ProductMapStatus);
            // The XML is stored and read back unchanged.
            Assert.Equal(Sample("order"), loaded.HermesXMLDoc);
            // A pending received message can be matched or rejected but not sent.
            Assert.True(loaded.CanMap && loaded.CanReject && !loaded.CanSend);
            // The HTML format is set before HTMLPath is read, and the page written is checked for
            // one product code but not another.
            _config.HTMLFormat = ConfigurationSettings.HTMLView.OneLink;
            string page = File.ReadAllText(loaded.HTMLPath);
            Assert.Contains("PS-GASKET-7", page);
            Assert.DoesNotContain("BOLT10", page);
            // An ID with no record loads with MessageID 0 rather than throwing.
            Assert.Equal(0, new MessageRecord(9999, _config).MessageID);

            MessageRecord earlier = Record(Sample("invoice"), new DateTime(2024, 3, 1));
            ArrayList items = new ArrayList { loaded, earlier };
            // ArrayList.Sort uses the records' own comparison, which puts the message with the
            // earlier date first.
            items.Sort();
            Assert.Same(earlier, items[0]);

            // Event -1, cast from an int, is stored like any other event. The history rows come
            // back in the order they were saved.
            loaded.SaveEventToDatabase((eEventLog)(-1), string.Empty);
            loaded.SaveEventToDatabase(eEventLog.OrderAccepted, "detail");
            Tmail.MessageHistoryDataTable history = new MessageHistoryTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath)
                .GetDataByMessageId(loaded.MessageID);
            Assert.Equal(new[] { -1, (int)eEventLog.OrderAccepted }, history.Rows.Cast<Tmail.MessageHistoryRow>().Select(r => r.EventID));
            Assert.Equal("Message matched", history[0].EventMeaning);

            // After deletion, loading by the old ID gives 0.
            loaded.DeleteFromDatabase();
            Assert.Equal(0, new MessageRecord(first.MessageID, _config).MessageID);
        }

        [Fact]
        public void AddToAccountsAddsAnOrderAndAPurchaseInvoice()
        {
            MsgTransaction order = Parse(Sample("order"));
            new SageMap(_config).AutoMapTransaction(order);
            MessageRecord unmatched = Record(order.ToXMLString(_config), DateTime.Now);
            Assert.Equal(0, unmatched.AddToAccounts());
            Assert.Equal(eLocation.Inbox, new MessageRecord(unmatched.MessageID, _config).Location);

            order.Buyer.SageCode = "PART01";
            order.Lines.Item(2).Product.SageCode = "S1";
            MessageRecord record = Record(order.ToXMLString(_config), DateTime.Now);
            // The number returned is the new sales order's number. The record becomes complete,
            // moves to Ignored and keeps the number in L50Refernce.
            int number = record.AddToAccounts();
            Assert.True(number > 0);
            MessageRecord stored = new MessageRecord(record.MessageID, _config);
            Assert.Equal(eStatus.Complete, stored.Status);
            Assert.Equal(eLocation.Ignored, stored.Location);
            Assert.Equal(number, stored.L50Refernce);
            AccountsData.Document salesOrder = AccountsData.Company.Load(_company).FindDocument(AccountsData.DocumentType.SalesOrder, number);
            Assert.Equal("PART01", salesOrder.AccountRef);
            Assert.Equal("PO-1001", salesOrder.Reference);
            // The lines post in message order with their matched product codes.
            Assert.Equal(new[] { "WIDGET", "BOLT10", "S1" }, salesOrder.Lines.Select(l => l.ProductCode));

            MsgTransaction invoice = Parse(Sample("invoice"));
            invoice.Supplier.SageCode = "PART01";
            new SageMap(_config).AutoMapTransaction(invoice);
            record = Record(invoice.ToXMLString(_config), DateTime.Now);
            // Record stores every message without setting a type, so the invoice's type is set
            // before it is posted as a purchase invoice.
            record.MessageType = eMsgTypeID.Invoice;
            number = record.AddToAccounts();
            AccountsData.DocumentLine widgets = AccountsData.Company.Load(_company).FindDocument(AccountsData.DocumentType.PurchaseInvoice, number).Lines[0];
            Assert.Equal("5000", widgets.NominalCode);
            Assert.Equal(50, widgets.Quantity);
            Assert.Equal(3.75m, widgets.UnitPrice);
        }

        [Fact]
        public void GetWarningsNamesAPriceOutsideTheTolerance()
        {
            _config.UsePriceTolerance = true;
            _config.PriceTolerance = 5;
            MsgTransaction order = Parse(Sample("order"));
            order.Buyer.SageCode = "PART01";
            order.Lines.Item(2).Product.SageCode = "BOLT10";
            new SageMap(_config).AutoMapTransaction(order);
            List<string> warnings = new List<string>();
            Assert.Equal(1, Record(order.ToXMLString(_config), DateTime.Now).GetWarnings(ref warnings));
            Assert.Contains("Line 3 (BOLT10)", warnings[0]);

            // No prices are compared in a currency the accounts do not have.
            order.Header.TransactionCurrency = "USD";
            warnings.Clear();
            Assert.Equal(1, Record(order.ToXMLString(_config), DateTime.Now).GetWarnings(ref warnings));
            Assert.Contains("USD", warnings[0]);
        }

        [Fact]
        public void SendWritesIntoTheExportFolderAsTheSettingOrThePartnersMappingSaysAndNeedsAnAddressToMail()
        {
            MessageRecord record = Record(Sample("order"), DateTime.Now);
            record.Location = eLocation.Outbox;
            _config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Email;
            // Email sending needs a To address, so with none Send fails and the record stays in
            // the outbox.
            Assert.False(record.Send());
            Assert.Equal(eLocation.Outbox, record.Location);

            _config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Folder;
            _config.ExportFolder = Path.Combine(_company, "Export");
            // Folder sending writes the stored XML to Message followed by the ID and .xml in
            // ExportFolder, and saves the Sent location.
            Assert.True(record.Send());
            Assert.Equal(Sample("order"), File.ReadAllText(Path.Combine(_config.ExportFolder, "Message" + record.MessageID + ".xml")));
            Assert.Equal(eLocation.Sent, new MessageRecord(record.MessageID, _config).Location);

            // The partner's mapping flagged Folder wins over the program's Email.
            Tmail.SupplierMappingDataTable table = new Tmail.SupplierMappingDataTable();
            Tmail.SupplierMappingRow mapping = table.NewSupplierMappingRow();
            mapping.Name = "Acme Components";
            mapping.AcctCode = "ACM01";
            // " Y" flags folder sending for this partner.
            mapping.Transmission = " Y";
            table.AddSupplierMappingRow(mapping);
            new SupplierMappingTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath).Update(mapping);
            record = Record(Sample("order"), DateTime.Now);
            record.Location = eLocation.Outbox;
            // AccountRef links the record to the ACM01 mapping, whose folder flag overrides the
            // program's Email setting even though a To address is given.
            record.AccountRef = "ACM01";
            record.To = "acme@example.org";
            _config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Email;
            Assert.True(record.Send());
            Assert.True(File.Exists(Path.Combine(_config.ExportFolder, "Message" + record.MessageID + ".xml")));
        }

        private MessageRecord Record(string xml, DateTime date)
        {
            // Every stored message gets the same subject, sender and Pending status; only the XML
            // and the date vary.
            MessageRecord record = new MessageRecord(_config);
            record.Subject = "Order PO-1001";
            record.FromResolved = "partner@example.org";
            record.HermesXMLDoc = xml;
            record.MessageDate = date;
            record.Status = eStatus.Pending;
            record.SaveToDatabase();
            return record;
        }

        private MsgTransaction Parse(string xml)
        {
            // Parses with this instance's settings, so changes to VATMapping apply to every later
            // parse.
            return new MsgTransaction(Xml(xml), _config);
        }
    }
}
