/*
 * Runs collection, folder import and outbound processing against copies of the sample mail store
 * and the demo company, then checks the stored message records and the mail left behind. Each test
 * points the mail session at its own store copy, builds settings for a copied company with
 * Company, and collects through Collect, which counts the items first and then processes each by
 * its number. Dispose clears the mail store variable, releases each company's SDO connection and
 * deletes the whole temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailStore;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Sage.Interop;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// Collecting and sending messages, on fresh copies of the sample mail store and the demo company.
    /// </summary>
    [Collection("MailStore")]
    public class CollectTests : IDisposable
    {
        /// <summary>
        /// One temporary root per test instance holds both the mail store, under "mail", and every
        /// company copy, under "company", so a single delete removes everything.
        /// </summary>
        private readonly string _temp = TempFolder("collecttests");
        private readonly ConfigurationSettings _config;

        public CollectTests()
        {
            UseMailStoreCopy(Path.Combine(_temp, "mail"));
            // Receipts are switched off here so only the collected messages themselves are stored;
            // the receipt tests set their own action.
            _config = Company("demo", "Demo", "demo");
            _config.MailFolderID = "Inbox";
            _config.MoveToFolderID = "Inbox/Processed";
            _config.SendReceiptStatusMsg = ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend;
        }

        public void Dispose()
        {
            // Tests in the MailStore collection run one at a time, and clearing the variable keeps
            // the next one from reaching this test's deleted store.
            Environment.SetEnvironmentVariable(MailSession.RootVariable, null);
            // Each company copied by Company has its connection released before the tree is
            // deleted.
            foreach (string company in Directory.GetDirectories(Path.Combine(_temp, "company")))
            {
                SDOConnectionFactory.DisposeConnection(company);
            }
            Directory.Delete(_temp, true);
        }

        [Fact]
        public void IsFolderTypeTellsAMailFolderFromAnother()
        {
            using (OutlookInterop outlook = new OutlookInterop("Demo", "demo"))
            {
                Assert.True(outlook.IsFolderType("Inbox/Processed", OutlookInterop.OlItemType.olMailItem));
                Assert.False(outlook.IsFolderType("Contacts", OutlookInterop.OlItemType.olMailItem));
            }
        }

        /// <summary>
        /// The sample inbox holds three items, two with attachments. Moving or deleting takes those
        /// two out of the inbox, leaving one; doing nothing leaves all three, and the last column
        /// names the folder where the two attachment-bearing items end up.
        /// </summary>
        [Theory]
        [InlineData(ConfigurationSettings.OnRetrievalAction.MoveToFolder, 1, "Inbox/Processed")]
        [InlineData(ConfigurationSettings.OnRetrievalAction.DeleteFromInbox, 1, "Deleted Items")]
        [InlineData(ConfigurationSettings.OnRetrievalAction.DoNothing, 3, "Inbox")]
        public void CollectingTheSampleInboxStoresTheOrderAndTheInvoiceOnce(ConfigurationSettings.OnRetrievalAction action, int leftInInbox, string folder)
        {
            _config.ActionOnRetrieval = action;
            // Collecting twice checks that a second pass, which with DoNothing sees the same items
            // again, adds no duplicate records.
            Collect(_config);
            Collect(_config);
            List<MessageRecord> inbox = Records(_config, eLocation.Inbox);
            // Only the order and the invoice become records, in that order, both waiting to be
            // matched.
            Assert.Equal(new[] { eMsgTypeID.Order, eMsgTypeID.Invoice }, inbox.Select(r => r.MessageType).ToArray());
            Assert.All(inbox, r => Assert.Equal(eStatus.eMatching, r.Status));
            Assert.All(inbox, r => Assert.True(r.ValidChecksum && r.IsUnRead));
            Assert.Equal("partner@example.org", inbox[0].FromResolved);
            Assert.Equal("Partner Supplies Ltd", inbox[1].CompanyName);
            Assert.Equal(leftInInbox, Mail("Demo", "Inbox").Count);
            Assert.Equal(2, Mail("Demo", folder).Count(i => i.Attachments.Count > 0));
        }

        [Fact]
        public void AFolderImportStoresTheMessageAndMovesTheFile()
        {
            _config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.MoveToFolder;
            new FileIO(_config.ImportFolder).CreateDirectories();
            string order = Path.Combine(_config.ImportFolder, "PO-1001.xml");
            string note = Path.Combine(_config.ImportFolder, "note.xml");
            File.WriteAllText(order, Sample("order"));
            // A file that is not a transaction is left where it is, as the last assertion checks.
            File.WriteAllText(note, "<Note/>");

            FileIO import = new FileIO(_config.ImportFolder);
            // Files are processed by index up to the count read when the list was built.
            for (int i = 0; i < import.InboundFileCount; i++)
            {
                import.ProcessInboundFile(import.ImportFiles[i], _config);
            }
            MessageRecord record = Records(_config, eLocation.Inbox).Single();
            Assert.Equal("Order PO-1001", record.Subject);
            Assert.Equal("partner@example.org", record.FromResolved);
            // With MoveToFolder the order file goes to ImportMoveToFolder.
            Assert.False(File.Exists(order));
            Assert.True(File.Exists(Path.Combine(_config.ImportMoveToFolder, "PO-1001.xml")));
            Assert.True(File.Exists(note));
        }

        [Fact]
        public void AnOutboundDocumentBecomesAPendingOutboxMessageMailedToThePartner()
        {
            // Auto release makes the new outbox message Pending rather than Held, so Send can mail
            // it.
            _config.AutoReleaseOutgoingMessages = true;
            Directory.CreateDirectory(_config.ApplicationDataPath);
            File.Copy(OutboundInvoice, Path.Combine(_config.ApplicationDataPath, "SI-0001.xml"));
            FileIO outbound = new FileIO(_config.ApplicationDataPath);
            outbound.ProcessOutboundFile(outbound.ImportFiles[0], _config);
            // Processing consumes the accounts' outbound file, leaving the folder empty.
            Assert.Empty(Directory.GetFiles(_config.ApplicationDataPath));

            MessageRecord invoice = Records(_config, eLocation.Outbox).Single();
            Assert.Equal(eStatus.Pending, invoice.Status);
            Assert.Equal("partner@example.org", invoice.To);
            Assert.Equal("Partner Supplies Ltd", invoice.CompanyName);
            Assert.True(invoice.Send());
            MailItem mail = Mail("Partner", "Inbox").Single();
            Assert.Equal(_config.MsgSubject, mail.Subject);
            // The attachment the partner received parses back into a transaction whose checksum
            // holds and whose header carries the sender's message ID.
            MsgTransaction sent = new MsgTransaction(Xml(mail.Attachments.Single().Content), _config);
            Assert.True(sent.ValidChecksum);
            Assert.Equal(invoice.MessageID, sent.Header.OriginatorsMessageID);
        }

        /// <summary>
        /// Release is true in every row, so only the action decides the outcome: CreateAndSend puts
        /// two receipts in Sent as Pending, CreateOnly keeps two in the Outbox as Held, and
        /// NeitherCreateNorSend creates none.
        /// </summary>
        [Theory]
        [InlineData(ConfigurationSettings.StatusMsgAction.CreateAndSend, true, 2, eLocation.Sent, eStatus.Pending)]
        [InlineData(ConfigurationSettings.StatusMsgAction.CreateOnly, true, 2, eLocation.Outbox, eStatus.Held)]
        [InlineData(ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend, true, 0, eLocation.Outbox, eStatus.Held)]
        public void AReceiptIsSentHeldOrLeftOutAsTheSettingsSay(ConfigurationSettings.StatusMsgAction action, bool release, int count, eLocation location, eStatus status)
        {
            _config.SendReceiptStatusMsg = action;
            _config.AutomaticallyReleaseMessageReceipts = release;
            Collect(_config);
            // Outbox and Sent are searched together because where a receipt lands depends on the
            // action.
            List<MessageRecord> receipts = Records(_config, eLocation.Outbox).Concat(Records(_config, eLocation.Sent)).ToList();
            Assert.Equal(count, receipts.Count);
            Assert.All(receipts, r => Assert.Equal(location, r.Location));
            Assert.All(receipts, r => Assert.Equal(status, r.Status));
            // With no receipts there is nothing left to read.
            if (count == 0) { return; }
            // The first receipt is parsed from its stored XML to check the status it reports and
            // that it goes back to the partner.
            StatusMessage receipt = new StatusMessage(Xml(receipts[0].HermesXMLDoc), _config);
            Assert.Equal(101, receipt.OriginatorID);
            Assert.Equal(eEventLog.OrderAccepted, receipt.StatusCode);
            Assert.Equal("partner@example.org", receipts[0].To);
        }

        /// <summary>
        /// The demo company adds the order to its accounts and deletes the invoice; collecting as
        /// the partner then yields one response for each, sorted by message type so the order's
        /// comes first.
        /// </summary>
        [Fact]
        public void AddingToTheAccountsAndIgnoringReachThePartnerAsResponses()
        {
            Collect(_config);
            List<MessageRecord> inbox = Records(_config, eLocation.Inbox);
            MatchSampleOrder(inbox[0], _config);
            // AddToAccounts returns the document number the accounts assigned, which the partner's
            // response must carry back.
            int number = inbox[0].AddToAccounts();
            Assert.True(number > 0);
            // Deleting the invoice unprocessed is what reaches the partner as Response_Ignored.
            inbox[1].DeleteFromDatabase();

            // The partner gets its own company copy and mail profile in the same store.
            ConfigurationSettings partner = Company("partner", "Partner", "partner");
            Collect(partner);
            List<MessageRecord> responses = Records(partner, eLocation.Inbox).OrderBy(r => r.MessageType).ToList();
            Assert.Equal(new[] { eMsgTypeID.OrderStatusResponse, eMsgTypeID.InvoiceStatusResponse }, responses.Select(r => r.MessageType).ToArray());
            Assert.Equal(new[] { eStatus.Response_Complete, eStatus.Response_Ignored }, responses.Select(r => r.Status).ToArray());
            StatusMessage added = new StatusMessage(Xml(responses[0].ReceivedXMLDoc), partner);
            Assert.Equal(number.ToString(), added.RemoteOrderInvoiceNumber);
            Assert.Equal(101, added.OriginatorID);
        }

        private ConfigurationSettings Company(string name, string profile, string password)
        {
            // Each company lives under the shared company folder, where Dispose finds it to
            // release its connection.
            string folder = Path.Combine(_temp, "company", name);
            CopyCompanyFile(folder);
            ConfigurationSettings config = new ConfigurationSettings(folder);
            config.MAPIProfile = profile;
            config.MAPIPassword = password;
            config.VATMapping = "ZSEZOLZZOO";
            return config;
        }

        /// <summary>
        /// Collects as frmMain does: counts the items, then processes each by number.
        /// </summary>
        private static void Collect(ConfigurationSettings config)
        {
            // The item count is read through a short-lived interop session that is closed before
            // Mailbox starts; items are then numbered from 1 to that count, which is held in a
            // local and does not change while items are processed.
            int count;
            using (OutlookInterop mail = new OutlookInterop(config.MAPIProfile, config.MAPIPassword))
            {
                count = mail.ItemCount;
            }
            Mailbox mailbox = new Mailbox(config);
            for (int i = 1; i <= count; i++)
            {
                mailbox.ProcessItem(i);
            }
        }
    }
}
