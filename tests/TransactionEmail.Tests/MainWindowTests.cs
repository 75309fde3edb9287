/*
 * Drives the main window the way the program opens it, over copies of the sample company and mail
 * store, pressing its toolbar buttons and menu items and checking both what the window shows and
 * what lands in the message database and the mail store. Each action goes through Drive from the
 * base class, with an optional callback that answers each dialog or message box the action opens,
 * and then Settle, which pumps window messages until the background collection worker is idle.
 * Grid, Subjects and Select read and move the message list, while Records reads a folder straight
 * from the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Transaction_Email;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// The main window's jobs, as the program opens it on copies of the sample company and mail store with valid
    /// settings already stored.
    /// </summary>
    [Collection("MailStore")]
    public class MainWindowTests : FormTestSupport
    {
        /// <summary>
        /// Each Open replaces it, so Dispose only closes the window opened last.
        /// </summary>
        private frmMain _main;

        public MainWindowTests()
        {
            // Stored settings count as complete, so the window starts without asking for options.
            _config.HasConfiguration = true;
            // A 100-character VAT mapping, the length the validation tests accept.
            _config.VATMapping = "ZSEZOLZZOO" + new string('Z', 90);
            // Receipts are off and outgoing messages stay Held, so the start-up collection leaves
            // exactly two inbox records and one held outbox invoice.
            _config.SendReceiptStatusMsg = ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend;
            _config.AutoReleaseOutgoingMessages = false;
        }

        public override void Dispose()
        {
            // Quit may already have closed the window.
            if (_main != null && !_main.IsDisposed)
            {
                // Background work is let finish before the window is closed and disposed, then the
                // base class's own cleanup runs.
                Settle();
                _main.Close();
                _main.Dispose();
            }
            base.Dispose();
        }

        /// <summary>
        /// Opening runs the first collection: the two sample messages reach the inbox and the
        /// accounts' outbound invoice becomes the single outbox record, emptying the application
        /// data folder.
        /// </summary>
        [Fact]
        public void StartShowsTheCompanyAndCollectsTheSampleMailAndTheAccountsOutboundFile()
        {
            Open();
            Assert.Equal("Transaction Email - Demo Trading Ltd", _main.Text);
            Assert.Equal(new[] { "Order PO-1001", "Invoice INV-5001" }, Subjects());
            Assert.Equal(eMsgTypeID.Invoice, Records(eLocation.Outbox).Single().MessageType);
            Assert.Empty(Directory.GetFiles(_config.ApplicationDataPath));
        }

        [Fact]
        public void StartWithoutSettingsShowsTheOptionsUntilTheyAreAccepted()
        {
            // Without stored settings the options dialog opens first; pressing OK must store them
            // and let start-up continue.
            _config.HasConfiguration = false;
            List<Form> shown = new List<Form>();
            Open(dialog =>
            {
                shown.Add(dialog);
                Click(dialog, "btnOK");
            });
            Assert.IsType<frmOptions>(shown.Single());
            Assert.True(_config.HasConfiguration);
            Assert.Equal("Transaction Email - Demo Trading Ltd", _main.Text);
        }

        [Fact]
        public void CollectIncomingImportsTheImportFolder()
        {
            // With only folder import on, start-up collects nothing, so the file written
            // afterwards is the only thing the collect button can find.
            _config.TransmissionIncomingEMailBasic = false;
            _config.TransmissionIncomingFolderBasic = true;
            Open();
            Assert.Empty(Subjects());
            File.WriteAllText(Path.Combine(_config.ImportFolder, "PO-1001.xml"), Sample("order"));
            Click("tsbCollectIncoming");
            Assert.Equal(new[] { "Order PO-1001" }, Subjects());
        }

        [Fact]
        public void CollectOutgoingSendsTheAccountsDocumentToThePartner()
        {
            // With auto release the start-up invoice and the newly copied one are both sent,
            // giving two Sent records and two mails in the partner's inbox.
            _config.AutoReleaseOutgoingMessages = true;
            Open();
            File.Copy(OutboundInvoice, Path.Combine(_config.ApplicationDataPath, "SI-0002.xml"));
            Click("tsbCollectOutgoing");
            Assert.Equal(2, Records(eLocation.Sent).Count);
            Assert.Equal(2, Mail("Partner", "Inbox").Count);
        }

        /// <summary>
        /// The menu and the navigation tree both change the caption and the list; the processed
        /// folder starts empty.
        /// </summary>
        [Fact]
        public void TheGoMenuAndTheTreeShowEachFolder()
        {
            Open();
            Click("outgoingItemsToolStripMenuItem");
            Assert.Equal("Outgoing Items", Field<Label>("lblCaption").Text);
            Assert.Equal(new[] { Records(eLocation.Outbox).Single().Subject }, Subjects());
            TreeView tree = Field<TreeView>("tvNavigation");
            tree.SelectedNode = tree.Nodes["tvnProcessedItems"];
            Assert.Equal("Processed Items", Field<Label>("lblCaption").Text);
            Assert.Empty(Subjects());
        }

        [Fact]
        public void TheViewMenuAndF12SwitchBetweenMessageAndHistory()
        {
            Open();
            Click("historyViewToolStripMenuItem");
            // Row 1 is the invoice, and its history starts with its receipt.
            Select(1);
            Assert.True(Field<Panel>("pnlMessageHistory").Visible);
            DataGridView history = Field<DataGridView>("dgvHistory");
            Assert.Equal("Message received", history.Rows[0].Cells["EventMeaning"].Value);
            // F12 is sent straight to the form's KeyDown handler, switching back to the message
            // details, which show the invoice's subject.
            Handler(_main, "frmMain_KeyDown", new KeyEventArgs(Keys.F12));
            Settle();
            Select(1);
            Assert.True(Field<Panel>("pnlMessagDetails").Visible);
            Assert.Equal("Invoice INV-5001", Field<TextBox>("txtSubject").Text);
        }

        [Fact]
        public void MarkAsReadAndUnreadAreStored()
        {
            Open();
            Select(1);
            // Row 1 starts unread, shown by the icon column.
            Assert.NotNull(Grid.Rows[1].Cells["colIsReadIcon"].Value);
            Click("markAsReadToolStripButton");
            // Each toolbar change is checked in the database, not only in the grid.
            Assert.False(Records(eLocation.Inbox)[1].IsUnRead);
            // Once the message is read, the unread button becomes available.
            Assert.True(Field<ToolStripButton>("markUnreadToolStripButton").Enabled);
            Click("markUnreadToolStripButton");
            Assert.True(Records(eLocation.Inbox)[1].IsUnRead);
        }

        [Fact]
        public void DeleteRemovesTheMessageOnlyWhenConfirmed()
        {
            Open();
            Select(1);
            // Answering No to Ignore's question keeps both messages; answering Yes to Delete
            // removes row 1 from both the database and the grid.
            Click("ignoreToolStripButton", box => Click(box, "No"));
            Assert.Equal(2, Records(eLocation.Inbox).Count);
            Click("deleteToolStripButton", box => Click(box, "Yes"));
            Assert.Equal(new[] { "Order PO-1001" }, Records(eLocation.Inbox).Select(r => r.Subject).ToArray());
            Assert.Equal(new[] { "Order PO-1001" }, Subjects());
        }

        [Fact]
        public void MatchOpensTheSelectedMessage()
        {
            Open();
            Select(1);
            // Match opens frmMapMessage for the selected invoice with its two lines; cancelling
            // leaves the message still waiting to be matched.
            Click("matchToolStripButton", dialog =>
            {
                Assert.IsType<frmMapMessage>(dialog);
                Assert.Equal(2, Find<DataGridView>(dialog, "dgvLines").RowCount);
                Click(dialog, "Cancel");
            });
            Assert.Equal(eStatus.eMatching, Records(eLocation.Inbox)[1].Status);
        }

        [Fact]
        public void AddToAccountsWithWarningsAddsTheOrderWhenConfirmed()
        {
            // Price tolerance is on, and the message box raised while adding has its title
            // recorded and is answered No.
            _config.UsePriceTolerance = true;
            Open();
            ReadyOrder();
            List<string> prompts = new List<string>();
            Click("addToAccountsToolStripButton", box =>
            {
                prompts.Add(box.Text);
                Click(box, "No");
            });
            Assert.Equal(new[] { "Add Order to Accounts" }, prompts);
            // One document for the account PART01 now exists in the accounts, and the order has
            // moved to Ignored as Complete.
            Assert.Equal("PART01", AccountsData.Company.Load(_config.AccountsLocation).Documents.Single().AccountRef);
            Assert.Equal(eStatus.Complete, Records(eLocation.Ignored).Single().Status);
        }

        /// <summary>
        /// Rejecting the selected invoice moves it to Ignored as Rejected, leaves only the order in
        /// the list, and sends an InvoiceStatusResponse to the partner that shows up in the demo
        /// Sent Items.
        /// </summary>
        [Fact]
        public void RejectMovesTheMessageToProcessedAndRepliesToThePartner()
        {
            Open();
            Select(1);
            Click("rejectToolStripButton");
            Assert.Equal(eStatus.Rejected, Records(eLocation.Ignored).Single().Status);
            Assert.Equal(new[] { "Order PO-1001" }, Subjects());
            MessageRecord reply = Records(eLocation.Sent).Single();
            Assert.Equal(eMsgTypeID.InvoiceStatusResponse, reply.MessageType);
            Assert.Equal("partner@example.org", Mail("Demo", "Sent Items").Single().Recipients.Single());
        }

        [Fact]
        public void EnterByHandRecordsTheDocumentNumberAndRepliesToThePartner()
        {
            Open();
            // With no row selected by the test, the order in row 0 is entered by hand; the
            // dialog's only text box takes the document number.
            Click("enterByHandToolStripButton", dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "42";
                Click(dialog, "OK");
            });
            MessageRecord order = Records(eLocation.Ignored).Single();
            Assert.Equal(eStatus.Complete, order.Status);
            // The typed number is stored as the message's L50Reference.
            Assert.Equal(42, new MessageTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath).GetDataByLocation(2)[0].L50Reference);
            Assert.Equal(eMsgTypeID.OrderStatusResponse, Records(eLocation.Sent).Single().MessageType);
        }

        [Fact]
        public void MapTaxRatesPutsBackTheMappedTaxCode()
        {
            Open();
            MessageRecord order = ReadyOrder();
            // Changing the line's tax code from 1 to 9 and refreshing gives Map Tax Rates
            // something to put back.
            order.HermesXMLDoc = order.HermesXMLDoc.Replace("<SageTaxRateCode>1<", "<SageTaxRateCode>9<");
            order.SaveToDatabase();
            Click("tsbRefresh");
            Click("mapTaxToolStripButton");
            MsgTransaction mapped = new MsgTransaction(Xml(Records(eLocation.Inbox)[0].HermesXMLDoc), _config);
            Assert.Equal(1, mapped.Lines.Item(0).LineTax.SageTaxRateCode);
        }

        [Fact]
        public void SendAsksForAMissingAddressAndMailsTheMessage()
        {
            Open();
            MessageRecord invoice = Records(eLocation.Outbox).Single();
            // With the address cleared and the status Pending, Send first asks for an address in
            // frmEditEmailAdrress, and any other dialog is confirmed with Yes.
            invoice.To = string.Empty;
            invoice.Status = eStatus.Pending;
            invoice.SaveToDatabase();
            Click("outgoingItemsToolStripMenuItem");
            Click("sendToolStripButton", dialog =>
            {
                if (dialog is frmEditEmailAdrress)
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = "accounts@example.org";
                    Click(dialog, "OK");
                }
                else
                {
                    Click(dialog, "Yes");
                }
            });
            // The message is reread by ID to see its new location.
            Assert.Equal(eLocation.Sent, new MessageRecord(invoice.MessageID, _config).Location);
            Assert.Equal("accounts@example.org", Mail("Demo", "Sent Items").Single().Recipients.Single());
        }

        [Fact]
        public void HoldAndReleaseSetTheOutgoingStatus()
        {
            Open();
            Click("outgoingItemsToolStripMenuItem");
            // The start-up invoice is Held, so Release and then Hold each change its status.
            Click("releaseMessageToolStripButton");
            Assert.Equal(eStatus.Pending, Records(eLocation.Outbox).Single().Status);
            Click("holdMessageToolStripButton");
            Assert.Equal(eStatus.Held, Records(eLocation.Outbox).Single().Status);
        }

        [Fact]
        public void EditEmailAddressStoresTheAddressAndLogsTheChange()
        {
            Open();
            Click("outgoingItemsToolStripMenuItem");
            Click("editEmailToolStripButton", dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "accounts@example.org";
                Click(dialog, "OK");
            });
            MessageRecord invoice = Records(eLocation.Outbox).Single();
            Assert.Equal("accounts@example.org", invoice.To);
            // The last history row for the invoice records the new address.
            Tmail.MessageHistoryDataTable history = new MessageHistoryTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath).GetDataByMessageId(invoice.MessageID);
            Assert.Equal("To: accounts@example.org", history.Rows.Cast<Tmail.MessageHistoryRow>().Last().ExtraData);
        }

        [Fact]
        public void UpdateAppliesAStatusResponseToTheMessageItAnswers()
        {
            Open();
            MessageRecord invoice = Records(eLocation.Outbox).Single();
            // A status response naming the outbox invoice as its originator is stored as a new
            // message, as if received from the partner.
            StatusMessage status = new StatusMessage(_config);
            status.OriginatorID = invoice.MessageID;
            status.RemoteOrderInvoiceNumber = "77";
            MessageRecord response = new MessageRecord(_config);
            response.MessageType = eMsgTypeID.InvoiceStatusResponse;
            response.Status = eStatus.Response_Complete;
            response.ReceivedXMLDoc = status.ToXMLString();
            response.SaveToDatabase();
            Click("tsbRefresh");
            // The new response is the last row of the refreshed list.
            Select(Subjects().Length - 1);
            Click("UpdateMessageToolStripButton");
            // Update copies the response's status onto the invoice and archives the response.
            Assert.Equal(eStatus.Response_Complete, new MessageRecord(invoice.MessageID, _config).Status);
            Assert.Equal(eLocation.Archived, new MessageRecord(response.MessageID, _config).Location);
        }

        [Fact]
        public void OptionsMatchingAndAboutOpenTheirDialogs()
        {
            Open();
            List<string> seen = new List<string>();
            // Each dialog is logged as its type name, plus its _mapType value when it has that
            // private field, then the texts of its controls, and is then closed.
            Action<Form> close = dialog =>
            {
                FieldInfo mapType = dialog.GetType().GetField("_mapType", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(dialog.GetType().Name + (mapType == null ? string.Empty : mapType.GetValue(dialog).ToString()) + ":" +
                    string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                dialog.Close();
            };
            Click("optionsToolStripMenuItem1", close);
            Click("customerMatchingToolStripMenuItem", close);
            Click("supplierMatchingToolStripMenuItem", close);
            Click("aboutTransactionEmailToolStripMenuItem", close);
            Assert.Equal(new[] { "frmOptions", "frmMaintainMatchingCustomer", "frmMaintainMatchingSupplier", "AboutBox" }, seen.Select(s => s.Split(':')[0]).ToArray());
            // The fourth entry is the About box, whose controls name the company.
            Assert.Contains("Company: Demo Trading Ltd", seen[3]);
            // The import timer is running again once the dialogs are closed.
            Assert.True(Field<System.Windows.Forms.Timer>("tmrImport").Enabled);
        }

        [Fact]
        public void TheStatisticsCountTheMessagesOfEachFolder()
        {
            Open();
            Click("statisticsToolStripMenuItem", dialog =>
            {
                ListView counts = dialog.Controls.OfType<ListView>().Single();
                // Each entry pairs a row's first column with its fourth; the expected counts match
                // the start-up state of two incoming messages and one outgoing.
                Assert.Equal(new[] { "Incoming Items:2", ":1", ":1", "Processed Items:0", "Outgoing Items:1", ":1", "Sent Items:0" },
                    counts.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ":" + i.SubItems[3].Text).ToArray());
                dialog.Close();
            });
        }

        [Fact]
        public void TheApplicationLogOpensInTheDesktopsViewer()
        {
            // A script named xdg-open, put first on PATH, writes the path it is asked to open into
            // a file.
            string bin = Path.Combine(_temp, "bin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + Path.Combine(_temp, "opened") + "\"\n");
            // chmod makes the script runnable; this relies on a Unix shell and chmod being
            // present.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            Open();
            Click("applicationLogToolStripMenuItem");
            // PATH is put back as soon as the click has returned.
            Environment.SetEnvironmentVariable("PATH", path);
            // The viewer runs as its own process, so the test waits up to five seconds for its
            // file.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(_temp, "opened")), 5000));
            Assert.Equal(Errors.LogFilePath, File.ReadAllText(Path.Combine(_temp, "opened")).Trim());
        }

        [Fact]
        public void TheTimerAndANewAccountsFileCollectOutgoingMessages()
        {
            Open();
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>("tmrImport");
            // 5 * 60 * 1000 is five minutes in milliseconds.
            Assert.Equal(5 * 60 * 1000, timer.Interval);
            File.Copy(OutboundInvoice, Path.Combine(_config.ApplicationDataPath, "SI-0002.xml"));
            // Calling the timer's protected OnTick by reflection raises Tick at once instead of
            // waiting five minutes.
            typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
            Settle();
            Assert.Equal(2, Records(eLocation.Outbox).Count);
            File.Copy(OutboundInvoice, Path.Combine(_config.ApplicationDataPath, "SI-0003.xml"));
            // The third file is collected without another tick within ten seconds, with Settle
            // pumping messages on each try.
            Assert.True(SpinWait.SpinUntil(() => { Settle(); return Records(eLocation.Outbox).Count == 3; }, 10000));
        }

        [Fact]
        public void AWorkerAtTheEndOfItsQueueIsIdleBeforeItsCompletionRuns()
        {
            Open();
            // A close request spins the UI thread until the worker is idle, so the completion handler, which runs on
            // that thread, cannot be what marks it idle.
            Handler(_main, "backgroundWorker1_DoWork", new DoWorkEventArgs(null));
            // IsBackgroundThreadActive is private and static, so it is reached by reflection.
            Assert.False((bool)typeof(frmMain).GetMethod("IsBackgroundThreadActive", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
        }

        [Fact]
        public void QuitKeepsTheWindowPositionForTheNextRun()
        {
            Open();
            // The width of 900 is checked in the stored settings after Quit, and the whole
            // rectangle after reopening.
            _main.Bounds = new System.Drawing.Rectangle(30, 40, 900, 600);
            Click("quitToolStripMenuItem");
            // Quit may dispose the window or only hide it.
            Assert.True(_main.IsDisposed || !_main.Visible);
            Assert.Equal(900, _config.WinPosWidth);
            Open();
            Assert.Equal(new System.Drawing.Rectangle(30, 40, 900, 600), _main.Bounds);
        }

        [Fact]
        public void TheAssemblyResolveHandlerHandsBackOnlyALoadedAssemblyOfTheExactName()
        {
            AssemblyName name = typeof(frmMain).Assembly.GetName();
            // The exact full name of the loaded assembly resolves to that assembly.
            Assert.Same(typeof(frmMain).Assembly, Program.CurrentDomain_AssemblyResolve(null, new ResolveEventArgs(name.FullName)));
            name.Version = new Version(9, 9, 9, 9);
            // The same name with another version resolves to null.
            Assert.Null(Program.CurrentDomain_AssemblyResolve(null, new ResolveEventArgs(name.FullName)));
        }

        private DataGridView Grid
        {
            get { return Field<DataGridView>("dgvMessages"); }
        }

        /// <summary>
        /// Opens the main window as Program does and waits for its first collection.
        /// </summary>
        private void Open(Action<Form> answer = null)
        {
            // The window is built from the accounts location, as the program passes it.
            _main = new frmMain(_config.AccountsLocation);
            Drive(() => { _main.Show(); Settle(); }, answer);
        }

        /// <summary>
        /// Presses a toolbar button or menu item of the main window, handing each dialog it opens to answer, and
        /// lets the window finish its background work.
        /// </summary>
        private void Click(string item, Action<Form> answer = null)
        {
            // PerformClick fires the item as a user click would, after which background work is
            // let finish.
            Drive(() => { Field<ToolStripItem>(item).PerformClick(); Settle(); }, answer);
        }

        /// <summary>
        /// Lets the window work until its background collection has finished.
        /// </summary>
        private void Settle()
        {
            BackgroundWorker worker = Field<BackgroundWorker>("bgwImportMessages");
            // The loop always pumps at least once, giving the last action's queued messages a
            // chance to start the worker before IsBusy is read.
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            while (worker.IsBusy);
            // One more pass handles what the worker's completion left queued on the UI thread.
            Application.DoEvents();
        }

        private T Field<T>(string name)
        {
            // Reads a private field of the main window by name through the base class.
            return Field<T>(_main, name);
        }

        private void Select(int row)
        {
            // Setting CurrentCell selects the row; DoEvents lets the window react to the new
            // selection.
            Grid.CurrentCell = Grid.Rows[row].Cells["colSubject"];
            Application.DoEvents();
        }

        private string[] Subjects()
        {
            // The subjects of the list, in display order.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colSubject"].Value).ToArray();
        }

        /// <summary>
        /// The sample order, matched to its customer and products and ready to add to the accounts, shown first.
        /// </summary>
        private MessageRecord ReadyOrder()
        {
            // Row 0 of the inbox is the sample order; after matching, a refresh makes the window
            // show the stored result.
            MessageRecord order = Records(eLocation.Inbox)[0];
            MatchSampleOrder(order, _config);
            Click("tsbRefresh");
            return order;
        }

        private List<MessageRecord> Records(eLocation location)
        {
            return TestData.Records(_config, location);
        }
    }
}
