/*
 * Lists the stored transaction messages of one folder in a grid. A lower pane either renders the
 * selected message's HTML or lists its event history, and per-message actions change the record
 * and then reload the list. Timer ticks, menu and toolbar commands and new *.xml files in the
 * watched folder all go through GetIncoming or GetOutgoing, which queue an ImportAction and start
 * bgwImportMessages only when it is idle. DoWork drains that queue; ImportInboundMessages, and
 * ImportOutboundMessages unless a close is requested, end by calling SendPendingMessages, and
 * RunWorkerCompleted reloads the grid on the UI thread. The queue and both flags are static and
 * lock-guarded, while _items is shared by the grid, the detail text boxes and _currencyManger.
 * frmMain_Load must succeed first, because most handlers read _config without a null check.
 */
namespace Transaction_Email
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using Sage.Data.Tmail;
    using Sage.Data.Tmail.Enums;
    using Sage.Business.Tmail;
    using Sage.Business.SDO;
    using Sage.Interop;
    using Sage.Interop.Win32;


	/// <summary>
	/// This is the main window. It lists messages by folder, shows details or history for the
	/// selected one, and runs collection and sending on a single background worker fed by a static
	/// queue of actions.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
        #region ImportAction
        // global close request lock
        private static bool _closeRequested = false;
        /// <summary>
        /// _closeRequested is read and written only under this lock. Nothing in this class sets the
        /// flag back to false, so once RequestClose has run, any later run of the worker returns
        /// after its first queued item.
        /// </summary>
        private static readonly object _closeRequestedLock = new object();

        // track workder thread state
        private static bool _threadsActive = false;
        /// <summary>
        /// Guards _threadsActive. DoWork sets it on the worker thread, RunWorkerCompleted clears it
        /// on the UI thread, and RequestClose reads it in a tight loop, so all three go through
        /// this lock instead of touching the field directly.
        /// </summary>
        private static readonly object _threadsActiveLock = new object();

        //pending import or export actions
        private enum ImportAction { None, InboundEmail, InboundFolder, OutboundFolder };
        /// <summary>
        /// Static, so one queue is shared by every frmMain instance in the process. GetIncoming
        /// adds InboundEmail and GetOutgoing adds OutboundFolder; DoWork handles InboundFolder the
        /// same way as InboundEmail.
        /// </summary>
        private static readonly List<ImportAction> _pendingActions = new List<ImportAction>();

        //folder names
        private readonly string[] _folderNames = { string.Empty, "Incoming Items", "Processed Items", "Outgoing Items", "Sent Items" };
        #endregion

        #region private variables

        /// <summary>
        /// Set once by the constructor and read only by frmMain_Load, which passes it to
        /// CheckConfig.GetConfiguration to locate the configuration.
        /// </summary>
        readonly string _accountsDataPath = string.Empty;

        /// <summary>
        /// The folder whose messages LoadMessages queries. SetLocation returns early when asked for
        /// this same value, so reselecting the current folder does not reload the grid.
        /// </summary>
        private eLocation _currentLocation = eLocation.Inbox;
        /// <summary>
        /// Null until frmMain_Load loads it. The same instance is handed to dialogs such as
        /// frmOptions and AboutBox, and after each of them closes this form rereads PollForMessages
        /// from it to restore the timer.
        /// </summary>
        private ConfigurationSettings _config;
        /// <summary>
        /// Rebuilt on each LoadMessages call from the configured database path. Its table only
        /// supplies the ids that are then reloaded into _items.
        /// </summary>
        private MessageTableAdapterExtender _messageDA;
        /// <summary>
        /// Rows of the current folder from the last LoadMessages call. Only MsgID is taken from
        /// each row; the grid binds to _items, not to this table.
        /// </summary>
        private Sage.Data.Tmail.Tmail.MessageDataTable _messageDT;
        /// <summary>
        /// Recreated by every LoadMessageHistory call, together with _historyDT, which becomes
        /// dgvHistory's data source.
        /// </summary>
        private MessageHistoryTableAdapterExtender _historyDA;
        private Sage.Data.Tmail.Tmail.MessageHistoryDataTable _historyDT;
        /// <summary>
        /// Chooses whether dgvMessages_SelectionChanged loads the HTML view or the history table.
        /// It starts as Message to match the designer, where the history panel is hidden and the
        /// standard-view link is bold.
        /// </summary>
        private eMsgView _currentMessageView = eMsgView.Message;
        /// <summary>
        /// Form-level mail connection opened in frmMain_Load. It is used only for the IsConnected
        /// check in GetIncoming and is disposed in frmMain_FormClosing; the worker opens its own
        /// connections.
        /// </summary>
        private OutlookInterop _outlook;

        /// <summary>
        /// Null until LoadMessages first runs. Then it is the binding manager for _items, and its
        /// Position is the row every action works on. Action handlers check it for null or a
        /// position of -1 before casting Current to MessageRecord.
        /// </summary>
        private System.Windows.Forms.CurrencyManager _currencyManger;

        /// <summary>
        /// This list instance is kept for the life of the form. LoadMessages and
        /// DeleteCurrentMessage clear and refill it, and never replace it, because the text box
        /// bindings made once in BindData and the currency manager both hold this exact instance.
        /// </summary>
        readonly ArrayList _items = new ArrayList();

        #endregion

        #region windows constructor
        /// <summary>
        /// Only builds the controls and stores the path. Configuration, the mail connection and
        /// data binding are all left to frmMain_Load, so nothing here depends on settings.
        /// </summary>
        public frmMain(string AccountsDataPath)
        {

            InitializeComponent();
            // Lets the UI thread handle any window messages queued while the controls were
            // created, before the constructor returns.
            Application.DoEvents();
            _accountsDataPath = AccountsDataPath;
        }
        #endregion

        #region pending actions access methods (thread safe)

        /// <summary>
        /// This adds a pending action to the collection of pending actions.
        /// This method is thread-safe.
        /// </summary>
        /// <param name="ActionToAdd"></param>
        private static void AddPendingAction(ImportAction ActionToAdd)
        {
            // The list itself is the lock. The UI thread adds entries while the worker removes
            // them, so every access must go through this lock or GetNextPendingAction.
            lock (_pendingActions)
            {
                // Actions are appended without any duplicate check. Two quick requests for the
                // same collection therefore queue two entries, and the worker runs that import
                // twice.
                _pendingActions.Add(ActionToAdd);
            }
        }

        /// <summary>
        /// This looks for an existing pending action and removes it from the collection of pending actions.
        /// If no action is available then ImportAction.None is returned.
        /// This method is thread-safe.
        /// </summary>
        /// <returns></returns>
        private static ImportAction GetNextPendingAction()
        {
            ImportAction QueuedItem;
            // The queue is first-in, first-out and may hold duplicates. Each entry is run once by
            // the worker. ImportAction.None is never stored; it only signals an empty queue, and
            // that ends the worker's loop.
            lock (_pendingActions)
            {
                if (_pendingActions.Count > 0)
                {
                    // Reading the head and removing it happen inside one lock. The worker
                    // therefore never takes an entry that the UI thread is halfway through adding,
                    // and two readers cannot take the same entry.
                    QueuedItem = _pendingActions[0];
                    _pendingActions.RemoveAt(0);
                }
                else
                {
                    QueuedItem = ImportAction.None;
                }
            }
            // Returned after the lock is released, so the worker runs the import without holding
            // the queue, and the UI thread can keep adding while it runs.
            return QueuedItem;
        }
        #endregion

        #region global background thread access methods

        /// <summary>
        /// This requests that any further actions are not processed and closes all idle threads.
        /// </summary>
        private static void RequestClose()
        {
            // Closing is a two-step handshake. This sets the flag that the worker polls between
            // items, then spins the calling thread until the worker clears its active flag. The
            // form therefore stays blocked for at most the item currently being processed.
            lock (_closeRequestedLock)
            {
                // Set under the lock so that IsCloseRequested on the worker thread sees the new
                // value at its next check.
                _closeRequested = true;
            }
            // wait for active thread to complete
// ReSharper disable once EmptyEmbeddedStatement
            while (IsBackgroundThreadActive()) ;
        }


        /// <summary>
        /// This checks if an immediate close action has been requested.
        /// If this is the case then any unfinished background tasks should be stopped and the thread should be releases. 
        /// This method is thread-safe.
        /// </summary>
        /// <returns></returns>
        private static bool IsCloseRequested()
        {
            // Any failure while reading the flag counts as "not requested", so the worker carries
            // on.
            try
            {
                // Copied to a local inside the lock so that the value can be returned after the
                // lock is released.
                bool IsCloseRequested = false;
                lock (_closeRequestedLock)
                {
                    IsCloseRequested = _closeRequested;
                }

                return IsCloseRequested;

            }
            catch (Exception ex)
            {
                Errors.WriteLog(ex.Message, Errors.eTraceLevel.IError);
                return false;
            }
        }


        /// <summary>
        /// This checks if any actions are active or if the background thread is idle.
        /// This method is thread-safe.
        /// </summary>
        /// <returns></returns>
        private static bool IsBackgroundThreadActive()
        {
            // Read under the same lock that BackgroundThreadActive writes with, so the loop in
            // RequestClose sees the worker's final false.
            bool threadIsActive;
            lock (_threadsActiveLock)
            {
                threadIsActive = _threadsActive;
            }
            return threadIsActive;
        }

        /// <summary>
        /// This sets the busy flag for the background thread. The thread cannot be shut down whilst this flag is set.
        /// This method is thread-safe.
        /// </summary>
        /// <param name="IsActive"></param>
        private static void BackgroundThreadActive(bool IsActive)
        {
            // Called with true at the start of DoWork, with false on its early return and in its
            // finally block, and with false again from RunWorkerCompleted. Setting false more than
            // once has no further effect.
            lock (_threadsActiveLock)
            {
                _threadsActive = IsActive;
            }
        }
        #endregion


        /// <summary>
        /// This performs an XML file collect operation from either an mail account or a local folder.
        /// </summary>
        private void GetIncoming(object sender, System.EventArgs e)
        {
            //If config says that a message is in tranist then it is probable that the application has exited
            //with an outlook error (e.g. out of memory)

            if (_config.GettingMessages && !bgwImportMessages.IsBusy)
            {
                // Reaching here means GettingMessages is still set with no import running, so an
                // earlier import never reached its reset. This run is skipped, and the flag is
                // cleared so the next attempt proceeds.
                MessageBox.Show("The last time messages were collected an error occurred. " +
                    System.Environment.NewLine + "Please check your Outlook Settings in Configuration before " +
                    System.Environment.NewLine + "performing a collect messages operation.");
                _config.GettingMessages = false;
                return;
            }

            // Only an existing connection that reports itself disconnected stops an email
            // collection here.
            if (_config.TransmissionIncomingEMailBasic && (_outlook != null) && (_outlook.IsConnected == false))
            {
                //warn user that we are working offline
                MessageBox.Show(Transaction_Email.Properties.Resources.OutlookOfflineMessage, Transaction_Email.Properties.Resources.OutlookOffline, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning here queues nothing, so the status label and progress bar stay as they
                // were.
                return;
            }

            // Both inbound sources share one queued action, and ImportInboundMessages checks each
            // setting.
            if (_config.TransmissionIncomingEMailBasic || _config.TransmissionIncomingFolderBasic)
            {
                //reset progress display ready for background action
                this.ToolStripStatusLabel1.Text = Transaction_Email.Properties.Resources.ImportingMessages;
                // The bar is updated by backgroundWorker1_ProgressChanged while the worker runs,
                // and hidden again by RunWorkerCompleted.
                this.toolStripProgress.Visible = true;

                // add the action to the list of tasks
                AddPendingAction(ImportAction.InboundEmail);

                //this will execute the background method if needed
                if (!bgwImportMessages.IsBusy)
                    bgwImportMessages.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Selection changes load the lower panel for the selected message and refresh the
        /// available actions.
        /// </summary>
        private void dgvMessages_SelectionChanged(object sender, EventArgs e)
        {
            // Assigned only inside the try; a failed lookup returns before the value is read.
            int MessageId;
            try
            {
                // CurrentCell is null when the grid has no rows, and the resulting exception is
                // the case the catch below handles.
                System.Windows.Forms.DataGridViewRow Row = dgvMessages.Rows[dgvMessages.CurrentCell.RowIndex];
                // MsgID is the hidden column bound to the record's MessageId. Its value is
                // converted through its text form, so a non-numeric value also ends in the catch.
                MessageId = int.Parse(Row.Cells["MsgID"].Value.ToString());
            }
            catch
            {
                //grid may be empty
                Errors.WriteLog("Error in dgvMessages_SelectionChanged: Unable to determine messageId.", Errors.eTraceLevel.IError);
                return;
            }

            // Only the visible pane is refreshed. The other pane is filled when SetView switches
            // to it, because LoadMessages then rebinds the grid and raises this handler again.
            switch (_currentMessageView)
            {
                case eMsgView.Message:
                    LoadMessageDetails(MessageId);
                    break;
                case eMsgView.History:
                    LoadMessageHistory(MessageId);
                    break;
                default:
                    Errors.WriteLog("Invalid view type in dgvMessages_SelectionChanged: " + _currentMessageView, Errors.eTraceLevel.IError);
                    break;
            }

            if ((_currencyManger != null) && (_currencyManger.Position != -1))
            {
                // Options follow the bound record rather than MessageId, because the grid and
                // _currencyManger share one position over _items.
                this.SetAvailableOptions((MessageRecord)_currencyManger.Current);
            }

        }

        private void LoadMessageDetails(int MessageId)
        {
            // The id is used for this log line and, in the fallback below, to load the record.
            // When a binding exists, the bound current record is shown instead.
            Errors.WriteLog("Attempting to load details for message " + MessageId, Errors.eTraceLevel.InformationDetailed);

            try
            {
                MessageRecord Message;
                // The bound record is used when a binding exists. Otherwise the record is loaded
                // from the database by id.
                if (_currencyManger != null)
                {
                    // ensure we are not outside data set row collection depth
                    if (this._currencyManger.Position > _currencyManger.Count - 1)
                    {
                        // For example, with 3 items and a position of 5, the position becomes 2,
                        // the last row.
                        _currencyManger.Position = _currencyManger.Count - 1;
                    }

                    // this will be the case if the grid has no rows
                    if ((this._currencyManger.Position == -1))
                    {
                        return;
                    }

                    // Current is cast to MessageRecord, which holds because LoadMessages fills
                    // _items only with MessageRecord objects.
                    Message = (MessageRecord)_currencyManger.Current;
                }
                else
                {
                    // Reached only before LoadMessages has created the currency manager; the
                    // record is then read from the database by id.
                    Message = new MessageRecord(MessageId, _config);
                }

                // The browser is cleared first so an earlier message does not stay on screen if
                // the next navigation fails.
                webCurrentMessage.Navigate("about:blank");
                if (File.Exists(Message.HTMLPath) || Message.HTMLPath.StartsWith("res://"))
                {
                    webCurrentMessage.Navigate(Message.HTMLPath);
                }
                else
                {
                    webCurrentMessage.Navigate(TmailRes.ResourceAcessor.GetResourcePath(TmailRes.ResourceAcessor.eResourceType.EmptyMessagePage));
                }
            }
            catch (Exception ex)
            {
                //something odd is going on, just display a blank message
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorLoadingMessageDetail);
                // The error is both shown and logged, and the empty-message page replaces whatever
                // the browser was showing.
                Errors.WriteLog(Transaction_Email.Properties.Resources.ErrorLoadingMessageDetail + ": " + ex.Message, Errors.eTraceLevel.IError);
                webCurrentMessage.Navigate(TmailRes.ResourceAcessor.GetResourcePath(TmailRes.ResourceAcessor.eResourceType.EmptyMessagePage));
            }
        }

        /// <summary>
        /// Every action appears three times: once in the Actions menu, once in the grid context
        /// menu, and once on the toolbar. Menu entries are hidden and toolbar buttons are disabled.
        /// Any new action must be added here and in DisableAllOptions.
        /// </summary>
        private void SetAvailableOptions(MessageRecord Message)
        {
            // A null record, as when nothing is selected, takes the same path as an empty grid.
            if (Message == null)
            {
                this.DisableAllOptions();
                return;
            }
            //the visibility of buttons in the context menu
            this.printMessageToolStripMenuItem.Visible = Message.CanPrint;
            this.deleteMessageToolStripMenuItem.Visible = Message.CanDelete;
            this.updateMessageToolStripMenuItem.Visible = Message.CanUpdate;
            this.matchMessageToolStripMenuItem.Visible = Message.CanMap;
            this.addToAccountsToolStripMenuItem.Visible = Message.CanAddToAccounts;
            this.rejectMessageToolStripMenuItem.Visible = Message.CanReject;
            this.enterByHandToolStripMenuItem.Visible = Message.CanEnterByHand;
            this.mapTaxRatesToolStripMenuItem.Visible = Message.CanMapTaxRates;
            this.sendMessageToolStripMenuItem.Visible = Message.CanSend;
            this.holdMessageToolStripMenuItem.Visible = Message.CanHold;
            this.releaseMessageToolStripMenuItem.Visible = Message.CanRelease;
            this.editEmailAddressToolStripMenuItem.Visible = Message.CanEditAddress;
            // In InitializeComponent the Ignore entries and the Ignore toolbar button are wired to
            // DeleteCurrentMessage, so CanIgnore governs another route into deletion.
            this.ignoreMessageToolStripMenuItem1.Visible = Message.CanIgnore;
            // Exactly one of the read and unread entries is shown at a time, chosen by the
            // record's IsUnRead value.
            this.markAsReadToolStripMenuItem.Visible = Message.IsUnRead;
            this.markAsUnreadToolStripMenuItem.Visible = (!Message.IsUnRead);

            //the visibility of buttons in the med menu
            this.printMessageToolStripMenuItem1.Visible = Message.CanPrint;
            // Each flag sets the same action here as in the group above, so both menus offer the
            // same choices for a given record.
            this.deleteMessageToolStripMenuItem1.Visible = Message.CanDelete;
            this.updateMessageToolStripMenuItem1.Visible = Message.CanUpdate;
            this.matchMessageToolStripMenuItem1.Visible = Message.CanMap;
            this.addToAccountsToolStripMenuItem2.Visible = Message.CanAddToAccounts;
            this.rejectMessageToolStripMenuItem2.Visible = Message.CanReject;
            this.enterByHAndToolStripMenuItem1.Visible = Message.CanEnterByHand;
            this.mapTaxRatesToolStripMenuItem1.Visible = Message.CanMapTaxRates;
            this.sendMessageToolStripMenuItem1.Visible = Message.CanSend;
            this.holdMessageToolStripMenuItem1.Visible = Message.CanHold;
            this.releaseMessageToolStripMenuItem1.Visible = Message.CanRelease;
            this.editEmailAddressToolStripMenuItem1.Visible = Message.CanEditAddress;
            this.ignoreMessageToolStripMenuItem2.Visible = Message.CanIgnore;
            this.markAsReadToolStripMenuItem1.Visible = Message.IsUnRead;
            this.markAsUnreadToolStripMenuItem1.Visible = (!Message.IsUnRead);

            //now the buttons in the toolbar
            this.markAsReadToolStripButton.Enabled = Message.IsUnRead;
            this.markUnreadToolStripButton.Enabled = (!Message.IsUnRead);
            this.deleteToolStripButton.Enabled = Message.CanDelete;
            this.UpdateMessageToolStripButton.Enabled = Message.CanUpdate;
            this.matchToolStripButton.Enabled = Message.CanMap;
            this.addToAccountsToolStripButton.Enabled = Message.CanAddToAccounts;
            this.rejectToolStripButton.Enabled = Message.CanReject;
            this.enterByHandToolStripButton.Enabled = Message.CanEnterByHand;
            this.mapTaxToolStripButton.Enabled = Message.CanMapTaxRates;
            this.sendToolStripButton.Enabled = Message.CanSend;
            this.holdMessageToolStripButton.Enabled = Message.CanHold;
            this.releaseMessageToolStripButton.Enabled = Message.CanRelease;
            this.editEmailToolStripButton.Enabled = Message.CanEditAddress;
            this.ignoreToolStripButton.Enabled = Message.CanIgnore;
        }




        /// <summary>
        /// Only logs navigations; it changes neither the view nor the available options.
        /// </summary>
        private void webCurrentMessage_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            //inform the system that we are loading a message.
            if (e.Url == null)
            {
                // A null Url is logged as a warning and nothing else happens.
                Errors.WriteLog(Transaction_Email.Properties.Resources.NavigateToUnknown, Errors.eTraceLevel.IWarning);
                return;
            }

            Errors.WriteLog("Browser navigated to: " + e.Url, Errors.eTraceLevel.InformationDetailed);
        }

        /// <summary>
        /// This method creates the table adapter that provides data access to the message history table.
        /// This reads the relevent history data and presents it ready for data binding.
        /// </summary>
        /// <param name="MessageId"></param>
        private void LoadMessageHistory(int MessageId)
        {
            // The id is written to the detailed trace before the query, so a failing load can be
            // matched to its message.
            Errors.WriteLog("Attempting to load history details for message " + MessageId, Errors.eTraceLevel.InformationDetailed);

            try
            {
                // A new adapter is created for each call from the configured database path.
                _historyDA = new MessageHistoryTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath);
                // Only history rows for this one message are fetched. While the history view
                // shows, the table is fetched again on every selection change.
                _historyDT = _historyDA.GetDataByMessageId(MessageId);
                // With column generation off, only the four designer columns appear: HistoryDate
                // and HistoryTime, which both show DateAndTime and are split by
                // dgvHistory_CellFormatting, then EventMeaning and ExtraData.
                dgvHistory.AutoGenerateColumns = false;
                dgvHistory.DataSource = _historyDT;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps whatever table it was bound to before, so an earlier
                // message's history can stay on screen.
                Errors.WriteLog((Transaction_Email.Properties.Resources.ErrorLoadingHistory) + ex.Message, Errors.eTraceLevel.IError);
            }
        }





        /// <summary>
        /// This method is triggered as the main form loads.
        /// It prepares the application for use by prompting the user for the location of critical files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Every step up to the file watcher is inside this try. Each failure, including a
            // cancelled dialog, becomes an exception, so one catch handles every aborted start.
            try
            {
                //get basic settings();
                _config = Sage.Business.Tmail.CheckConfig.GetConfiguration(_accountsDataPath);

                // There is no return here. With no configuration, the code below throws, and the
                // catch block ends startup.
                if (_config == null)
                {
                    // The text is built from a resource string, the product name and a fixed
                    // sentence.
                    MessageBox.Show(Transaction_Email.Properties.Resources.ErrorStartingApplication + Application.ProductName +
                        "  can only be run from within Sage Accounts.", Transaction_Email.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                Sage.Business.Tmail.CheckConfig.CheckConfigResults Cr;

                // ValidateConfig returns a result object; its IsAllValid decides, together with
                // HasConfiguration, whether the options loop below runs.
                Cr = Sage.Business.Tmail.CheckConfig.ValidateConfig(_config);


                // Repeat until a configuration exists and every check passes. Defaults are written
                // to the INI file before each options dialog, and cancelling the dialog throws,
                // which aborts startup.
                while ((_config.HasConfiguration == false) || (Cr.IsAllValid == false))
                {
                    // Defaults are written before each prompt, so the options dialog opens with
                    // values filled in even on a first run.
                    Sage.Business.Tmail.CheckConfig.SetDefaults(_config.INIFilePath);

                    //config is missing, prompt for certain bits
                    //must have locations and prefs
                    //using a dialog means that the user cannot carry on - upon canceling we should close
                    frmOptions locateFiles = new frmOptions(_config);
                    // Any result other than Cancel leads to revalidation, and the loop keeps
                    // prompting until validation passes.
                    if (locateFiles.ShowDialog() == DialogResult.Cancel)
                    {
                        throw new Exception(Transaction_Email.Properties.Resources.ConfigurationCancelled);
                    }
                    //now we have a config, run it through the validator again as we've hopefully fixed what was wrong
                    Cr = Sage.Business.Tmail.CheckConfig.ValidateConfig(_config);
                }


                // The initialisation dialog receives the validated configuration.
                frmInitialise frmInitialise = new frmInitialise(_config);
                // The initialisation dialog must be accepted. Cancel aborts startup through the
                // catch below.
                if (frmInitialise.ShowDialog() == DialogResult.Cancel)
                {
                    throw new Exception(Transaction_Email.Properties.Resources.InitialisationFailed);
                }


                if (_config == null)
                {
                    throw new Exception(Transaction_Email.Properties.Resources.RetrieveConfigFailed);
                }


                //Proceed with Loading Form
                SDOSetup Setup = SDOSetupFactory.GetInstance(_config.AccountsLocation);
                // The window title is the MainAppTitle resource with the accounts company name
                // filled in.
                this.Text = string.Format(Properties.Resources.MainAppTitle, Setup.CompanyName);

                // The poll delay is stored in minutes; for example, 5 gives 5 * 60 * 1000 = 300000
                // ms. The timer rejects an interval below 1, so a delay of 0 ends startup through
                // the catch. Delays above 35791 minutes overflow int.
                tmrImport.Interval = _config.InboxPollDelay * 60 * 1000;
                // Polling is switched on only when configured. The first collection still runs
                // once at the end of this method either way, because tmrImport_Tick is called
                // directly.
                tmrImport.Enabled = _config.PollForMessages;
                //Set the location of the help file.
                this.helpProvider1.HelpNamespace = _config.HelpFilePath;

                //Ensure that Inbox and Outbox folders exist
                Sage.Business.Tmail.FileIO FIO = new FileIO(_config.ImportFolder);
                // The import folders are created before any collection can run, including the one
                // started at the end of this method.
                FIO.CreateDirectories();

                // This nested try lets a mail connection failure be turned into offline working,
                // while every other startup error goes to the outer catch.
                try
                {
                    // If the user chooses to continue offline, _outlook stays null. GetIncoming
                    // only reports "offline" for a connection that exists but is not connected, so
                    // a null _outlook is not treated as offline there.
                    _outlook = new OutlookInterop(_config.MAPIProfile, _config.MAPIPassword);
                }
                catch (Exception ex)
                {
                    //Error connecting to outlook, ask to go ahead in offline mode
                    if (MessageBox.Show("There was problem connecting to Microsoft Outlook: " + ex.Message +
                        "\n\n" +
                        "Do you want to continue working off-line?",
                        "Outlook Connection Failed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // close requested
                        throw new Exception("Failed to connect to Outlook. Application startup aborted by user.");
                    };
                }

                //Wire up file watcher on OutboundXML folder

                fswOutboundFiles.Path = _config.ApplicationDataPath;
                // The watcher is started only once the data path is known from configuration.
                fswOutboundFiles.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                // Any startup failure is logged, the log is offered, and the application exits.
                // The return skips the binding and first collection below.
                Errors.WriteLog("Error in frmMain constructor: " + ex.Message, Errors.eTraceLevel.IError);
                // The InitialisationFailed resource is used as a format string with the product
                // name. Yes opens the application log before the form closes.
                if (MessageBox.Show(string.Format(Transaction_Email.Properties.Resources.InitialisationFailed, Application.ProductName), Transaction_Email.Properties.Resources.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    Errors.ViewLog();
                }

                // Both Close and Application.Exit are called, so the application ends even though
                // Load has not returned yet.
                this.Close();
                Application.Exit();
                return;
            }

            //if we have a valid config then set up the forem
            if (_config != null)
            {
                // Runs only after a successful start. It restores the saved layout, binds the grid
                // once through BindData, then starts a first collection.
                this.RestoreWindowSettings();
                this.BindData();
                this.dgvMessages.Refresh();
                // Runs the first collection at once instead of waiting a full poll interval.
                this.tmrImport_Tick(sender, e);
            }

        }


        private void RestoreWindowSettings()
        {
            // The values come from _config, where SaveWindowsSettings stored them when the form
            // last closed.
            Errors.WriteLog("Restoring window settings.", Errors.eTraceLevel.InformationDetailed);
            //Restore last used form size and position from ini file.
            if (_config == null)
            {
                return;
            }
            try
            {
                // A zero split or width means no layout has been saved yet, so the designer layout
                // is kept.
                if ((_config.WinPosHorizontalSplit > 0) && (_config.WinPosWidth > 0))
                {
                    // Only the primary monitor's size is used. A left edge beyond its width is
                    // moved to 0 on the line below, and a top beyond its height likewise.
                    var screenSize = SystemInformation.PrimaryMonitorSize;
                    //ensure that the Location is somewhere within the Primary Monitor
                    if (_config.WinPosLeft > screenSize.Width) { _config.WinPosLeft = 0; }
                    // Same rule for the top edge: a top beyond the primary monitor's height
                    // becomes 0.
                    if (_config.WinPosTop > screenSize.Height) { _config.WinPosTop = 0; }
                    // The stored values are long and are cast to int for Point and Size.
                    this.Location = new Point((int)_config.WinPosLeft, (int)_config.WinPosTop);
                    // and resize if would hang off right or bottom of screen
                    if ((_config.WinPosLeft + _config.WinPosWidth) > screenSize.Width) { _config.WinPosWidth = screenSize.Width - _config.WinPosLeft; }
                    // For example, a top of 100 and a height of 900 on a screen 768 high gives a
                    // height of 768 - 100 = 668. The width is clamped in the same way on the line
                    // above.
                    if ((_config.WinPosTop + _config.WinPosHeight) > screenSize.Height) { _config.WinPosHeight = screenSize.Height - _config.WinPosTop; }
                    // Size is applied after Location, so the clamped width and height fit from the
                    // chosen top-left corner.
                    this.Size = new Size((int)_config.WinPosWidth, (int)_config.WinPosHeight);
                    // A horizontal split taller than the panel is reset to half the panel height.
                    if (_config.WinPosHorizontalSplit > splitDetails.Height) { _config.WinPosHorizontalSplit = splitDetails.Height / 2; }
                    // For example, a saved split of 500 with a panel 434 high becomes 217.
                    splitDetails.SplitterDistance = (int)_config.WinPosHorizontalSplit;
                    // A value below Panel1MinSize is reset too, since SplitterDistance throws for
                    // distances outside the panel's limits.
                    if ((_config.WinPosVerticalSplit > splitMain.Width) || (_config.WinPosVerticalSplit < splitMain.Panel1MinSize))
                    {
                        // A vertical split outside the panel range is reset to 20% of the width.
                        // For example, a width of 959 gives 191.
                        _config.WinPosVerticalSplit = (long)(splitMain.Width * 0.2);
                    }
                    splitMain.SplitterDistance = (int)_config.WinPosVerticalSplit;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a splitter distance still out of range, is only logged; the
                // form keeps whatever layout had been applied up to that point.
                Errors.WriteLog("Unable to correctly restore window position settings: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }


        /// <summary>
        /// This is called while the form closes. Position, size and both splitter distances are
        /// written to the configuration for RestoreWindowSettings.
        /// </summary>
        private void SaveWindowsSettings()
        {
            // Nothing is saved when startup failed before _config was loaded.
            if (_config == null)
            {
                return;
            }

            //Save the start up position of the form / splitter.
            // A minimised window's bounds are those of its icon, so the bounds it is restored to are kept instead.
            Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
            // Bounds are in screen coordinates. All six values go into _config, and
            // RestoreWindowSettings reads them at the next start.
            _config.WinPosLeft = bounds.Left;
            _config.WinPosTop = bounds.Top;
            _config.WinPosWidth = bounds.Width;
            _config.WinPosHeight = bounds.Height;
            _config.WinPosHorizontalSplit = this.splitDetails.SplitterDistance;
            _config.WinPosVerticalSplit = this.splitMain.SplitterDistance;

            Errors.WriteLog("Saved windows settings. Left: " + this.Left +
                ". Top: " + this.Top +
                ". Width: " + this.Width +
                ". Height: " + this.Height +
                ". Splitter : " + this.splitDetails.SplitterDistance, Errors.eTraceLevel.InformationDetailed);

        }

        /// <summary>
        /// This reloads the message data. It will rebind the data to the controls.
        /// It MUST recreate the datasource otherwise you will get an exception that
        /// the query has changed and the datasource must be renewed.
        /// </summary>
        private void LoadMessages()
        {

            // The grid is unbound first because the rebuilt list does not raise change
            // notifications. It is rebound below once the list is filled.
            dgvMessages.DataSource = null;
            // Load list of messages into 
            try
            {
                // The browser shows the empty page until a selection change loads a message again.
                webCurrentMessage.Navigate(TmailRes.ResourceAcessor.GetResourcePath(TmailRes.ResourceAcessor.eResourceType.EmptyPage));

                // A new adapter is built on each call from the connection string prefix plus the
                // database path.
                _messageDA = new Sage.Data.Tmail.MessageTableAdapterExtender(Sage.Data.Tmail.TmailConstants.ConnectionStringNoDb +
                    _config.DatabasePath);
                // Only messages stored under the location currently shown are loaded.
                _messageDT = _messageDA.GetDataWithExtraDetailsByLocation(((int)_currentLocation));


                //populate the list of MessageRecord objects
                // The list is refilled without notice, so the currency manager it shares with the text boxes first
                // moves to its first item: a position past the new end would break binding the grid again.
                if (_items.Count > 0) { ((CurrencyManager)this.BindingContext[_items]).Position = 0; }
                _items.Clear();
                foreach (Sage.Data.Tmail.Tmail.MessageRow messageRow in _messageDT.Rows)
                {
                    // Each row is reloaded as a full MessageRecord by its id, which means one
                    // record load per row.
                    _items.Add(new MessageRecord(messageRow.MsgID, _config));
                }

                //finally sort by Message Date
                _items.Sort();


                //configure the data grid to show the list of MessageRecords
                dgvMessages.DataSource = _items;
                dgvMessages.Refresh();

            }
            catch (Exception ex)
            {
                // A failure leaves the grid unbound and _items possibly part-filled, and is only
                // logged.
                Errors.WriteLog("Error in frmMain.LoadMessages. Left:" + ex.Message, Errors.eTraceLevel.IError);
            }

            // The row count is read after the rebind. If loading failed, the grid is still
            // unbound, so this shows 0 items.
            lblSubCaption.Text = dgvMessages.RowCount + " items";
            // Taken from the binding context for the same _items instance, so it also drives the
            // text boxes bound in BindData. Its position is -1 when the list is empty.
            _currencyManger = (CurrencyManager)this.BindingContext[_items];
            // Refresh makes the grid and the bound text boxes read the refilled list again, which
            // raises no change events of its own.
            _currencyManger.Refresh();
            // The refresh rebuilds the grid's rows without raising DataBindingComplete under Mono, so the read
            // icons are filled in again.
            this.dgvMessages_DataBindingComplete(this.dgvMessages, null);
            // With items, the actions follow the current record; with none, every action is
            // switched off.
            if (_currencyManger.Count > 0)
                this.SetAvailableOptions((MessageRecord)_currencyManger.Current);
            else
                DisableAllOptions();
        }


        /// <summary>
        /// This must run only once. Adding a second binding to the same control property throws, so
        /// later reloads go through LoadMessages.
        /// </summary>
        private void BindData()
        {
            // Turned off before the first bind, so only the designer columns appear, each tied to
            // a MessageRecord property by DataPropertyName.
            dgvMessages.AutoGenerateColumns = false;

            //now load the data
            LoadMessages();
            //populate the general info with the data for the first message present.
            try
            {
                //bind the messages column controsl to the list of MessageRecords
                txtFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", _items, "From"));
                txtSubject.DataBindings.Add(new System.Windows.Forms.Binding("Text", _items, "Subject"));
                //For dates we need to make sure the format implements the local culture
                txtReceived.DataBindings.Add(new Binding("Text", _items, "MessageDate"));
                // Formats the received date using the current culture's short date and time.
                txtReceived.DataBindings[0].Format += new ConvertEventHandler(txtReceived_Format);
                // Each text box shows the property of whichever record the shared currency manager
                // is on, so moving the grid selection updates them with no extra code.
                txtStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", _items, "StatusDescription"));

                //this df doesn't like binding to collections 
                txtSageCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", dgvMessages.DataSource, "AccountRef"));
                // dgvMessages.DataSource is _items by now, set by LoadMessages above, so these
                // bindings resolve to the same list and position as the others.
                txtProducts.DataBindings.Add(new System.Windows.Forms.Binding("Text", dgvMessages.DataSource, "ProductMapStatus"));

                // make visible if IS tampered (i.e. is NOT Valid)
                pnlWarning.DataBindings.Add(new System.Windows.Forms.Binding("Visible", dgvMessages.DataSource, "InvertValidChecksum"));

                // Taken again after the bindings exist; it is the same manager LoadMessages
                // stored.
                _currencyManger = (CurrencyManager)this.BindingContext[_items];
                // With an empty list, Current throws because the position is -1. The catch logs
                // it, and the bindings added above stay in place.
                this.SetAvailableOptions((MessageRecord)_currencyManger.Current);
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.BindData: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void txtReceived_Format(object sender, ConvertEventArgs e)
        {
            try
            {
                // Read on every format call, so the display follows the culture current at that
                // moment.
                DateTimeFormatInfo formatInfo = CultureInfo.CurrentCulture.DateTimeFormat;

                // The bound value is reparsed from its text form, then shown as the short date and
                // time patterns joined by a space, for example "dd/MM/yyyy HH:mm". If the value
                // cannot be parsed, it is shown as it is and the failure is logged.
                DateTime dateTime = DateTime.Parse(e.Value.ToString());
                e.Value = dateTime.ToString(formatInfo.ShortDatePattern + " " + formatInfo.ShortTimePattern);
            }
            catch (Exception ex)
            {
                Errors.WriteLog("An error occurred in txtReceived_Format: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        /// <summary>
        /// This is the empty-grid counterpart of SetAvailableOptions. Both the read and unread
        /// entries are hidden as well.
        /// </summary>
        private void DisableAllOptions()
        {
            //the visibility of buttons in the context menu
            this.printMessageToolStripMenuItem.Visible = false;
            this.deleteMessageToolStripMenuItem.Visible = false;
            this.updateMessageToolStripMenuItem.Visible = false;
            this.matchMessageToolStripMenuItem.Visible = false;
            this.addToAccountsToolStripMenuItem.Visible = false;
            this.rejectMessageToolStripMenuItem.Visible = false;
            this.enterByHandToolStripMenuItem.Visible = false;
            this.mapTaxRatesToolStripMenuItem.Visible = false;
            this.sendMessageToolStripMenuItem.Visible = false;
            this.holdMessageToolStripMenuItem.Visible = false;
            this.releaseMessageToolStripMenuItem.Visible = false;
            this.editEmailAddressToolStripMenuItem.Visible = false;
            this.ignoreMessageToolStripMenuItem1.Visible = false;
            this.markAsReadToolStripMenuItem.Visible = false;
            this.markAsUnreadToolStripMenuItem.Visible = false;

            //the visibility of buttons in the med menu
            this.printMessageToolStripMenuItem1.Visible = false;
            this.deleteMessageToolStripMenuItem1.Visible = false;
            this.updateMessageToolStripMenuItem1.Visible = false;
            this.matchMessageToolStripMenuItem1.Visible = false;
            this.addToAccountsToolStripMenuItem2.Visible = false;
            this.rejectMessageToolStripMenuItem2.Visible = false;
            this.enterByHAndToolStripMenuItem1.Visible = false;
            this.mapTaxRatesToolStripMenuItem1.Visible = false;
            this.sendMessageToolStripMenuItem1.Visible = false;
            this.holdMessageToolStripMenuItem1.Visible = false;
            this.releaseMessageToolStripMenuItem1.Visible = false;
            this.editEmailAddressToolStripMenuItem1.Visible = false;
            this.ignoreMessageToolStripMenuItem2.Visible = false;
            this.markAsReadToolStripMenuItem1.Visible = false;
            this.markAsUnreadToolStripMenuItem1.Visible = false;

            // Toolbar buttons are disabled rather than hidden, as in SetAvailableOptions.
            this.markAsReadToolStripButton.Enabled = false;
            this.markUnreadToolStripButton.Enabled = false;
            this.deleteToolStripButton.Enabled = false;
            this.UpdateMessageToolStripButton.Enabled = false;
            this.matchToolStripButton.Enabled = false;
            this.addToAccountsToolStripButton.Enabled = false;
            this.rejectToolStripButton.Enabled = false;
            this.enterByHandToolStripButton.Enabled = false;
            this.mapTaxToolStripButton.Enabled = false;
            this.sendToolStripButton.Enabled = false;
            this.holdMessageToolStripButton.Enabled = false;
            this.releaseMessageToolStripButton.Enabled = false;
            this.editEmailToolStripButton.Enabled = false;
            this.ignoreToolStripButton.Enabled = false;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Close made when startup fails. Each step below
            // therefore copes with _config or _outlook being null, or the worker being idle.
            Errors.WriteLog("Application close requested.", Errors.eTraceLevel.InformationDetailed);
            // remove the icon from the system tray
            Program.KillSysTray();
            // save the form size and position to the ini file.
            this.SaveWindowsSettings();

            //shut down the backround thread
            if (bgwImportMessages.IsBusy)
            {
                // Progress events are detached and progress reporting is switched off before the
                // close request, so the worker no longer posts updates to controls of a form that
                // is closing.
                bgwImportMessages.ProgressChanged -= new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
                // With reporting switched off, the worker's next ReportProgress call throws
                // InvalidOperationException. DoWork catches it and ends, which also lets
                // RequestClose's wait finish.
                bgwImportMessages.WorkerReportsProgress = false;
                // prevent process waiting thread idle before cancelling thread
                RequestClose();
                // Written only after RequestClose has returned, that is, once the worker has
                // marked itself idle.
                Errors.WriteLog("Background thread still busy when application close requested. Aborting background thread.", Errors.eTraceLevel.IWarning);
                // CancelAsync only sets the worker's cancellation flag; DoWork has already marked
                // itself idle by this point.
                bgwImportMessages.CancelAsync();
                // prevent warnings on processes hanging
                bgwImportMessages.Dispose();
            }

            //close the SDO connection
            if (_config != null)
            {
                // The accounts connection is released by the configured accounts location.
                Sage.Business.SDO.SDOConnectionFactory.DisposeConnection(_config.AccountsLocation);
            }

            //close the outlook connection
            if (_outlook != null)
            {
                // Releases the form's own mail connection. The worker's connections are disposed
                // where they are created.
                _outlook.Dispose();
            }

        }

        private void llbStandardView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SetView(eMsgView.Message);
        }

        private void llbHistoryView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.SetView(eMsgView.History);
        }

        /// <summary>
        /// Switches the lower pane between the rendered message and its history table, and updates
        /// the link fonts, panel visibility and View menu checks together.
        /// </summary>
        private void SetView(eMsgView selectedView)
        {
            //has the view changed?
            if (_currentMessageView == (selectedView))
            {
                // When the requested view is already showing, nothing changes and the grid is not
                // reloaded.
                return;
            }

            //set up fonts used in the control;
            Font plainText = new Font(Font, FontStyle.Regular);
            // Both fonts are derived from the form's font, so the links keep the form's family and
            // size whichever one is bold.
            Font boldText = new Font(Font, FontStyle.Bold);

            //adjust the links
            switch (selectedView)
            {
                case eMsgView.Message:
                    this.llbHistoryView.Font = plainText;
                    this.llbStandardView.Font = boldText;
                    break;

                case eMsgView.History:
                    this.llbHistoryView.Font = boldText;
                    this.llbStandardView.Font = plainText;
                    break;

                // Any other enum value gets the message-view look.
                default:
                    this.llbHistoryView.Font = plainText;
                    this.llbStandardView.Font = boldText;
                    break;
            }

            //adjust the panels
            _currentMessageView = selectedView;
            // The two fonts differ only in style, so each link matches exactly one of them. Panel
            // visibility therefore follows the switch above.
            this.pnlMessagDetails.Visible = (this.llbStandardView.Font == boldText);
            this.pnlMessageHistory.Visible = (this.llbHistoryView.Font == boldText);

            //adjust the menu options
            this.standardViewToolStripMenuItem.Checked = pnlMessagDetails.Visible;
            // The menu checks are copied from the panels, so the View menu and the links always
            // agree.
            this.historyViewToolStripMenuItem.Checked = pnlMessageHistory.Visible;

            // Reloading rebinds the grid, and its selection handler then fills whichever panel is
            // now visible.
            this.LoadMessages();
        }

        private void SetLocation(eLocation NewLocation)
        {
            //location differ? if not then return
            if (_currentLocation == NewLocation)
            {
                return;
            }

            // Cleared at once, so a message from the old folder is not shown under the new
            // folder's caption while the list reloads.
            webCurrentMessage.Navigate("about:blank");

            // Folder captions are looked up by the numeric location. The tree node tags "1" to "4"
            // map to Incoming, Processed, Outgoing and Sent; index 0 is empty.
            lblCaption.Text = _folderNames[(int)NewLocation];
            // Stored before LoadMessages, which reads it to choose the rows.
            _currentLocation = NewLocation;
            this.LoadMessages();
        }


        private void dgvHistory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Empty cells are left to default formatting.
            if (e.Value == null) return;
            DateTimeFormatInfo formatInfo = CultureInfo.CurrentCulture.DateTimeFormat;

            //Check to see if the content of the current cell is a datetime value
            if (dgvHistory.Columns[e.ColumnIndex].Name == "HistoryDate")
            {
                // The cast assumes the bound value is a DateTime; any other type throws inside the
                // formatting event.
                DateTime dateTime = (DateTime)e.Value;
                // Only the date part is shown here. The same value feeds HistoryTime, which shows
                // only the time.
                e.Value = dateTime.ToString(formatInfo.ShortDatePattern);
                e.FormattingApplied = true;
            }
            else if (dgvHistory.Columns[e.ColumnIndex].Name == "HistoryTime")
            {
                DateTime dateTime = (DateTime)e.Value;
                e.Value = dateTime.ToString(formatInfo.ShortTimePattern);
                e.FormattingApplied = true;
            }
            else
            {
                // All other columns use the grid's default formatting.
                e.FormattingApplied = false;
            }
        }

        private void standardViewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.SetView(eMsgView.Message);
        }

        private void historyViewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.SetView(eMsgView.History);
        }

        private void aboutTransactionEmailToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The timer is paused while a modal dialog is open so a poll cannot start a collection
            // underneath it. Polling is restored afterwards from configuration, which the dialog
            // may have changed.
            tmrImport.Enabled = false;
            try
            {
                // The About dialog receives the configuration. An error while showing it is
                // logged, and polling is still restored below.
                AboutBox AboutWin = new AboutBox(_config);
                AboutWin.ShowDialog();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.optionsToolStripMenuItem_Click: " + ex.Message, Errors.eTraceLevel.IError);
            }
            tmrImport.Enabled = _config.PollForMessages;
        }


        private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            tmrImport.Enabled = false;
            try
            {
                frmOptions OptionsWin = new frmOptions(_config);
                // Only the timer's Enabled state is read again after the dialog; its Interval
                // keeps the value set in frmMain_Load.
                OptionsWin.ShowDialog();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.optionsToolStripMenuItem_Click: " + ex.Message, Errors.eTraceLevel.IError);
            }
            tmrImport.Enabled = _config.PollForMessages;
        }

        private void dgvMessages_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Starts false, so a failed parse draws the cell in the regular font.
            bool isUnread = false;
            // This is the bound IsUnRead value, so true means unread and the row is drawn bold.
            // Text that cannot be parsed as a bool draws regular.
            bool.TryParse(dgvMessages.Rows[e.RowIndex].Cells["colUnread"].Value.ToString(), out isUnread);
            if (isUnread)
            {
                // A new Font is made for each cell being formatted. Every cell in the row reads
                // the same colUnread value, so the whole row is bold or regular together.
                e.CellStyle.Font = new Font(this.Font, FontStyle.Bold);
            }
            else
            {
                e.CellStyle.Font = new Font(this.Font, FontStyle.Regular);
            }

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Started by RunWorkerAsync from GetIncoming or GetOutgoing, and only when the worker
            // is idle.
            Errors.WriteLog(Transaction_Email.Properties.Resources.StartBackgroundImport, Errors.eTraceLevel.InformationDetailed);

            // flag that thread processes are active
            BackgroundThreadActive(true);

            try
            {
                //suspend active events, these will be trigered as the user refreshes the view
                tmrImport.Enabled = false;
                // Both are switched back on in RunWorkerCompleted. Until then no polling tick
                // fires, and the watcher raises no Created event for new files.
                fswOutboundFiles.EnableRaisingEvents = false;


                // run until all queued tasks done
                ImportAction QueuedItem;
                // This drains the queue until it is empty. An action added while the worker is
                // running is picked up by this same loop, which is why callers only start the
                // worker when it is not busy.
                for (QueuedItem = GetNextPendingAction();
                    QueuedItem != ImportAction.None;
                    QueuedItem = GetNextPendingAction())
                {
                    //run the next queued task
                    if ((QueuedItem == ImportAction.InboundFolder) || (QueuedItem == ImportAction.InboundEmail))
                    {
                        // InboundFolder is handled exactly like InboundEmail;
                        // ImportInboundMessages decides from configuration which sources to read.
                        ImportInboundMessages();
                    }
                    else if (QueuedItem == ImportAction.OutboundFolder)
                    {
                        // OutboundFolder reads the files under ApplicationDataPath.
                        ImportOutboundMessages();
                    }

                    // has the application been closed?
                    if (IsCloseRequested())
                    {
                        // Marked idle before returning; the finally block then sets the same value
                        // again.
                        BackgroundThreadActive(false);
                        return;
                    }

                }


            }
            catch (Exception ex)
            {
                // An exception from any queued action ends the whole drain. Actions still in the
                // list stay queued for the next run.
                Errors.WriteLog("Error in frmMain.backgroundWorker1_DoWork: " + ex.Message, Errors.eTraceLevel.IError);
            }
            finally
            {
                // The worker marks itself idle as it ends: a close request spins the UI thread until it is, so
                // RunWorkerCompleted, which runs on that thread, cannot be first to do it.
                BackgroundThreadActive(false);
            }
        }

        private void ImportInboundMessages()
        {
            int ProgressPercentage;
            int MsgCount;
            if (_config.TransmissionIncomingEMailBasic)
            {
                // The flag is set before the mailbox is touched and cleared only after both
                // sources finish. If the process dies mid-import, it stays set, and the next
                // GetIncoming or GetOutgoing warns the user and clears it instead of collecting.
                _config.GettingMessages = true;
                // The worker opens its own mail connection rather than using the form's _outlook,
                // and disposes of it when the loop ends, however it ends.
                var emailMessages = new OutlookInterop(_config.MAPIProfile, _config.MAPIPassword);
                try
                {
                    emailMessages.FolderID = _config.MailFolderID;
                    // The count is read once before the loop, and both the loop bound and the
                    // progress figures use it.
                    MsgCount = emailMessages.ItemCount;

                    // One Mailbox instance handles every item in this pass.
                    Mailbox mailbox = new Mailbox(_config);
                    // Mailbox items are numbered from 1, so the last item gives 100%. For example,
                    // item 3 of 8 gives (3 / 8) * 100 = 37. With zero items the loop body never runs,
                    // so there is no division by zero.
                    for (int ItemNum = 1; ItemNum <= MsgCount; ItemNum++)
                    {
                        // stop immediately if the form has been closed.
                        if (IsCloseRequested())
                        {
                            break;
                        }
                        else
                        {
                            ProgressPercentage = (int)(((float)ItemNum / (float)MsgCount) * 100);
                            bgwImportMessages.ReportProgress(ProgressPercentage, "Outlook Message " + ItemNum + " of " + MsgCount);
                            // Progress is reported before each item is processed, so 100% shows
                            // while the last item is still being handled.
                            mailbox.ProcessItem(ItemNum);
                        }
                    }
                }
                finally
                {
                    emailMessages.Dispose();
                }
            }

            // The folder source needs both its switch and a non-empty import folder. When both
            // sources are on, it runs after the mail source.
            if ((_config.TransmissionIncomingFolderBasic) && (_config.ImportFolder != string.Empty))
            {
                _config.GettingMessages = true;
                ProgressPercentage = 0;
                FileIO LocalImport = new FileIO(_config.ImportFolder);
                // The file count is taken once before the loop, and ImportFiles is indexed by
                // position, so the loop relies on that list keeping its order and length while it
                // runs.
                MsgCount = LocalImport.InboundFileCount;
                // Folder files are indexed from 0 but reported from 1. For example, index 2 of 8
                // shows "3 of 8" and 37%.
                for (var FileNum = 0; FileNum < MsgCount; FileNum++)
                {
                    if (IsCloseRequested()) { break; }

                    ProgressPercentage = (int)(((float)(FileNum + 1) / (float)MsgCount) * 100);
                    bgwImportMessages.ReportProgress(ProgressPercentage, "Folder Message " + (FileNum + 1) + " of " + MsgCount);

                    LocalImport.ProcessInboundFile(LocalImport.ImportFiles[FileNum], _config);
                }
            }

            // Also reached after a close request breaks either loop, so the flag is cleared
            // whenever this method returns normally.
            _config.GettingMessages = false;
            // Sending runs after both sources are read, so replies created during the import are
            // sent in the same run.
            this.SendPendingMessages();
        }

        private void ImportOutboundMessages()
        {
            Errors.WriteLog(Transaction_Email.Properties.Resources.ImportingOutboundMessages, Errors.eTraceLevel.InformationDetailed);

            // Outbound files are read from the application data path, the same folder the file
            // watcher observes.
            if (_config.ApplicationDataPath != string.Empty)
            {
                // calculate percentage based on number of records imported vs. total
                var progressPercentage = 0;
                FileIO SourceFolder = new FileIO(_config.ApplicationDataPath);
                var MsgCount = SourceFolder.OutboundFileCount;
                Errors.WriteLog("Importing " + MsgCount + " outbound messages.", Errors.eTraceLevel.InformationDetailed);
                int MessageCount = 1;
                // Files are walked from the last index to the first while MessageCount counts up
                // from 1. For example, with 4 files FileNum runs 3, 2, 1, 0, and the progress
                // shown is 25, 50, 75 and 100.
                for (var FileNum = MsgCount - 1; FileNum >= 0; FileNum--)
                {
                    progressPercentage = (int)(((float)MessageCount / (float)MsgCount) * 100);
                    bgwImportMessages.ReportProgress(progressPercentage, "Outgoing Message " + (MessageCount) + " of " + MsgCount);

                    // Each file is the ImportFiles entry at the current index, handed to FileIO
                    // with the configuration.
                    SourceFolder.ProcessOutboundFile(SourceFolder.ImportFiles[FileNum], _config);
                    // The close check comes after each file is handled. Returning here skips
                    // SendPendingMessages for this run.
                    if (IsCloseRequested()) { return; }
                    MessageCount = MessageCount + 1;
                }
                // Reached only when every file was handled without a close request.
                this.SendPendingMessages();
            }
            else
            {
                // An empty application data path is logged as an invalid accounts location, and no
                // files are read.
                Errors.WriteLog(Transaction_Email.Properties.Resources.InvalidAccountsLocation, Errors.eTraceLevel.IError);
            }
        }

        private void SendPendingMessages()
        {
            //get a collection of all messages in the outbound folder
            try
            {
                MessageRecord Message;
                MessageTableAdapterExtender Messages = new Sage.Data.Tmail.MessageTableAdapterExtender(Sage.Data.Tmail.TmailConstants.ConnectionStringNoDb +
                    _config.DatabasePath);
                // Only the Outbox is queried, and a new adapter is built for each call.
                Sage.Data.Tmail.Tmail.MessageDataTable MessageData = Messages.GetDataByLocation((int)eLocation.Outbox);
                // With an empty Outbox the method returns before the mail client's
                // send-and-receive step.
                if (MessageData.Rows.Count < 1)
                {
                    //Nothing to send
                    return;
                }

                //one or more messages are awaiting sendinge
                Errors.WriteLog("Attempting to send " + MessageData.Rows.Count + " outgoing messages.", Errors.eTraceLevel.InformationDetailed);
                foreach (var MessageRow in MessageData.Rows)
                {
                    // Each row is reloaded as a full MessageRecord so that its current status is
                    // read before sending.
                    Message = new MessageRecord(((Sage.Data.Tmail.Tmail.MessageRow)MessageRow).MsgID, _config);
                    // Only records in the Outbox whose status is Pending are sent. Held records
                    // stay in the Outbox until released. An exception from one send ends the loop,
                    // and the remaining messages wait for the next call.
                    if (Message.Status == eStatus.Pending)
                        Message.Send();
                }

                //Auto update Outlook's view of the world.
                if (_config.TransmissionOutgoing == ConfigurationSettings.TransmissionMethod.Email)
                {
                    // The mail client is told to send and receive only when outgoing transmission
                    // is by email. It uses a fresh connection that is disposed straight after.
                    OutlookInterop outlook = new OutlookInterop(_config.MAPIProfile, _config.MAPIPassword);
                    // Dispose runs in finally even when SendReceive throws. The exception then
                    // reaches the catch below and is logged.
                    try { outlook.SendReceive(); }
                    finally { outlook.Dispose(); }
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error retrieving outgoing messages in SendOutgoing: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }


        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread once DoWork returns. It restores the status bar, reloads
            // the grid, and re-enables the timer and file watcher that DoWork paused.
            try
            {
                //reset progress display
                toolStripProgress.Visible = false;
                // Restores the status text that GetIncoming or GetOutgoing replaced.
                this.ToolStripStatusLabel1.Text = Transaction_Email.Properties.Resources.Ready;

                // Reloaded after every run, so new and sent messages appear in the folder being
                // shown.
                LoadMessages();

                //restart background activity
                this.tmrImport.Enabled = _config.PollForMessages;
                // Restarts the watcher that DoWork switched off, while polling follows the
                // configured switch.
                this.fswOutboundFiles.EnableRaisingEvents = true;

                // flag that any required threads have finished
                BackgroundThreadActive(false);
                Errors.WriteLog(Transaction_Email.Properties.Resources.EndBackgroundImport, Errors.eTraceLevel.InformationDetailed);
            }
            catch (NullReferenceException)
            {
                //object isn't available, already disposed.
                Errors.WriteLog(Properties.Resources.BackgroundImportCancelled, Errors.eTraceLevel.InformationDetailed);
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in backgroundWorker1_RunWorkerCompleted: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }


        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressChanged is raised on the UI thread that started the worker, so the
                // controls are set directly here.
                if (toolStripProgress != null)
                {
                    toolStripProgress.Value = e.ProgressPercentage;
                    // UserState carries the text built by the import loops, for example "Folder
                    // Message 3 of 8".
                    this.ToolStripStatusLabel1.Text = e.UserState.ToString();
                }
            }
            catch (NullReferenceException)
            {
                //object isn't available, already disposed.
            }
            catch (Exception ex)
            {
                Errors.WriteLog(ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void applicationLogToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // ViewLog returns false when the log cannot be opened, and that case is reported to
            // the user.
            if (!Errors.ViewLog())
            {
                MessageBox.Show("There was an unexpected error opening the application log.", Transaction_Email.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        private void MatchCurrentMessage(object sender, System.EventArgs e)
        {
            try
            {
                // The id is read from the grid's current cell rather than from _currencyManger,
                // and a fresh MessageRecord is loaded for the dialog. An empty grid fails here and
                // is only logged.
                System.Windows.Forms.DataGridViewRow Row = this.dgvMessages.Rows[this.dgvMessages.CurrentCell.RowIndex];
                frmMapMessage MapMessage = new frmMapMessage(new MessageRecord(int.Parse(Row.Cells["MsgID"].Value.ToString()), _config), _config);
                // The list is reloaded only if matching was confirmed.
                if (MapMessage.ShowDialog() == DialogResult.OK)
                {
                    LoadMessages();
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error attempting to map item: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void statisticsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Polling pauses while the statistics dialog is open and is restored from
                // configuration afterwards.
                tmrImport.Enabled = false;
                frmStatistics Stats = new frmStatistics(_config);
                Stats.ShowDialog();
                tmrImport.Enabled = _config.PollForMessages;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.statisticsToolStripMenuItem_Click: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorLoadStatistics);
            }
        }


        private void customerMatchingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowMatchingForm(eMapType.Customer);
        }


        private void supplierMatchingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.ShowMatchingForm(eMapType.Supplier);
        }


        private void ShowMatchingForm(eMapType MapType)
        {
            // Same pause-and-restore pattern as the About and Options handlers. The dialog
            // receives the map type chosen by the menu item.
            tmrImport.Enabled = false;
            try
            {
                frmMaintainMatching Matching = new frmMaintainMatching(MapType, _config);
                Matching.ShowDialog();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.ShowMatchingForm: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorLoadMatching);
            }
            tmrImport.Enabled = _config.PollForMessages;
        }

        /// <summary>
        /// This performs an XML file collect operation from the local application's XML output folder.
        /// </summary>
        public void GetOutgoing(object sender, System.EventArgs e)
        {
            //If config says that a message is in tranist then it is probable that the application has exited
            //with an outlook error (e.g. out of memory)
            if (_config.GettingMessages && !bgwImportMessages.IsBusy)
            {
                // This is the same stale-flag check as GetIncoming. On a timer tick GetIncoming
                // runs first, so if it has just cleared the flag, this check passes in the same
                // tick.
                MessageBox.Show("The last time messages were collected an error occurred. " +
                    System.Environment.NewLine + "Please check your Outlook Settings in Configuration before " +
                    System.Environment.NewLine + "performing a collect messages operation.");
                _config.GettingMessages = false;
                return;
            }

            // Outbound collection runs only when an application data path is configured; otherwise
            // the call does nothing.
            if (_config.ApplicationDataPath != string.Empty)
            {
                //reset progress display ready for background action
                this.ToolStripStatusLabel1.Text = Transaction_Email.Properties.Resources.CollectingOutgoing;
                this.toolStripProgress.Visible = true;
                // Outbound collection is queued like inbound, and runs after any actions already
                // waiting.
                AddPendingAction(ImportAction.OutboundFolder);
                //this will execute the background method if needed
                if (!bgwImportMessages.IsBusy)
                    bgwImportMessages.RunWorkerAsync();
            }
        }

        private void PrintCurrentMessage(object sender, System.EventArgs e)
        {
            this.ToolStripStatusLabel1.Text = Transaction_Email.Properties.Resources.PrintingMessage;
            // This prints whatever page the browser currently shows.
            this.webCurrentMessage.Print();
            this.ToolStripStatusLabel1.Text = Transaction_Email.Properties.Resources.Ready;
        }


        /// <summary>
        /// This method removes a message from the datagrid and refreshes the view.
        /// The message record is removed from the database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCurrentMessage(object sender, System.EventArgs e)
        {
            // Also reached from the Ignore entries and the Delete key, so all of them share the
            // confirmation and the empty-grid checks.
            if (_currencyManger == null) { return; }

            if (_currencyManger.Position == -1) { return; }
            // Choosing No leaves both the database and the grid untouched.
            if (MessageBox.Show(Transaction_Email.Properties.Resources.ConfirmDeleteMessage, Transaction_Email.Properties.Resources.PleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //delete the current message
            try
            {
                //'flush' the control by removing the datasource
                ((MessageRecord)_currencyManger.Current).DeleteFromDatabase();
                // Unbind before removing the item, because the list raises no change notification.
                dgvMessages.DataSource = null;

                //Update the datasource
                // The currency manager moves to the first item before the removal, while its position is still
                // inside the list.
                object deleted = _currencyManger.Current;
                _currencyManger.Position = 0;
                // Remove uses the object saved before the position moved, so the deleted record is
                // removed rather than the one now current.
                _items.Remove(deleted);

                //Rebind the control
                dgvMessages.DataSource = _items;
                dgvMessages.Refresh();

                // The count is set here directly, because this path does not call LoadMessages.
                lblSubCaption.Text = _items.Count + " items";
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.DeleteCurrentMessage: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void AddCurrentMessageToAccounts(object sender, System.EventArgs e)
        {
            if (_currencyManger == null) { return; }

            // Only messages that are pending, with or without warnings, can be added to the
            // accounts.
            if (((MessageRecord)_currencyManger.Current).Status != eStatus.Message_Pending &&
            ((MessageRecord)_currencyManger.Current).Status != eStatus.Message_Pending_With_Warning)
            {
                MessageBox.Show(Transaction_Email.Properties.Resources.OnlyPendingMessage);
                return;
            }

            bool OpenOrderFlag = false;
            List<string> Warnings = new List<string>();
            // AccountsApplication is used both for the Line50Present check and to open the created
            // order or invoice.
            AccountsApplication thisApp = new AccountsApplication(_config);

            // GetWarnings fills the list through ref and returns how many entries it added. Any
            // positive count brings up the prompt.
            if (((MessageRecord)_currencyManger.Current).GetWarnings(ref Warnings) > 0)
            {
                StringBuilder sb = new StringBuilder("The order you are currently adding to your accounting system contains the following warning(s):\n\n");
                MessageBoxButtons WarningButtons;
                foreach (string s in Warnings)
                {
                    // Each warning goes on its own line under the fixed heading.
                    sb.Append(s + "\n");
                }
                // The edit-after-adding choice is offered only when the accounting application
                // check passes. Otherwise the user gets OK or Cancel, and OK means add without
                // opening.
                if (thisApp.Line50Present())
                {
                    sb.Append("Would you like to deal with the warning(s) by editing the order once it " +
                              "has been added to your accounting system ?\n\n");
                    sb.Append("Click 'Yes' to add the order and then edit it, click 'No' to add the order " +
                              "only, or click 'Cancel' to stop adding this order to your accounting system, " +
                              "and return to " + TmailConstants.ApplicationName + ".");
                    WarningButtons = MessageBoxButtons.YesNoCancel;
                }
                else
                {
                    sb.Append("Do you still want to proceed with adding this order to your accounting system ?\n\n");
                    sb.Append("NB. Once the order has been added you can make changes using your accounting system.\n");
                    WarningButtons = MessageBoxButtons.OKCancel;
                }

                // The prompt text and buttons were chosen above. The answer is then read twice:
                // for the edit flag and for Cancel.
                DialogResult WarningsDialog = MessageBox.Show(sb.ToString(), "Add Order to Accounts", WarningButtons, MessageBoxIcon.Question);

                // Only Yes opens the new document for editing. No and OK add it and stop there.
                OpenOrderFlag = (WarningsDialog == DialogResult.Yes);

                // Cancel stops before anything is written to the accounts.
                if (WarningsDialog == DialogResult.Cancel) { return; }

            }
            else
            {
                //There's no warnings so no need to ask whether to open new order after adding to accounts
                OpenOrderFlag = false;
            }

            // A result above 0 is the number of the created document. Anything else means nothing
            // is opened.
            int AccNo = ((MessageRecord)_currencyManger.Current).AddToAccounts();


            // All three must hold: Yes was chosen, a document number came back, and the message is
            // an order.
            if (OpenOrderFlag && (AccNo > 0) && ((MessageRecord)_currencyManger.Current).MessageType == eMsgTypeID.Order)
            {
                string DisplayError = string.Empty;
                // The connection's flags decide whether the number is opened as an order or as an
                // invoice.
                SDOConnection accConn = SDOConnectionFactory.GetInstance(_config.AccountsLocation);
                // Connections flagged IsFincon or IsClientMgr open the number as an order. All
                // others open it as an invoice.
                if (accConn.IsFincon || accConn.IsClientMgr)
                {
                    if (!thisApp.ShowOrder(AccNo))
                    {
                        DisplayError = "It has not been possible to display the order for editing within your ";
                        DisplayError += "accounting system. The order has been created successfully and has been ";
                        DisplayError += "allocated number: " + AccNo + ".\n\n";
                        DisplayError += "You can use your accounting system manually to edit this order.";
                    }
                }
                else
                {
                    if (!thisApp.ShowInvoice(AccNo))
                    {
                        DisplayError = "It has not been possible to display the invoice for editing within your ";
                        DisplayError += "accounting system. The invoice has been created successfully and has been ";
                        DisplayError += "allocated number: " + AccNo + ".\n\n";
                        DisplayError += "You can use your accounting system manually to edit this invoice.";
                    }
                }

                // A message appears only when opening the document failed; the document itself has
                // already been created.
                if (DisplayError != string.Empty)
                {
                    MessageBox.Show(DisplayError, "Edit Order in Accounting System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Reached in every case that gets this far, including when nothing was opened.
            LoadMessages();
        }



        /// <summary>
        /// This method sets the read flag of the current message and reloads the message view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetReadStatus(object sender, System.EventArgs e)
        {
            // Mark as Read and Mark as Unread both call this toggle. The result matches the
            // command chosen, because SetAvailableOptions exposes only the entry that fits the
            // record's current state.
            if (_currencyManger == null) { return; }

            // The flag is flipped on the bound record and saved. The grid is then refreshed and
            // the icon cell set directly, without reloading the list.
            try
            {
                ((MessageRecord)_currencyManger.Current).IsUnRead = !((MessageRecord)_currencyManger.Current).IsUnRead;
                ((MessageRecord)_currencyManger.Current).SaveToDatabase();

                SetAvailableOptions((MessageRecord)_currencyManger.Current);
                //go through control to iconify status cell and icons
                dgvMessages.Refresh();
                ((DataGridViewImageCell)dgvMessages[colIsReadIcon.Index, dgvMessages.CurrentCell.RowIndex]).Value = (((MessageRecord)_currencyManger.Current).IsUnRead)
                        ? Properties.Resources.UnreadMailIcon
                        : Properties.Resources.ReadMailIcon;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.markAsUnreadToolStripMenuItem_Click: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void RejectCurrentMessage(object sender, System.EventArgs e)
        {
            if (_currencyManger.Current == null || _currencyManger.Position == -1) { return; }
            try
            {
                // A status reply is created unless replies to rejections are configured as Never.
                // The original is marked rejected either way.
                if (_config.SendRejectStatusMsg != ConfigurationSettings.StatusMsgAction.Never)
                {
                    //'create an sd stasus message  
                    SDOSetup accSetup = SDOSetupFactory.GetInstance(_config.AccountsLocation);
                    // StatusMessage holds the reply's payload, and newMsg is the record that
                    // carries it through the Outbox.
                    StatusMessage newStatusMessage = new StatusMessage(_config);
                    MessageRecord newMsg = new MessageRecord(_config);
                    System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                    // The stored message XML is parsed again to get the originator's message id,
                    // document number and party names for the reply.
                    x.Load(new StringReader(((MessageRecord)_currencyManger.Current).HermesXMLDoc));
                    // MsgTransaction gives access to the parsed header and to the buyer and
                    // supplier parties used below.
                    MsgTransaction t = new MsgTransaction(x, _config);

                    newStatusMessage.TransactionType = (short)((MessageRecord)_currencyManger.Current).MessageType;
                    newStatusMessage.OriginatorID = t.Header.OriginatorsMessageID;
                    newStatusMessage.OriginatorOrderInvoiceNumber = t.Header.Number;
                    // RemoteID on both objects is the original message's id, which links the reply
                    // to it.
                    newStatusMessage.RemoteID = ((MessageRecord)_currencyManger.Current).MessageID;
                    newStatusMessage.RemoteOrderInvoiceNumber = string.Empty; // no line 50 reference.
                    newStatusMessage.MessageDateTime = DateTime.Now;
                    // Both party fields take this company's name from the accounts setup.
                    newStatusMessage.Party = accSetup.CompanyName;
                    newStatusMessage.RemoteParty = accSetup.CompanyName;

                    // The reply goes back the other way: from the address the original was sent
                    // to, to the sender's resolved address.
                    newMsg.From = ((MessageRecord)_currencyManger.Current).To;
                    newMsg.ReplyTo = string.Empty; // default set in config
                    newMsg.To = ((MessageRecord)_currencyManger.Current).FromResolved;
                    if (((MessageRecord)_currencyManger.Current).MessageType == eMsgTypeID.Invoice)
                    {
                        newStatusMessage.OriginatorParty = t.Supplier.OrganisationName;
                        newStatusMessage.StatusCode = eEventLog.InvoiceRejected;
                        newMsg.Subject = "Status of your Invoice to " + accSetup.CompanyName;
                        newMsg.Body = "This is a Sage " + TmailConstants.ApplicationName +
                            " message containing details of the current status of an Invoice that you have sent to " +
                            accSetup.CompanyName + ".";
                        newMsg.MessageType = eMsgTypeID.InvoiceStatusResponse;
                    }
                    else if (((MessageRecord)_currencyManger.Current).MessageType == eMsgTypeID.Order)
                    {
                        newStatusMessage.OriginatorParty = t.Buyer.OrganisationName;
                        newStatusMessage.StatusCode = eEventLog.OrderRejected;
                        newMsg.Subject = "Status of your Order to " + accSetup.CompanyName;
                        newMsg.Body = "This is a Sage " + TmailConstants.ApplicationName +
                            " message containing details of the current status of an Order that you have sent to " +
                            accSetup.CompanyName + ".";
                        newMsg.MessageType = eMsgTypeID.OrderStatusResponse;
                    }
                    else
                    {
                        // For a type that is neither invoice nor order, the reply is given an
                        // ignored status code, and its message type is left at the record's
                        // default.
                        newStatusMessage.OriginatorParty = Transaction_Email.Properties.Resources.Unknown;
                        newStatusMessage.StatusCode = eEventLog.OrderIgnored;
                        newMsg.Subject = "Message rejected by " + accSetup.CompanyName;
                        newMsg.Body = "This is a Sage " + TmailConstants.ApplicationName + " status message from " +
                            accSetup.CompanyName + " to inform you that a message that a recently received XML message was rejected.";
                    }
                    // Copied after the branch, so the payload carries the same type as the record,
                    // including the record's default in the last branch.
                    newStatusMessage.MessageType = newMsg.MessageType;

                    // With no address, the reply is held in the Outbox rather than marked pending.
                    // It can be sent after the address is edited and the message released.
                    if (newMsg.To.Length > 0)
                        { newMsg.Status = eStatus.Pending; }
                    else
                        { newMsg.Status = eStatus.Held; }
                    // The reply is filed in the Outbox, the folder SendPendingMessages reads.
                    newMsg.Location = eLocation.Outbox;
                    newMsg.RemoteID = ((MessageRecord)_currencyManger.Current).MessageID;

                    // The reply's stored XML is the serialised status payload; it has no received
                    // XML or mail id of its own.
                    newMsg.HermesXMLDoc = newStatusMessage.ToXMLString();
                    newMsg.ReceivedXMLDoc = string.Empty;
                    newMsg.MAPIGuid = string.Empty;
                    newMsg.AccountRef = string.Empty;
                    // As a locally created message, the reply is marked with a valid checksum and
                    // dated now.
                    newMsg.ValidChecksum = true;
                    newMsg.ServiceTransaction = false;
                    newMsg.MessageDate = DateTime.Now;
                    // db parameters
                    newMsg.SaveToDatabase();
                    // The reply is saved and its event logged before Send, so a record already
                    // exists in the Outbox if sending fails.
                    newMsg.SaveEventToDatabase(eEventLog.MessageRejected, string.Empty);

                    newMsg.Send();
                }
                //' update the message table and grid
                ((MessageRecord)_currencyManger.Current).SaveEventToDatabase(eEventLog.MessageRejected, string.Empty);

                ((MessageRecord)_currencyManger.Current).IsUnRead = true;
                ((MessageRecord)_currencyManger.Current).Status = eStatus.Rejected;
                ((MessageRecord)_currencyManger.Current).Location = eLocation.Ignored;

                ((MessageRecord)_currencyManger.Current).SaveToDatabase();
                // repopulate the grid ready for display
                LoadMessages();
            }
            catch (Exception ex)
            {
                // A failure at any step is logged and reported; steps already saved are not
                // undone.
                Errors.WriteLog("Error in frmMain.RejectCurrentMessage: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorRejectingMessage);
            }
        }

        private void contentsAndIndexToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowHelpFileContents();
        }

        private void ShowHelpFileContents()
        {
            if (_config.HelpFilePath != string.Empty)
            {
                Help.ShowHelpIndex(this, _config.HelpFilePath);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                //added keyboard short right to allow deletion with draging the focus back to the grid
                case Keys.Delete:
                    DeleteCurrentMessage(sender, e);
                    break;


                // F12 switches between the message view and the history view.
                case Keys.F12:
                    if (_currentMessageView == eMsgView.Message)
                    {
                        this.SetView(eMsgView.History);
                    }
                    else
                    {
                        this.SetView(eMsgView.Message);
                    }
                    break;
            }
        }

        private void EnterByHand(object sender, System.EventArgs e)
        {
            // Returns when nothing is selected, so the reference prompt appears only for a real
            // record.
            if ((_currencyManger.Current == null) || (_currencyManger.Position == -1))
            {
                return;
            }

            // Prompt for sage references and obtain a response
            frmEnterOrderNumber EnterOrder = new frmEnterOrderNumber();
            // If they haven't supplied a response don't go any further.
            if (EnterOrder.ShowDialog() == DialogResult.Cancel) { return; }

            //process the response - set message and reporting status.
            try
            {
                // The reference typed by the user is stored on the message and logged as the event
                // detail.
                int RefNumber = EnterOrder.SageRef;

                SDOSetup Setup = SDOSetupFactory.GetInstance(_config.AccountsLocation);

                MessageRecord Msg = (MessageRecord)_currencyManger.Current;
                System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                // The stored message XML is parsed to get its transaction type, header and
                // parties.
                x.Load(new StringReader(Msg.HermesXMLDoc));
                MsgTransaction t = new MsgTransaction(x, _config);
                eEventLog EventType;

                // Any transaction that is not an invoice is logged as an order.
                if (t.TransactionType == eMsgTypeID.Invoice)
                {
                    // The event type comes from the parsed transaction type, while the reply below
                    // picks its wording from the record's MessageType.
                    EventType = eEventLog.OutboundInvoiceCreatedByHand;
                }
                else
                {
                    EventType = eEventLog.OutboundOrderCreatedByHand;
                }

                // create a message to send to sender informing that the order has been added.
                if (_config.SendAcceptStatusMsg != ConfigurationSettings.StatusMsgAction.Never)
                {
                    // Built the same way as the reply in RejectCurrentMessage, but with accepted
                    // status codes, and gated by SendAcceptStatusMsg instead.
                    MessageRecord N = new MessageRecord(_config);

                    StatusMessage OutMsg = new StatusMessage(_config);
                    OutMsg.TransactionType = (short)Msg.MessageType;
                    OutMsg.OriginatorID = t.Header.OriginatorsMessageID;
                    OutMsg.OriginatorOrderInvoiceNumber = t.Header.Number;
                    OutMsg.RemoteID = Msg.MessageID;
                    OutMsg.RemoteOrderInvoiceNumber = string.Empty; // line 50 number
                    OutMsg.MessageDateTime = DateTime.Now;
                    OutMsg.Party = Setup.CompanyName;
                    OutMsg.RemoteParty = Setup.CompanyName;

                    N.From = Msg.To;
                    N.ReplyTo = string.Empty; // default set in config
                    N.To = Msg.FromResolved;

                    if (Msg.MessageType == eMsgTypeID.Invoice)
                    {
                        OutMsg.OriginatorParty = t.Supplier.OrganisationName;
                        OutMsg.StatusCode = eEventLog.InvoiceAccepted;
                        N.Subject = "Status of your Invoice to " + Setup.CompanyName;
                        N.Body = "This is a Sage " + TmailConstants.ApplicationName +
                            " message containing details of the current status of an Invoice that you have sent to " +
                            Setup.CompanyName + ".";
                        N.MessageType = eMsgTypeID.InvoiceStatusResponse;
                    }
                    else if (Msg.MessageType == eMsgTypeID.Order)
                    {
                        OutMsg.OriginatorParty = t.Buyer.OrganisationName;
                        OutMsg.StatusCode = eEventLog.OrderAccepted;
                        N.Subject = "Status of your Order to " + Setup.CompanyName;
                        N.Body = "This is a Sage " + TmailConstants.ApplicationName +
                            " message containing details of the current status of an Order that you have sent to " +
                            Setup.CompanyName + ".";
                        N.MessageType = eMsgTypeID.OrderStatusResponse;
                    }
                    else
                    {
                        OutMsg.OriginatorParty = Transaction_Email.Properties.Resources.Unknown;
                        // A type that is neither invoice nor order gets the same rejection wording
                        // and ignored code as in RejectCurrentMessage.
                        OutMsg.StatusCode = eEventLog.OrderIgnored;
                        N.Subject = "Message rejected by " + Setup.CompanyName;
                        N.Body = "This is a Sage " + TmailConstants.ApplicationName + " status message from " + Setup.CompanyName +
                            " to inform you that a message that a recently received XML message was rejected.";
                    }
                    OutMsg.MessageType = N.MessageType;

                    // is pending only if there's an e-mail address to send the message to.
                    if (N.To.Length > 0)
                        { N.Status = eStatus.Pending; }
                    else
                        { N.Status = eStatus.Held; }
                    N.Location = eLocation.Outbox;
                    N.RemoteID = Msg.MessageID;

                    N.HermesXMLDoc = OutMsg.ToXMLString();
                    N.ReceivedXMLDoc = string.Empty;
                    N.MAPIGuid = string.Empty;
                    N.AccountRef = string.Empty;
                    N.ValidChecksum = true;
                    N.ServiceTransaction = false;
                    N.MessageDate = DateTime.Now;
                    // db parameters
                    N.SaveToDatabase();
                    // The reply's event is the by-hand event chosen above, with no detail text.
                    N.SaveEventToDatabase(EventType, string.Empty);
                    N.Send();
                }

                // update the record indicating that the order has been added with the specified sage code.
                Msg.L50Refernce = RefNumber;
                // The original is marked complete, moved to the Ignored location and left unread,
                // with the typed reference stored on it.
                Msg.Status = eStatus.Complete;
                Msg.Location = eLocation.Ignored;
                Msg.IsUnRead = true;
                Msg.SaveToDatabase();
                // The same event is logged on the original, with the reference number as its
                // detail.
                Msg.SaveEventToDatabase(EventType, RefNumber.ToString());

                // redisplay the grid
                LoadMessages();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.EnterByHand: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorEnterByHand);
            }
        }

        private void EditEmailAddress(object sender, System.EventArgs e)
        {
            // Two events are logged around the change: the old address before the update, and the
            // new one after it is saved.
            if (_currencyManger == null || _currencyManger.Position == -1) { return; }

            // obtain the a new email address from the user
            frmEditEmailAdrress EditDisplay = new frmEditEmailAdrress(((MessageRecord)_currencyManger.Current).To);
            // If they haven't editied the return address don't go any further.
            if (EditDisplay.ShowDialog() == DialogResult.Cancel) { return; }

            // log change event
            ((MessageRecord)_currencyManger.Current).SaveEventToDatabase(eEventLog.MessageToAddressChanged, "From: " + ((MessageRecord)_currencyManger.Current).To);
            //update message view.
            ((MessageRecord)_currencyManger.Current).To = EditDisplay.Email;
            ((MessageRecord)_currencyManger.Current).SaveToDatabase();
            ((MessageRecord)_currencyManger.Current).SaveEventToDatabase(eEventLog.MessageToAddressChanged, "To: " + EditDisplay.Email);
            // Options are recomputed from the changed record without reloading the grid.
            SetAvailableOptions((MessageRecord)_currencyManger.Current);
        }

        private void MapTaxRates(object sender, System.EventArgs e)
        {
            if ((_currencyManger.Current == null) || (_currencyManger.Position == -1))
            {
                return;
            }

            try
            {
                System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                x.Load(new StringReader(((MessageRecord)_currencyManger.Current).HermesXMLDoc));
                // The transaction is parsed from the stored XML so that SageMap can rewrite its
                // tax rates.
                MsgTransaction t = new MsgTransaction(x, _config);
                SageMap th = new SageMap(_config);
                // Mapping may rewrite the transaction through the ref argument. Only the two
                // mapped results are saved. Any other result returns and leaves the stored message
                // as it was.
                switch (th.MapBASDARates(ref t))
                {
                    // A warning result sets Warning, and a clean result sets Pending; these are
                    // the only paths that go on to save.
                    case eMappingResults.Mapped_With_Warning: ((MessageRecord)_currencyManger.Current).Status = eStatus.Warning;
                        break;
                    case eMappingResults.Mapped_With_No_Warning: ((MessageRecord)_currencyManger.Current).Status = eStatus.Pending;
                        break;
                    default: 
                        return;
                }
                ((MessageRecord)_currencyManger.Current).HermesXMLDoc = t.ToXMLString(_config);
                ((MessageRecord)_currencyManger.Current).IsUnRead = true;
                ((MessageRecord)_currencyManger.Current).SaveToDatabase();
                LoadMessages();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.MapTaxRates: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorMapTaxRate);
            }
        }

        private void SendCurentMessage(object sender, System.EventArgs e)
        {
            if ((_currencyManger.Current == null) || (_currencyManger.Position == -1))
            {
                return;
            }

            try
            {
                MessageRecord Message = (MessageRecord)_currencyManger.Current;
                //stop if it isn't pending
                if (Message.Status != eStatus.Pending)
                {
                    // Only Pending records can be sent from here; Held ones must be released
                    // first.
                    MessageBox.Show(Transaction_Email.Properties.Resources.NotPendingCantSend);
                    return;
                }

                //messages must have a valid return e-mail address to send, prompt for it now
                if (Message.To == string.Empty)
                {
                    // An empty address gives the user a chance to enter one before sending; No or
                    // Cancel abandons the send.
                    if (MessageBox.Show(Transaction_Email.Properties.Resources.NoEmailAddressPrompt, Transaction_Email.Properties.Resources.MissingEmail,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    frmEditEmailAdrress EditDisplay = new frmEditEmailAdrress(Message.To);
                    if (EditDisplay.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // The new address is set on the in-memory record only; this method does not
                    // call SaveToDatabase.
                    Message.To = EditDisplay.Email;
                }

                // A failed send is reported, and the grid is reloaded in either case.
                if (!Message.Send())
                {
                    MessageBox.Show(Transaction_Email.Properties.Resources.ErrorSendMessage, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                //refresh the datagrid
                LoadMessages();
            }
            catch (Exception ex)
            {
                // Errors here are logged only, with no message shown to the user.
                Errors.WriteLog("Error in frmMain.SendCurentMessage: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void HoldCurrentMessage(object sender, System.EventArgs e)
        {
            if ((_currencyManger.Current == null) || (_currencyManger.Position == -1))
            {
                return;
            }
            // Holding is allowed only from Pending, and releasing only from Held.
            // SendPendingMessages skips Held records.
            if (((MessageRecord)_currencyManger.Current).Status != eStatus.Pending)
            {
                // Any other status makes the command do nothing, without a message.
                return;
            }
            try
            {
                ((MessageRecord)_currencyManger.Current).Status = eStatus.Held;
                ((MessageRecord)_currencyManger.Current).SaveToDatabase();
                // Reloading lets the grid show the new status and lets SetAvailableOptions swap
                // Hold for Release.
                LoadMessages();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.HoldCurrentMessage: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void ReleaseCurrentMessage(object sender, System.EventArgs e)
        {
            if ((_currencyManger.Position == -1) || (_currencyManger.Current == null))
            {
                return;
            }
            // Only Held records can be released, and they go back to Pending.
            if (((MessageRecord)_currencyManger.Current).Status != eStatus.Held)
            {
                return;
            }
            try
            {
                ((MessageRecord)_currencyManger.Current).Status = eStatus.Pending;
                ((MessageRecord)_currencyManger.Current).SaveToDatabase();
                LoadMessages();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.ReleaseCurrentMessage: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private void RefreshView(object sender, System.EventArgs e)
        {
            // Rebuilds the list from the database for the folder and view now showing.
            LoadMessages();
        }

        private void tmrImport_Tick(object sender, System.EventArgs e)
        {
            // Each tick queues an inbound collection and then an outbound one, using the same
            // checks as the menu commands.
            GetIncoming(sender, e);
            // Also called directly from frmMain_Load, which is how the first collection runs at
            // startup.
            GetOutgoing(sender, e);
        }

        private void frmMain_Paint(object sender, PaintEventArgs e)
        {
            // Both header panels are repainted with the gradient on every form paint.
            GradientBackground.PaintGradient(this.pnlHeader);
            GradientBackground.PaintGradient(this.pnlNavigationHeader);
        }


        private void tvNavigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //set all nodes to regular font
            foreach (TreeNode Node in tvNavigation.Nodes)
            {
                // Every top-level node is reset to regular first, then the selected one is made
                // bold.
                Node.NodeFont = new Font(tvNavigation.Font, FontStyle.Regular);
            }
            //highlight the selected one
            e.Node.NodeFont = new Font(tvNavigation.Font, FontStyle.Bold);
            // The node's Tag holds the location number as text, set in InitializeComponent.
            SetLocation((eLocation)short.Parse(e.Node.Tag.ToString()));
        }

        private void UpdateCurrentMessage(object sender, System.EventArgs e)
        {
            if ((_currencyManger.Current == null) || (_currencyManger.Position == -1)) { return; }

            try
            {
                // n is the received status response; om, loaded below, is the message that
                // response refers to.
                MessageRecord n = (MessageRecord)_currencyManger.Current;

                XmlDocument x = new XmlDocument();
                // The current record is a received status response. Its XML names the originating
                // message in our own store.
                x.Load(new StringReader(n.ReceivedXMLDoc));
                // StatusMessage parses the response's received XML for the originator id, remote
                // id and remote number.
                StatusMessage sm = new StatusMessage(x, _config);

                //Find who originated original message (will send to us)
                if (sm.OriginatorID == -1) return;
                MessageRecord om = new MessageRecord(sm.OriginatorID, _config);
                // A loaded record with MessageID 0 is treated as not found.
                if (om.MessageID == 0) return;

                //leave unread, and change the status
                om.Status = n.Status;
                // The original is saved with the response's status before that status is checked.
                // Even a status that the switch below does not handle therefore updates the
                // original.
                om.MessageDate = DateTime.Now;
                om.RemoteID = sm.RemoteID;
                // The original is marked read, unlike the records changed by reject and
                // enter-by-hand, which are left unread.
                om.IsUnRead = false;
                //commit the status
                om.SaveToDatabase();

                //log the status
                eEventLog evt;
                // Stays empty for every status except Response_Complete.
                string OrderInvoiceNo = string.Empty;
                switch (n.Status)
                {
                    case eStatus.Response_Accepted:
                        if (n.MessageType == eMsgTypeID.InvoiceStatusResponse)
                        {   
                            evt = eEventLog.InvoiceAccepted;
                        }
                        else
                        {
                            evt = eEventLog.OrderAccepted;
                        }
                        break;
                    case eStatus.Response_Held:
                        if (n.MessageType == eMsgTypeID.InvoiceStatusResponse)
                        {
                            evt = eEventLog.InvoiceHeld;
                        }
                        else
                        {
                            evt = eEventLog.OrderHeld;
                        }
                        break;
                    case eStatus.Response_Rejected:
                        if (n.MessageType == eMsgTypeID.InvoiceStatusResponse)
                        {
                            evt = eEventLog.InvoiceRejected;
                        }
                        else
                        {
                            evt = eEventLog.OrderRejected;
                        }
                        break;
                    case eStatus.Response_Complete:
                        if (n.MessageType == eMsgTypeID.InvoiceStatusResponse)
                        {
                            evt = eEventLog.InvoiceAddedToAccounts;
                        }
                        else
                        {
                            evt = eEventLog.OrderAddedToAccounts;
                        }
                        // Only a completed response carries the remote order or invoice number. It
                        // is logged as the event detail.
                        OrderInvoiceNo = sm.RemoteOrderInvoiceNumber;
                        break;
                    case eStatus.Response_Ignored:
                        // An ignored response logs OrderIgnored for invoices and orders alike.
                        evt = eEventLog.OrderIgnored;
                        break;
                    // Other statuses return without archiving the response.
                    default:
                        return;
                }
                // The event is logged on the original, not on the response.
                om.SaveEventToDatabase(evt, OrderInvoiceNo);

                //set location of message in response.
                n.Location = eLocation.Archived;
                // The response is archived only after its event has been logged.
                n.SaveToDatabase();

            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMain.UpdateCurrentMessage: " + ex.Message, Errors.eTraceLevel.IError);
                MessageBox.Show(Transaction_Email.Properties.Resources.ErrorUpdateMessage);
            }
        }


        private void fswOutboundFiles_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            // The watcher's SynchronizingObject is the form, so this runs on the UI thread. It
            // only queues an outbound collection.
            Errors.WriteLog(Transaction_Email.Properties.Resources.NewOutboundFile, Errors.eTraceLevel.IWarning);
            // Each created .xml file queues one outbound collection, so several files created
            // together queue several actions.
            GetOutgoing(sender, e);
        }

        private void quitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which saves the layout and stops the worker.
            this.Close();
        }

        private void dgvMessages_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridViewImageCell Cell = null;
            for (int i = 0; i < dgvMessages.Rows.Count; i++)
            {
                // The hidden colUnread column carries the row's bound IsUnRead value.
                DataGridViewCell ReadCell = dgvMessages[this.colUnread.Index, i];
                Cell = (DataGridViewImageCell)dgvMessages[this.colIsReadIcon.Index, i];
                // The icon column has no data property, so it is filled here from the hidden
                // IsUnRead column after every rebind.
                if ((bool)ReadCell.Value)
                {
                    Cell.Value = Properties.Resources.UnreadMailIcon;
                }
                else
                {
                    Cell.Value = Properties.Resources.ReadMailIcon;
                }
            }
        }

        private void incomingItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting the selected node raises AfterSelect, which performs the folder change.
            this.tvNavigation.SelectedNode = this.tvNavigation.Nodes["tvnIncomingItems"];
        }

        private void processedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each Go menu item selects the matching named node and leaves the folder change to
            // AfterSelect.
            this.tvNavigation.SelectedNode = this.tvNavigation.Nodes["tvnProcessedItems"];
        }

        private void outgoingItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tvNavigation.SelectedNode = this.tvNavigation.Nodes["tvnOutgoingItems"];
        }

        private void sentItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tvNavigation.SelectedNode = this.tvNavigation.Nodes["tvnSentItems"];
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the context menu, image list and timer created with it, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem activationToolStripMenuItem;
        private System.Windows.Forms.MenuStrip mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messagesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem getIncomingMessagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getOutgoingMessagesFromMyAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintainMatchingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerMatchingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsAndIndexToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem aboutTransactionEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supplierMatchingToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip GridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem markAsUnreadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyViewToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.SplitContainer splitDetails;
        private System.Windows.Forms.Panel pnlGridAnHeader;
        /// <summary>
        /// Bound to _items; its columns map to MessageRecord properties through DataPropertyName.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvMessages;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblSubCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlMessageHeader2;
        private System.Windows.Forms.TextBox txtProducts;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.TextBox txtSageCode;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtReceived;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblReceived;
        private System.Windows.Forms.Panel pnlMessageHistory;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn HistoryDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn HistoryTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventMeaning;
        private System.Windows.Forms.DataGridViewTextBoxColumn Details;
        private System.Windows.Forms.Panel pnlMessagDetails;
        /// <summary>
        /// Script errors are suppressed and browser shortcuts disabled. It shows either the message
        /// HTML or one of the empty pages.
        /// </summary>
        private System.Windows.Forms.WebBrowser webCurrentMessage;
        private System.Windows.Forms.LinkLabel llbHistoryView;
        private System.Windows.Forms.LinkLabel llbStandardView;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblFrom;
        /// <summary>
        /// Hidden in the designer. It is shown when a collection is queued and hidden again when
        /// the worker completes.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgress;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1;
        /// <summary>
        /// Reports progress and supports cancellation; its three events are wired in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwImportMessages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem applicationLogToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tlsMainToolbar;
        private System.Windows.Forms.ToolStripButton tsbCollectIncoming;
        private System.Windows.Forms.ToolStripButton tsbCollectOutgoing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ignoreMessageToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem matchMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addToAccountsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rejectMessageToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem enterByHAndToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mapTaxRatesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem holdMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem releaseMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editEmailAddressToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Its Visible property is bound to the record's InvertValidChecksum in BindData.
        /// </summary>
        private System.Windows.Forms.Panel pnlWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel pnlWarningIcon;
        /// <summary>
        /// Interval is set from the poll delay in frmMain_Load, and each tick queues inbound and
        /// outbound collections.
        /// </summary>
        private System.Windows.Forms.Timer tmrImport;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.Panel pnlDetailContainer;
        private System.Windows.Forms.Panel pnlDetailSeparator;
        private System.Windows.Forms.Panel pnlDetailSeparator2;
        private System.Windows.Forms.Panel pnlNavigationHeader;
        private System.Windows.Forms.Label lblNavigationHeading;
        private System.Windows.Forms.Panel pnlDetailBackground;
        /// <summary>
        /// Its four node tags hold the location numbers that tvNavigation_AfterSelect parses.
        /// </summary>
        private System.Windows.Forms.TreeView tvNavigation;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton markAsReadToolStripButton;
        private System.Windows.Forms.ToolStripButton markUnreadToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripButton UpdateMessageToolStripButton;
        private System.Windows.Forms.ToolStripButton ignoreToolStripButton;
        private System.Windows.Forms.ToolStripButton matchToolStripButton;
        private System.Windows.Forms.ToolStripButton addToAccountsToolStripButton;
        private System.Windows.Forms.ToolStripButton rejectToolStripButton;
        private System.Windows.Forms.ToolStripButton enterByHandToolStripButton;
        private System.Windows.Forms.ToolStripButton mapTaxToolStripButton;
        private System.Windows.Forms.ToolStripButton sendToolStripButton;
        private System.Windows.Forms.ToolStripButton holdMessageToolStripButton;
        private System.Windows.Forms.ToolStripButton releaseMessageToolStripButton;
        private System.Windows.Forms.ToolStripButton editEmailToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markAsUnreadToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem markAsReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ignoreMessageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem matchMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rejectMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterByHandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapTaxRatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holdMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editEmailAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markAsReadToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        /// <summary>
        /// Watches ApplicationDataPath for new *.xml files and raises its events on the UI thread,
        /// because SynchronizingObject is the form.
        /// </summary>
        private System.IO.FileSystemWatcher fswOutboundFiles;
        /// <summary>
        /// Hidden id column, read by dgvMessages_SelectionChanged and MatchCurrentMessage.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgID;
        /// <summary>
        /// Image column with no data property, filled by dgvMessages_DataBindingComplete and
        /// SetReadStatus.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colIsReadIcon;
        /// <summary>
        /// Hidden column bound to IsUnRead, read for the bold font and for the read icon.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnread;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceived;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.ToolStripMenuItem goToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem incomingItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processedItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outgoingItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sentItemsToolStripMenuItem;
        /// <summary>
        /// The left panel holds the folder tree and the right panel the grid and details. Its
        /// distance is saved and restored with the window.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitMain;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when called through Dispose rather than
            // from a finalizer; base disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tree node tags "1" to "4" are parsed as locations, the file watcher
        /// only raises events for *.xml, and KeyPreview is on for frmMain_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Incoming Items");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Processed Items", 0, 0);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Outgoing Items", 3, 3);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Sent Items", 4, 4);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.activationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.applicationLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messagesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.getIncomingMessagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsUnreadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.matchMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterByHandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapTaxRatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holdMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEmailAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintainMatchingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerMatchingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierMatchingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsAndIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutTransactionEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsUnreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsReadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreMessageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.matchMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addToAccountsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectMessageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.enterByHAndToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mapTaxRatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.holdMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseMessageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editEmailAddressToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.splitDetails = new System.Windows.Forms.SplitContainer();
            this.pnlGridAnHeader = new System.Windows.Forms.Panel();
            this.dgvMessages = new System.Windows.Forms.DataGridView();
            this.MsgID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsReadIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colUnread = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSubCaption = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlDetailBackground = new System.Windows.Forms.Panel();
            this.pnlDetailContainer = new System.Windows.Forms.Panel();
            this.pnlMessagDetails = new System.Windows.Forms.Panel();
            this.webCurrentMessage = new System.Windows.Forms.WebBrowser();
            this.pnlDetailSeparator2 = new System.Windows.Forms.Panel();
            this.pnlDetailSeparator = new System.Windows.Forms.Panel();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.pnlWarningIcon = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlMessageHistory = new System.Windows.Forms.Panel();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.HistoryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HistoryTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Details = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llbHistoryView = new System.Windows.Forms.LinkLabel();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.llbStandardView = new System.Windows.Forms.LinkLabel();
            this.pnlMessageHeader2 = new System.Windows.Forms.Panel();
            this.txtProducts = new System.Windows.Forms.TextBox();
            this.lblProducts = new System.Windows.Forms.Label();
            this.txtSageCode = new System.Windows.Forms.TextBox();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtReceived = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblReceived = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.tvNavigation = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNavigationHeader = new System.Windows.Forms.Panel();
            this.lblNavigationHeading = new System.Windows.Forms.Label();
            this.bgwImportMessages = new System.ComponentModel.BackgroundWorker();
            this.tlsMainToolbar = new System.Windows.Forms.ToolStrip();
            this.tsbCollectIncoming = new System.Windows.Forms.ToolStripButton();
            this.tsbCollectOutgoing = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.markAsReadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.markUnreadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.UpdateMessageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ignoreToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.matchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addToAccountsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.enterByHandToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rejectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mapTaxToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editEmailToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.releaseMessageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.holdMessageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tmrImport = new System.Windows.Forms.Timer(this.components);
            this.fswOutboundFiles = new System.IO.FileSystemWatcher();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.incomingItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processedItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outgoingItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sentItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.mnuMainMenu.SuspendLayout();
            this.GridContextMenuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.splitDetails.Panel1.SuspendLayout();
            this.splitDetails.Panel2.SuspendLayout();
            this.splitDetails.SuspendLayout();
            this.pnlGridAnHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.pnlDetailBackground.SuspendLayout();
            this.pnlDetailContainer.SuspendLayout();
            this.pnlMessagDetails.SuspendLayout();
            this.pnlWarning.SuspendLayout();
            this.pnlMessageHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.pnlMessageHeader2.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlNavigationHeader.SuspendLayout();
            this.tlsMainToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswOutboundFiles)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // activationToolStripMenuItem
            // 
            this.activationToolStripMenuItem.Name = "activationToolStripMenuItem";
            this.activationToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.activationToolStripMenuItem.Text = "Activation";
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.goToolStripMenuItem,
            this.messagesToolStripMenuItem2,
            this.actionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(959, 24);
            this.mnuMainMenu.TabIndex = 0;
            this.mnuMainMenu.Text = "menuStrip2";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.quitToolStripMenuItem.Text = "&Close";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardViewToolStripMenuItem,
            this.historyViewToolStripMenuItem,
            this.toolStripSeparator2,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator5,
            this.applicationLogToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // standardViewToolStripMenuItem
            // 
            this.standardViewToolStripMenuItem.Checked = true;
            this.standardViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.standardViewToolStripMenuItem.Name = "standardViewToolStripMenuItem";
            this.standardViewToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.standardViewToolStripMenuItem.Text = "&Standard View";
            this.standardViewToolStripMenuItem.Click += new System.EventHandler(this.standardViewToolStripMenuItem_Click);
            // 
            // historyViewToolStripMenuItem
            // 
            this.historyViewToolStripMenuItem.Name = "historyViewToolStripMenuItem";
            this.historyViewToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.historyViewToolStripMenuItem.Text = "&History View";
            this.historyViewToolStripMenuItem.Click += new System.EventHandler(this.historyViewToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(154, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.Refresh_16;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.RefreshView);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(154, 6);
            // 
            // applicationLogToolStripMenuItem
            // 
            this.applicationLogToolStripMenuItem.Name = "applicationLogToolStripMenuItem";
            this.applicationLogToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.applicationLogToolStripMenuItem.Text = "Application &Log";
            this.applicationLogToolStripMenuItem.Click += new System.EventHandler(this.applicationLogToolStripMenuItem_Click);
            // 
            // messagesToolStripMenuItem2
            // 
            this.messagesToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getIncomingMessagesToolStripMenuItem,
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem});
            this.messagesToolStripMenuItem2.Name = "messagesToolStripMenuItem2";
            this.messagesToolStripMenuItem2.Size = new System.Drawing.Size(66, 20);
            this.messagesToolStripMenuItem2.Text = "&Messages";
            // 
            // getIncomingMessagesToolStripMenuItem
            // 
            this.getIncomingMessagesToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.impt_161;
            this.getIncomingMessagesToolStripMenuItem.Name = "getIncomingMessagesToolStripMenuItem";
            this.getIncomingMessagesToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.getIncomingMessagesToolStripMenuItem.Text = "Collect &Incoming Messages";
            this.getIncomingMessagesToolStripMenuItem.Click += new System.EventHandler(this.GetIncoming);
            // 
            // getOutgoingMessagesFromMyAccountsToolStripMenuItem
            // 
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.exp_161;
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem.Name = "getOutgoingMessagesFromMyAccountsToolStripMenuItem";
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem.Text = "Get &Outgoing Messages from my Accounts";
            this.getOutgoingMessagesFromMyAccountsToolStripMenuItem.Click += new System.EventHandler(this.GetOutgoing);
            // 
            // actionsToolStripMenuItem
            // 
            this.actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printMessageToolStripMenuItem,
            this.markAsUnreadToolStripMenuItem1,
            this.markAsReadToolStripMenuItem,
            this.deleteMessageToolStripMenuItem,
            this.updateMessageToolStripMenuItem,
            this.ignoreMessageToolStripMenuItem1,
            this.matchMessageToolStripMenuItem,
            this.addToAccountsToolStripMenuItem,
            this.rejectMessageToolStripMenuItem,
            this.enterByHandToolStripMenuItem,
            this.mapTaxRatesToolStripMenuItem,
            this.sendMessageToolStripMenuItem,
            this.holdMessageToolStripMenuItem,
            this.releaseMessageToolStripMenuItem,
            this.editEmailAddressToolStripMenuItem});
            this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
            this.actionsToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionsToolStripMenuItem.Text = "&Actions";
            // 
            // printMessageToolStripMenuItem
            // 
            this.printMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.print_161;
            this.printMessageToolStripMenuItem.Name = "printMessageToolStripMenuItem";
            this.printMessageToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.printMessageToolStripMenuItem.Text = "&Print Message";
            this.printMessageToolStripMenuItem.Click += new System.EventHandler(this.PrintCurrentMessage);
            // 
            // markAsUnreadToolStripMenuItem1
            // 
            this.markAsUnreadToolStripMenuItem1.Image = global::Transaction_Email.Properties.Resources.UnreadMailIcon;
            this.markAsUnreadToolStripMenuItem1.Name = "markAsUnreadToolStripMenuItem1";
            this.markAsUnreadToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.markAsUnreadToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.markAsUnreadToolStripMenuItem1.Text = "Mark as &Unread";
            this.markAsUnreadToolStripMenuItem1.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // markAsReadToolStripMenuItem
            // 
            this.markAsReadToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.ReadMailIcon;
            this.markAsReadToolStripMenuItem.Name = "markAsReadToolStripMenuItem";
            this.markAsReadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.markAsReadToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.markAsReadToolStripMenuItem.Text = "Mark As &Read";
            this.markAsReadToolStripMenuItem.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // deleteMessageToolStripMenuItem
            // 
            this.deleteMessageToolStripMenuItem.Name = "deleteMessageToolStripMenuItem";
            this.deleteMessageToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.deleteMessageToolStripMenuItem.Text = "&Delete Message";
            this.deleteMessageToolStripMenuItem.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // updateMessageToolStripMenuItem
            // 
            this.updateMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.edit_16;
            this.updateMessageToolStripMenuItem.Name = "updateMessageToolStripMenuItem";
            this.updateMessageToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.updateMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.updateMessageToolStripMenuItem.Text = "Upda&te Message";
            this.updateMessageToolStripMenuItem.Click += new System.EventHandler(this.UpdateCurrentMessage);
            // 
            // ignoreMessageToolStripMenuItem1
            // 
            this.ignoreMessageToolStripMenuItem1.Name = "ignoreMessageToolStripMenuItem1";
            this.ignoreMessageToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.ignoreMessageToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.ignoreMessageToolStripMenuItem1.Text = "&Ignore Message";
            this.ignoreMessageToolStripMenuItem1.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // matchMessageToolStripMenuItem
            // 
            this.matchMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.Match_to_accounts_16;
            this.matchMessageToolStripMenuItem.Name = "matchMessageToolStripMenuItem";
            this.matchMessageToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.matchMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.matchMessageToolStripMenuItem.Text = "Mat&ch Message";
            this.matchMessageToolStripMenuItem.Click += new System.EventHandler(this.MatchCurrentMessage);
            // 
            // addToAccountsToolStripMenuItem
            // 
            this.addToAccountsToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.Add_to_accounts_16;
            this.addToAccountsToolStripMenuItem.Name = "addToAccountsToolStripMenuItem";
            this.addToAccountsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.addToAccountsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addToAccountsToolStripMenuItem.Text = "&Add To Accounts";
            this.addToAccountsToolStripMenuItem.Click += new System.EventHandler(this.AddCurrentMessageToAccounts);
            // 
            // rejectMessageToolStripMenuItem
            // 
            this.rejectMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.trash_161;
            this.rejectMessageToolStripMenuItem.Name = "rejectMessageToolStripMenuItem";
            this.rejectMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.rejectMessageToolStripMenuItem.Text = "Re&ject Message";
            this.rejectMessageToolStripMenuItem.Click += new System.EventHandler(this.RejectCurrentMessage);
            // 
            // enterByHandToolStripMenuItem
            // 
            this.enterByHandToolStripMenuItem.Name = "enterByHandToolStripMenuItem";
            this.enterByHandToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.enterByHandToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.enterByHandToolStripMenuItem.Text = "Enter &By Hand";
            this.enterByHandToolStripMenuItem.Click += new System.EventHandler(this.EnterByHand);
            // 
            // mapTaxRatesToolStripMenuItem
            // 
            this.mapTaxRatesToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.tax_16x16;
            this.mapTaxRatesToolStripMenuItem.Name = "mapTaxRatesToolStripMenuItem";
            this.mapTaxRatesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mapTaxRatesToolStripMenuItem.Text = "Map Ta&x Rates";
            this.mapTaxRatesToolStripMenuItem.Click += new System.EventHandler(this.MapTaxRates);
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.SendMail_16;
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            this.sendMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.sendMessageToolStripMenuItem.Text = "&Send Message";
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.SendCurentMessage);
            // 
            // holdMessageToolStripMenuItem
            // 
            this.holdMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.pause_16;
            this.holdMessageToolStripMenuItem.Name = "holdMessageToolStripMenuItem";
            this.holdMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.holdMessageToolStripMenuItem.Text = "&Hold Message";
            this.holdMessageToolStripMenuItem.Click += new System.EventHandler(this.HoldCurrentMessage);
            // 
            // releaseMessageToolStripMenuItem
            // 
            this.releaseMessageToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.play_16;
            this.releaseMessageToolStripMenuItem.Name = "releaseMessageToolStripMenuItem";
            this.releaseMessageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.releaseMessageToolStripMenuItem.Text = "Re&lease Message";
            this.releaseMessageToolStripMenuItem.Click += new System.EventHandler(this.ReleaseCurrentMessage);
            // 
            // editEmailAddressToolStripMenuItem
            // 
            this.editEmailAddressToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.contact_16;
            this.editEmailAddressToolStripMenuItem.Name = "editEmailAddressToolStripMenuItem";
            this.editEmailAddressToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.editEmailAddressToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.editEmailAddressToolStripMenuItem.Text = "&Edit Email Address";
            this.editEmailAddressToolStripMenuItem.Click += new System.EventHandler(this.EditEmailAddress);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maintainMatchingsToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.optionsToolStripMenuItem1});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // maintainMatchingsToolStripMenuItem
            // 
            this.maintainMatchingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customerMatchingToolStripMenuItem,
            this.supplierMatchingToolStripMenuItem});
            this.maintainMatchingsToolStripMenuItem.Name = "maintainMatchingsToolStripMenuItem";
            this.maintainMatchingsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.maintainMatchingsToolStripMenuItem.Text = "&Maintain Matchings";
            // 
            // customerMatchingToolStripMenuItem
            // 
            this.customerMatchingToolStripMenuItem.Name = "customerMatchingToolStripMenuItem";
            this.customerMatchingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.customerMatchingToolStripMenuItem.Text = "Customer Matching";
            this.customerMatchingToolStripMenuItem.Click += new System.EventHandler(this.customerMatchingToolStripMenuItem_Click);
            // 
            // supplierMatchingToolStripMenuItem
            // 
            this.supplierMatchingToolStripMenuItem.Name = "supplierMatchingToolStripMenuItem";
            this.supplierMatchingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.supplierMatchingToolStripMenuItem.Text = "Supplier Matching";
            this.supplierMatchingToolStripMenuItem.Click += new System.EventHandler(this.supplierMatchingToolStripMenuItem_Click);
            // 
            // statisticsToolStripMenuItem
            // 
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.statisticsToolStripMenuItem.Text = "&Statistics";
            this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.statisticsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem1
            // 
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.optionsToolStripMenuItem1.Text = "&Options";
            this.optionsToolStripMenuItem1.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsAndIndexToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutTransactionEmailToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsAndIndexToolStripMenuItem
            // 
            this.contentsAndIndexToolStripMenuItem.Image = global::Transaction_Email.Properties.Resources.help_16;
            this.contentsAndIndexToolStripMenuItem.Name = "contentsAndIndexToolStripMenuItem";
            this.contentsAndIndexToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.contentsAndIndexToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.contentsAndIndexToolStripMenuItem.Text = "&Contents and Index";
            this.contentsAndIndexToolStripMenuItem.Click += new System.EventHandler(this.contentsAndIndexToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // aboutTransactionEmailToolStripMenuItem
            // 
            this.aboutTransactionEmailToolStripMenuItem.Name = "aboutTransactionEmailToolStripMenuItem";
            this.aboutTransactionEmailToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutTransactionEmailToolStripMenuItem.Text = "&About Transaction Email";
            this.aboutTransactionEmailToolStripMenuItem.Click += new System.EventHandler(this.aboutTransactionEmailToolStripMenuItem_Click);
            // 
            // GridContextMenuStrip
            // 
            this.GridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printMessageToolStripMenuItem1,
            this.markAsUnreadToolStripMenuItem,
            this.markAsReadToolStripMenuItem1,
            this.updateMessageToolStripMenuItem1,
            this.deleteMessageToolStripMenuItem1,
            this.ignoreMessageToolStripMenuItem2,
            this.matchMessageToolStripMenuItem1,
            this.addToAccountsToolStripMenuItem2,
            this.rejectMessageToolStripMenuItem2,
            this.enterByHAndToolStripMenuItem1,
            this.mapTaxRatesToolStripMenuItem1,
            this.sendMessageToolStripMenuItem1,
            this.holdMessageToolStripMenuItem1,
            this.releaseMessageToolStripMenuItem1,
            this.editEmailAddressToolStripMenuItem1});
            this.GridContextMenuStrip.Name = "GridContextMenuStrip";
            this.GridContextMenuStrip.Size = new System.Drawing.Size(173, 334);
            // 
            // printMessageToolStripMenuItem1
            // 
            this.printMessageToolStripMenuItem1.Name = "printMessageToolStripMenuItem1";
            this.printMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.printMessageToolStripMenuItem1.Text = "Print Message";
            this.printMessageToolStripMenuItem1.Click += new System.EventHandler(this.PrintCurrentMessage);
            // 
            // markAsUnreadToolStripMenuItem
            // 
            this.markAsUnreadToolStripMenuItem.Name = "markAsUnreadToolStripMenuItem";
            this.markAsUnreadToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.markAsUnreadToolStripMenuItem.Text = "Mark as Unread";
            this.markAsUnreadToolStripMenuItem.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // markAsReadToolStripMenuItem1
            // 
            this.markAsReadToolStripMenuItem1.Name = "markAsReadToolStripMenuItem1";
            this.markAsReadToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.markAsReadToolStripMenuItem1.Text = "Mark As Read";
            this.markAsReadToolStripMenuItem1.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // updateMessageToolStripMenuItem1
            // 
            this.updateMessageToolStripMenuItem1.Name = "updateMessageToolStripMenuItem1";
            this.updateMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.updateMessageToolStripMenuItem1.Text = "Update Message";
            this.updateMessageToolStripMenuItem1.Click += new System.EventHandler(this.UpdateCurrentMessage);
            // 
            // deleteMessageToolStripMenuItem1
            // 
            this.deleteMessageToolStripMenuItem1.Name = "deleteMessageToolStripMenuItem1";
            this.deleteMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.deleteMessageToolStripMenuItem1.Text = "Delete Message";
            this.deleteMessageToolStripMenuItem1.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // ignoreMessageToolStripMenuItem2
            // 
            this.ignoreMessageToolStripMenuItem2.Name = "ignoreMessageToolStripMenuItem2";
            this.ignoreMessageToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.ignoreMessageToolStripMenuItem2.Text = "Ignore Message";
            this.ignoreMessageToolStripMenuItem2.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // matchMessageToolStripMenuItem1
            // 
            this.matchMessageToolStripMenuItem1.Name = "matchMessageToolStripMenuItem1";
            this.matchMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.matchMessageToolStripMenuItem1.Text = "Match Message";
            this.matchMessageToolStripMenuItem1.Click += new System.EventHandler(this.MatchCurrentMessage);
            // 
            // addToAccountsToolStripMenuItem2
            // 
            this.addToAccountsToolStripMenuItem2.Name = "addToAccountsToolStripMenuItem2";
            this.addToAccountsToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.addToAccountsToolStripMenuItem2.Text = "Add To Accounts";
            this.addToAccountsToolStripMenuItem2.Click += new System.EventHandler(this.AddCurrentMessageToAccounts);
            // 
            // rejectMessageToolStripMenuItem2
            // 
            this.rejectMessageToolStripMenuItem2.Name = "rejectMessageToolStripMenuItem2";
            this.rejectMessageToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.rejectMessageToolStripMenuItem2.Text = "Reject Message";
            this.rejectMessageToolStripMenuItem2.Click += new System.EventHandler(this.RejectCurrentMessage);
            // 
            // enterByHAndToolStripMenuItem1
            // 
            this.enterByHAndToolStripMenuItem1.Name = "enterByHAndToolStripMenuItem1";
            this.enterByHAndToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.enterByHAndToolStripMenuItem1.Text = "Enter By Hand";
            this.enterByHAndToolStripMenuItem1.Click += new System.EventHandler(this.EnterByHand);
            // 
            // mapTaxRatesToolStripMenuItem1
            // 
            this.mapTaxRatesToolStripMenuItem1.Name = "mapTaxRatesToolStripMenuItem1";
            this.mapTaxRatesToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.mapTaxRatesToolStripMenuItem1.Text = "Map Tax Rates";
            this.mapTaxRatesToolStripMenuItem1.Click += new System.EventHandler(this.MapTaxRates);
            // 
            // sendMessageToolStripMenuItem1
            // 
            this.sendMessageToolStripMenuItem1.Name = "sendMessageToolStripMenuItem1";
            this.sendMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.sendMessageToolStripMenuItem1.Text = "Send Message";
            this.sendMessageToolStripMenuItem1.Click += new System.EventHandler(this.SendCurentMessage);
            // 
            // holdMessageToolStripMenuItem1
            // 
            this.holdMessageToolStripMenuItem1.Name = "holdMessageToolStripMenuItem1";
            this.holdMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.holdMessageToolStripMenuItem1.Text = "Hold Message";
            this.holdMessageToolStripMenuItem1.Click += new System.EventHandler(this.HoldCurrentMessage);
            // 
            // releaseMessageToolStripMenuItem1
            // 
            this.releaseMessageToolStripMenuItem1.Name = "releaseMessageToolStripMenuItem1";
            this.releaseMessageToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.releaseMessageToolStripMenuItem1.Text = "Release Message";
            this.releaseMessageToolStripMenuItem1.Click += new System.EventHandler(this.ReleaseCurrentMessage);
            // 
            // editEmailAddressToolStripMenuItem1
            // 
            this.editEmailAddressToolStripMenuItem1.Name = "editEmailAddressToolStripMenuItem1";
            this.editEmailAddressToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.editEmailAddressToolStripMenuItem1.Text = "Edit Email Address";
            this.editEmailAddressToolStripMenuItem1.Click += new System.EventHandler(this.EditEmailAddress);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1,
            this.toolStripProgress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 483);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(959, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(38, 17);
            this.ToolStripStatusLabel1.Text = "Ready";
            // 
            // toolStripProgress
            // 
            this.toolStripProgress.Name = "toolStripProgress";
            this.toolStripProgress.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgress.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 49);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(959, 434);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.splitDetails);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(807, 434);
            this.pnlRight.TabIndex = 1;
            // 
            // splitDetails
            // 
            this.splitDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDetails.Location = new System.Drawing.Point(0, 0);
            this.splitDetails.Name = "splitDetails";
            this.splitDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDetails.Panel1
            // 
            this.splitDetails.Panel1.Controls.Add(this.pnlGridAnHeader);
            // 
            // splitDetails.Panel2
            // 
            this.splitDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitDetails.Panel2.Controls.Add(this.pnlDetailBackground);
            this.splitDetails.Size = new System.Drawing.Size(807, 434);
            this.splitDetails.SplitterDistance = 181;
            this.splitDetails.TabIndex = 2;
            // 
            // pnlGridAnHeader
            // 
            this.pnlGridAnHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGridAnHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGridAnHeader.Controls.Add(this.dgvMessages);
            this.pnlGridAnHeader.Controls.Add(this.pnlHeader);
            this.pnlGridAnHeader.Location = new System.Drawing.Point(0, 4);
            this.pnlGridAnHeader.Name = "pnlGridAnHeader";
            this.pnlGridAnHeader.Size = new System.Drawing.Size(802, 177);
            this.pnlGridAnHeader.TabIndex = 18;
            // 
            // dgvMessages
            // 
            this.dgvMessages.AllowUserToAddRows = false;
            this.dgvMessages.AllowUserToDeleteRows = false;
            this.dgvMessages.AllowUserToResizeRows = false;
            this.dgvMessages.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMessages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MsgID,
            this.colIsReadIcon,
            this.colUnread,
            this.colCompanyName,
            this.colMessageType,
            this.colSubject,
            this.colReceived,
            this.colStatus});
            this.dgvMessages.ContextMenuStrip = this.GridContextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessages.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMessages.Location = new System.Drawing.Point(0, 26);
            this.dgvMessages.MultiSelect = false;
            this.dgvMessages.Name = "dgvMessages";
            this.dgvMessages.ReadOnly = true;
            this.dgvMessages.RowHeadersVisible = false;
            this.dgvMessages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvMessages.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessages.Size = new System.Drawing.Size(800, 149);
            this.dgvMessages.TabIndex = 1;
            this.dgvMessages.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMessages_CellFormatting);
            this.dgvMessages.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMessages_DataBindingComplete);
            this.dgvMessages.SelectionChanged += new System.EventHandler(this.dgvMessages_SelectionChanged);
            // 
            // MsgID
            // 
            this.MsgID.DataPropertyName = "MessageId";
            this.MsgID.HeaderText = "MsgID";
            this.MsgID.Name = "MsgID";
            this.MsgID.ReadOnly = true;
            this.MsgID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MsgID.Visible = false;
            // 
            // colIsReadIcon
            // 
            this.colIsReadIcon.FillWeight = 25F;
            this.colIsReadIcon.HeaderText = "";
            this.colIsReadIcon.Name = "colIsReadIcon";
            this.colIsReadIcon.ReadOnly = true;
            this.colIsReadIcon.Width = 25;
            // 
            // colUnread
            // 
            this.colUnread.DataPropertyName = "IsUnRead";
            dataGridViewCellStyle3.NullValue = "\"\"";
            this.colUnread.DefaultCellStyle = dataGridViewCellStyle3;
            this.colUnread.HeaderText = "Unread";
            this.colUnread.Name = "colUnread";
            this.colUnread.ReadOnly = true;
            this.colUnread.Visible = false;
            // 
            // colCompanyName
            // 
            this.colCompanyName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCompanyName.DataPropertyName = "CompanyName";
            this.colCompanyName.HeaderText = "Company Name";
            this.colCompanyName.Name = "colCompanyName";
            this.colCompanyName.ReadOnly = true;
            this.colCompanyName.Width = 167;
            // 
            // colMessageType
            // 
            this.colMessageType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMessageType.DataPropertyName = "MessageTypeDescription";
            this.colMessageType.HeaderText = "Type";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.ReadOnly = true;
            this.colMessageType.Width = 150;
            // 
            // colSubject
            // 
            this.colSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSubject.DataPropertyName = "Subject";
            this.colSubject.HeaderText = "Subject";
            this.colSubject.Name = "colSubject";
            this.colSubject.ReadOnly = true;
            // 
            // colReceived
            // 
            this.colReceived.DataPropertyName = "MessageDate";
            dataGridViewCellStyle4.Format = "g";
            dataGridViewCellStyle4.NullValue = null;
            this.colReceived.DefaultCellStyle = dataGridViewCellStyle4;
            this.colReceived.HeaderText = "Received";
            this.colReceived.Name = "colReceived";
            this.colReceived.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusDescription";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblSubCaption);
            this.pnlHeader.Controls.Add(this.lblCaption);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(800, 26);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblSubCaption
            // 
            this.lblSubCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubCaption.AutoSize = true;
            this.lblSubCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSubCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCaption.ForeColor = System.Drawing.Color.White;
            this.lblSubCaption.Location = new System.Drawing.Point(721, 4);
            this.lblSubCaption.Name = "lblSubCaption";
            this.lblSubCaption.Size = new System.Drawing.Size(60, 17);
            this.lblSubCaption.TabIndex = 1;
            this.lblSubCaption.Text = "0 items";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(6, 1);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(168, 20);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Incoming Messages";
            // 
            // pnlDetailBackground
            // 
            this.pnlDetailBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailBackground.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlDetailBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetailBackground.Controls.Add(this.pnlDetailContainer);
            this.pnlDetailBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlDetailBackground.Name = "pnlDetailBackground";
            this.pnlDetailBackground.Size = new System.Drawing.Size(802, 246);
            this.pnlDetailBackground.TabIndex = 34;
            // 
            // pnlDetailContainer
            // 
            this.pnlDetailContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailContainer.BackColor = System.Drawing.SystemColors.Window;
            this.pnlDetailContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetailContainer.Controls.Add(this.pnlMessagDetails);
            this.pnlDetailContainer.Controls.Add(this.pnlDetailSeparator2);
            this.pnlDetailContainer.Controls.Add(this.pnlDetailSeparator);
            this.pnlDetailContainer.Controls.Add(this.pnlWarning);
            this.pnlDetailContainer.Controls.Add(this.pnlMessageHistory);
            this.pnlDetailContainer.Controls.Add(this.llbHistoryView);
            this.pnlDetailContainer.Controls.Add(this.txtSubject);
            this.pnlDetailContainer.Controls.Add(this.llbStandardView);
            this.pnlDetailContainer.Controls.Add(this.pnlMessageHeader2);
            this.pnlDetailContainer.Controls.Add(this.lblSubject);
            this.pnlDetailContainer.Controls.Add(this.txtFrom);
            this.pnlDetailContainer.Controls.Add(this.lblFrom);
            this.pnlDetailContainer.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailContainer.Name = "pnlDetailContainer";
            this.pnlDetailContainer.Size = new System.Drawing.Size(794, 238);
            this.pnlDetailContainer.TabIndex = 33;
            // 
            // pnlMessagDetails
            // 
            this.pnlMessagDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessagDetails.Controls.Add(this.webCurrentMessage);
            this.pnlMessagDetails.Location = new System.Drawing.Point(0, 48);
            this.pnlMessagDetails.Name = "pnlMessagDetails";
            this.pnlMessagDetails.Size = new System.Drawing.Size(792, 166);
            this.pnlMessagDetails.TabIndex = 30;
            // 
            // webCurrentMessage
            // 
            this.webCurrentMessage.AllowWebBrowserDrop = false;
            this.webCurrentMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webCurrentMessage.Location = new System.Drawing.Point(0, 0);
            this.webCurrentMessage.MinimumSize = new System.Drawing.Size(20, 20);
            this.webCurrentMessage.Name = "webCurrentMessage";
            this.webCurrentMessage.ScriptErrorsSuppressed = true;
            this.webCurrentMessage.Size = new System.Drawing.Size(792, 166);
            this.webCurrentMessage.TabIndex = 15;
            this.webCurrentMessage.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.webCurrentMessage.WebBrowserShortcutsEnabled = false;
            this.webCurrentMessage.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webCurrentMessage_Navigated);
            // 
            // pnlDetailSeparator2
            // 
            this.pnlDetailSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetailSeparator2.Location = new System.Drawing.Point(0, 217);
            this.pnlDetailSeparator2.Name = "pnlDetailSeparator2";
            this.pnlDetailSeparator2.Size = new System.Drawing.Size(792, 2);
            this.pnlDetailSeparator2.TabIndex = 32;
            // 
            // pnlDetailSeparator
            // 
            this.pnlDetailSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetailSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetailSeparator.Location = new System.Drawing.Point(0, 44);
            this.pnlDetailSeparator.Name = "pnlDetailSeparator";
            this.pnlDetailSeparator.Size = new System.Drawing.Size(792, 2);
            this.pnlDetailSeparator.TabIndex = 32;
            // 
            // pnlWarning
            // 
            this.pnlWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWarning.Controls.Add(this.pnlWarningIcon);
            this.pnlWarning.Controls.Add(this.lblWarning);
            this.pnlWarning.Location = new System.Drawing.Point(484, 215);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(303, 21);
            this.pnlWarning.TabIndex = 32;
            // 
            // pnlWarningIcon
            // 
            this.pnlWarningIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWarningIcon.BackgroundImage")));
            this.pnlWarningIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlWarningIcon.Location = new System.Drawing.Point(5, 3);
            this.pnlWarningIcon.Name = "pnlWarningIcon";
            this.pnlWarningIcon.Size = new System.Drawing.Size(18, 17);
            this.pnlWarningIcon.TabIndex = 1;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(29, 5);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(263, 13);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.Text = "Warning: This message may have been tampered with";
            // 
            // pnlMessageHistory
            // 
            this.pnlMessageHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageHistory.Controls.Add(this.dgvHistory);
            this.pnlMessageHistory.Location = new System.Drawing.Point(0, 48);
            this.pnlMessageHistory.Name = "pnlMessageHistory";
            this.pnlMessageHistory.Size = new System.Drawing.Size(792, 166);
            this.pnlMessageHistory.TabIndex = 29;
            this.pnlMessageHistory.Visible = false;
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HistoryDate,
            this.HistoryTime,
            this.EventMeaning,
            this.Details});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHistory.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistory.Location = new System.Drawing.Point(0, 0);
            this.dgvHistory.MultiSelect = false;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(792, 166);
            this.dgvHistory.TabIndex = 0;
            this.dgvHistory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHistory_CellFormatting);
            // 
            // HistoryDate
            // 
            this.HistoryDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HistoryDate.DataPropertyName = "DateAndTime";
            this.HistoryDate.HeaderText = "Date";
            this.HistoryDate.Name = "HistoryDate";
            this.HistoryDate.ReadOnly = true;
            // 
            // HistoryTime
            // 
            this.HistoryTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.HistoryTime.DataPropertyName = "DateAndTime";
            this.HistoryTime.HeaderText = "Time";
            this.HistoryTime.Name = "HistoryTime";
            this.HistoryTime.ReadOnly = true;
            // 
            // EventMeaning
            // 
            this.EventMeaning.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EventMeaning.DataPropertyName = "EventMeaning";
            this.EventMeaning.HeaderText = "Event";
            this.EventMeaning.Name = "EventMeaning";
            this.EventMeaning.ReadOnly = true;
            // 
            // Details
            // 
            this.Details.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Details.DataPropertyName = "ExtraData";
            this.Details.HeaderText = "Details";
            this.Details.Name = "Details";
            this.Details.ReadOnly = true;
            // 
            // llbHistoryView
            // 
            this.llbHistoryView.ActiveLinkColor = System.Drawing.Color.Black;
            this.llbHistoryView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llbHistoryView.AutoSize = true;
            this.llbHistoryView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbHistoryView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbHistoryView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llbHistoryView.LinkColor = System.Drawing.Color.Black;
            this.llbHistoryView.Location = new System.Drawing.Point(105, 220);
            this.llbHistoryView.Name = "llbHistoryView";
            this.llbHistoryView.Size = new System.Drawing.Size(65, 13);
            this.llbHistoryView.TabIndex = 5;
            this.llbHistoryView.TabStop = true;
            this.llbHistoryView.Text = "History View";
            this.llbHistoryView.VisitedLinkColor = System.Drawing.Color.Black;
            this.llbHistoryView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbHistoryView_LinkClicked);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSubject.Location = new System.Drawing.Point(55, 25);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(324, 13);
            this.txtSubject.TabIndex = 3;
            // 
            // llbStandardView
            // 
            this.llbStandardView.ActiveLinkColor = System.Drawing.Color.Black;
            this.llbStandardView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llbStandardView.AutoSize = true;
            this.llbStandardView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbStandardView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbStandardView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llbStandardView.LinkColor = System.Drawing.Color.Black;
            this.llbStandardView.Location = new System.Drawing.Point(4, 220);
            this.llbStandardView.Name = "llbStandardView";
            this.llbStandardView.Size = new System.Drawing.Size(89, 13);
            this.llbStandardView.TabIndex = 4;
            this.llbStandardView.TabStop = true;
            this.llbStandardView.Text = "Standard View";
            this.llbStandardView.VisitedLinkColor = System.Drawing.Color.Black;
            this.llbStandardView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbStandardView_LinkClicked);
            // 
            // pnlMessageHeader2
            // 
            this.pnlMessageHeader2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageHeader2.Controls.Add(this.txtProducts);
            this.pnlMessageHeader2.Controls.Add(this.lblProducts);
            this.pnlMessageHeader2.Controls.Add(this.txtSageCode);
            this.pnlMessageHeader2.Controls.Add(this.lblCustomer);
            this.pnlMessageHeader2.Controls.Add(this.txtStatus);
            this.pnlMessageHeader2.Controls.Add(this.txtReceived);
            this.pnlMessageHeader2.Controls.Add(this.lblStatus);
            this.pnlMessageHeader2.Controls.Add(this.lblReceived);
            this.pnlMessageHeader2.Location = new System.Drawing.Point(387, 6);
            this.pnlMessageHeader2.Name = "pnlMessageHeader2";
            this.pnlMessageHeader2.Size = new System.Drawing.Size(403, 35);
            this.pnlMessageHeader2.TabIndex = 31;
            // 
            // txtProducts
            // 
            this.txtProducts.BackColor = System.Drawing.SystemColors.Window;
            this.txtProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProducts.Location = new System.Drawing.Point(304, 19);
            this.txtProducts.Name = "txtProducts";
            this.txtProducts.Size = new System.Drawing.Size(95, 13);
            this.txtProducts.TabIndex = 7;
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProducts.Location = new System.Drawing.Point(190, 19);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(57, 13);
            this.lblProducts.TabIndex = 6;
            this.lblProducts.Text = "Products";
            // 
            // txtSageCode
            // 
            this.txtSageCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtSageCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSageCode.Location = new System.Drawing.Point(304, 1);
            this.txtSageCode.Name = "txtSageCode";
            this.txtSageCode.Size = new System.Drawing.Size(95, 13);
            this.txtSageCode.TabIndex = 3;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(190, 1);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(111, 13);
            this.lblCustomer.TabIndex = 2;
            this.lblCustomer.Text = "Customer/Supplier";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.Window;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatus.Location = new System.Drawing.Point(64, 19);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(123, 13);
            this.txtStatus.TabIndex = 5;
            // 
            // txtReceived
            // 
            this.txtReceived.BackColor = System.Drawing.SystemColors.Window;
            this.txtReceived.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReceived.Location = new System.Drawing.Point(64, 1);
            this.txtReceived.Name = "txtReceived";
            this.txtReceived.Size = new System.Drawing.Size(123, 13);
            this.txtReceived.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(3, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status";
            // 
            // lblReceived
            // 
            this.lblReceived.AutoSize = true;
            this.lblReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceived.Location = new System.Drawing.Point(3, 1);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new System.Drawing.Size(61, 13);
            this.lblReceived.TabIndex = 0;
            this.lblReceived.Text = "Received";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.Location = new System.Drawing.Point(0, 25);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(50, 13);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "Subject";
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrom.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFrom.Location = new System.Drawing.Point(55, 6);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(324, 13);
            this.txtFrom.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(0, 6);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(34, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlNavigation);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(150, 434);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNavigation.Controls.Add(this.tvNavigation);
            this.pnlNavigation.Controls.Add(this.pnlNavigationHeader);
            this.pnlNavigation.Location = new System.Drawing.Point(3, 4);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(144, 427);
            this.pnlNavigation.TabIndex = 2;
            // 
            // tvNavigation
            // 
            this.tvNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvNavigation.HideSelection = false;
            this.tvNavigation.ImageIndex = 0;
            this.tvNavigation.ImageList = this.imageList1;
            this.tvNavigation.Location = new System.Drawing.Point(0, 26);
            this.tvNavigation.Name = "tvNavigation";
            treeNode1.ImageKey = "IPML.ICO";
            treeNode1.Name = "tvnIncomingItems";
            treeNode1.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode1.SelectedImageKey = "IPML.ICO";
            treeNode1.Tag = "1";
            treeNode1.Text = "Incoming Items";
            treeNode2.ImageIndex = 0;
            treeNode2.Name = "tvnProcessedItems";
            treeNode2.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode2.SelectedImageIndex = 0;
            treeNode2.Tag = "2";
            treeNode2.Text = "Processed Items";
            treeNode3.ImageIndex = 3;
            treeNode3.Name = "tvnOutgoingItems";
            treeNode3.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode3.SelectedImageIndex = 3;
            treeNode3.Tag = "3";
            treeNode3.Text = "Outgoing Items";
            treeNode4.ImageIndex = 4;
            treeNode4.Name = "tvnSentItems";
            treeNode4.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode4.SelectedImageIndex = 4;
            treeNode4.Tag = "4";
            treeNode4.Text = "Sent Items";
            this.tvNavigation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.tvNavigation.Scrollable = false;
            this.tvNavigation.SelectedImageIndex = 0;
            this.tvNavigation.ShowLines = false;
            this.tvNavigation.ShowPlusMinus = false;
            this.tvNavigation.ShowRootLines = false;
            this.tvNavigation.Size = new System.Drawing.Size(144, 400);
            this.tvNavigation.TabIndex = 4;
            this.tvNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNavigation_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "mail.ico");
            this.imageList1.Images.SetKeyName(1, "IPML.ICO");
            this.imageList1.Images.SetKeyName(2, "SingleMessage.ico");
            this.imageList1.Images.SetKeyName(3, "MessageQueuing.ico");
            this.imageList1.Images.SetKeyName(4, "Messages.ico");
            // 
            // pnlNavigationHeader
            // 
            this.pnlNavigationHeader.Controls.Add(this.lblNavigationHeading);
            this.pnlNavigationHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigationHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigationHeader.Name = "pnlNavigationHeader";
            this.pnlNavigationHeader.Size = new System.Drawing.Size(142, 27);
            this.pnlNavigationHeader.TabIndex = 3;
            // 
            // lblNavigationHeading
            // 
            this.lblNavigationHeading.AutoSize = true;
            this.lblNavigationHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblNavigationHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavigationHeading.ForeColor = System.Drawing.Color.White;
            this.lblNavigationHeading.Location = new System.Drawing.Point(3, 1);
            this.lblNavigationHeading.Name = "lblNavigationHeading";
            this.lblNavigationHeading.Size = new System.Drawing.Size(69, 20);
            this.lblNavigationHeading.TabIndex = 0;
            this.lblNavigationHeading.Text = "Folders";
            // 
            // bgwImportMessages
            // 
            this.bgwImportMessages.WorkerReportsProgress = true;
            this.bgwImportMessages.WorkerSupportsCancellation = true;
            this.bgwImportMessages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.bgwImportMessages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.bgwImportMessages.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // tlsMainToolbar
            // 
            this.tlsMainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCollectIncoming,
            this.tsbCollectOutgoing,
            this.tsbRefresh,
            this.toolStripSeparator4,
            this.printToolStripButton,
            this.markAsReadToolStripButton,
            this.markUnreadToolStripButton,
            this.toolStripSeparator7,
            this.deleteToolStripButton,
            this.UpdateMessageToolStripButton,
            this.ignoreToolStripButton,
            this.matchToolStripButton,
            this.addToAccountsToolStripButton,
            this.enterByHandToolStripButton,
            this.rejectToolStripButton,
            this.mapTaxToolStripButton,
            this.editEmailToolStripButton,
            this.toolStripSeparator6,
            this.sendToolStripButton,
            this.releaseMessageToolStripButton,
            this.holdMessageToolStripButton,
            this.toolStripSeparator1,
            this.helpToolStripButton});
            this.tlsMainToolbar.Location = new System.Drawing.Point(0, 24);
            this.tlsMainToolbar.Name = "tlsMainToolbar";
            this.tlsMainToolbar.Size = new System.Drawing.Size(959, 25);
            this.tlsMainToolbar.TabIndex = 1;
            this.tlsMainToolbar.Text = "toolStrip1";
            // 
            // tsbCollectIncoming
            // 
            this.tsbCollectIncoming.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCollectIncoming.Image = global::Transaction_Email.Properties.Resources.impt_161;
            this.tsbCollectIncoming.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCollectIncoming.Name = "tsbCollectIncoming";
            this.tsbCollectIncoming.Size = new System.Drawing.Size(23, 22);
            this.tsbCollectIncoming.Text = "Collect Incoming Messages";
            this.tsbCollectIncoming.Click += new System.EventHandler(this.GetIncoming);
            // 
            // tsbCollectOutgoing
            // 
            this.tsbCollectOutgoing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCollectOutgoing.Image = global::Transaction_Email.Properties.Resources.exp_161;
            this.tsbCollectOutgoing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCollectOutgoing.Name = "tsbCollectOutgoing";
            this.tsbCollectOutgoing.Size = new System.Drawing.Size(23, 22);
            this.tsbCollectOutgoing.Text = "Collect Outgoing Messages";
            this.tsbCollectOutgoing.Click += new System.EventHandler(this.GetOutgoing);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::Transaction_Email.Properties.Resources.Refresh_16;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.Text = "Refresh View";
            this.tsbRefresh.Click += new System.EventHandler(this.RefreshView);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::Transaction_Email.Properties.Resources.print_161;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print Message";
            this.printToolStripButton.Click += new System.EventHandler(this.PrintCurrentMessage);
            // 
            // markAsReadToolStripButton
            // 
            this.markAsReadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.markAsReadToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("markAsReadToolStripButton.Image")));
            this.markAsReadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.markAsReadToolStripButton.Name = "markAsReadToolStripButton";
            this.markAsReadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.markAsReadToolStripButton.Text = "Mark As Read";
            this.markAsReadToolStripButton.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // markUnreadToolStripButton
            // 
            this.markUnreadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.markUnreadToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("markUnreadToolStripButton.Image")));
            this.markUnreadToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.markUnreadToolStripButton.Name = "markUnreadToolStripButton";
            this.markUnreadToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.markUnreadToolStripButton.Text = "Mark As Unread";
            this.markUnreadToolStripButton.Click += new System.EventHandler(this.SetReadStatus);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripButton.Image")));
            this.deleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteToolStripButton.Text = "Delete Message";
            this.deleteToolStripButton.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // UpdateMessageToolStripButton
            // 
            this.UpdateMessageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UpdateMessageToolStripButton.Image = global::Transaction_Email.Properties.Resources.edit_16;
            this.UpdateMessageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UpdateMessageToolStripButton.Name = "UpdateMessageToolStripButton";
            this.UpdateMessageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.UpdateMessageToolStripButton.Text = "Update Message";
            this.UpdateMessageToolStripButton.Click += new System.EventHandler(this.UpdateCurrentMessage);
            // 
            // ignoreToolStripButton
            // 
            this.ignoreToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ignoreToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ignoreToolStripButton.Image")));
            this.ignoreToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ignoreToolStripButton.Name = "ignoreToolStripButton";
            this.ignoreToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ignoreToolStripButton.Text = "Ignore Message";
            this.ignoreToolStripButton.Click += new System.EventHandler(this.DeleteCurrentMessage);
            // 
            // matchToolStripButton
            // 
            this.matchToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.matchToolStripButton.Image = global::Transaction_Email.Properties.Resources.Match_to_accounts_16;
            this.matchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.matchToolStripButton.Name = "matchToolStripButton";
            this.matchToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.matchToolStripButton.Text = "Match Message";
            this.matchToolStripButton.Click += new System.EventHandler(this.MatchCurrentMessage);
            // 
            // addToAccountsToolStripButton
            // 
            this.addToAccountsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addToAccountsToolStripButton.Image = global::Transaction_Email.Properties.Resources.Add_to_accounts_16;
            this.addToAccountsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addToAccountsToolStripButton.Name = "addToAccountsToolStripButton";
            this.addToAccountsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addToAccountsToolStripButton.Text = "Add To Accounts";
            this.addToAccountsToolStripButton.Click += new System.EventHandler(this.AddCurrentMessageToAccounts);
            // 
            // enterByHandToolStripButton
            // 
            this.enterByHandToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.enterByHandToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("enterByHandToolStripButton.Image")));
            this.enterByHandToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.enterByHandToolStripButton.Name = "enterByHandToolStripButton";
            this.enterByHandToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.enterByHandToolStripButton.Text = "Enter By Hand";
            this.enterByHandToolStripButton.Click += new System.EventHandler(this.EnterByHand);
            // 
            // rejectToolStripButton
            // 
            this.rejectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rejectToolStripButton.Image = global::Transaction_Email.Properties.Resources.trash_161;
            this.rejectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rejectToolStripButton.Name = "rejectToolStripButton";
            this.rejectToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.rejectToolStripButton.Text = "Reject Message";
            this.rejectToolStripButton.Click += new System.EventHandler(this.RejectCurrentMessage);
            // 
            // mapTaxToolStripButton
            // 
            this.mapTaxToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mapTaxToolStripButton.Image = global::Transaction_Email.Properties.Resources.tax_16x16;
            this.mapTaxToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mapTaxToolStripButton.Name = "mapTaxToolStripButton";
            this.mapTaxToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.mapTaxToolStripButton.Text = "Map Tax Rates";
            this.mapTaxToolStripButton.Click += new System.EventHandler(this.MapTaxRates);
            // 
            // editEmailToolStripButton
            // 
            this.editEmailToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editEmailToolStripButton.Image = global::Transaction_Email.Properties.Resources.contact_16;
            this.editEmailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editEmailToolStripButton.Name = "editEmailToolStripButton";
            this.editEmailToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.editEmailToolStripButton.Text = "Edit email Address";
            this.editEmailToolStripButton.Click += new System.EventHandler(this.EditEmailAddress);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // sendToolStripButton
            // 
            this.sendToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sendToolStripButton.Image = global::Transaction_Email.Properties.Resources.SendMail_16;
            this.sendToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendToolStripButton.Name = "sendToolStripButton";
            this.sendToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.sendToolStripButton.Text = "Send Message";
            this.sendToolStripButton.Click += new System.EventHandler(this.SendCurentMessage);
            // 
            // releaseMessageToolStripButton
            // 
            this.releaseMessageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.releaseMessageToolStripButton.Image = global::Transaction_Email.Properties.Resources.play_16;
            this.releaseMessageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.releaseMessageToolStripButton.Name = "releaseMessageToolStripButton";
            this.releaseMessageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.releaseMessageToolStripButton.Text = "Release Message";
            this.releaseMessageToolStripButton.Click += new System.EventHandler(this.ReleaseCurrentMessage);
            // 
            // holdMessageToolStripButton
            // 
            this.holdMessageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.holdMessageToolStripButton.Image = global::Transaction_Email.Properties.Resources.pause_16;
            this.holdMessageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.holdMessageToolStripButton.Name = "holdMessageToolStripButton";
            this.holdMessageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.holdMessageToolStripButton.Text = "Hold Message";
            this.holdMessageToolStripButton.Click += new System.EventHandler(this.HoldCurrentMessage);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = global::Transaction_Email.Properties.Resources.help_16;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new System.EventHandler(this.contentsAndIndexToolStripMenuItem_Click);
            // 
            // tmrImport
            // 
            this.tmrImport.Tick += new System.EventHandler(this.tmrImport_Tick);
            // 
            // fswOutboundFiles
            // 
            this.fswOutboundFiles.EnableRaisingEvents = true;
            this.fswOutboundFiles.Filter = "*.xml";
            this.fswOutboundFiles.SynchronizingObject = this;
            this.fswOutboundFiles.Created += new System.IO.FileSystemEventHandler(this.fswOutboundFiles_Created);
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incomingItemsToolStripMenuItem,
            this.processedItemsToolStripMenuItem,
            this.outgoingItemsToolStripMenuItem,
            this.sentItemsToolStripMenuItem});
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Size = new System.Drawing.Size(32, 20);
            this.goToolStripMenuItem.Text = "Go";
            // 
            // incomingItemsToolStripMenuItem
            // 
            this.incomingItemsToolStripMenuItem.Name = "incomingItemsToolStripMenuItem";
            this.incomingItemsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.incomingItemsToolStripMenuItem.Text = "Incoming Items";
            this.incomingItemsToolStripMenuItem.Click += new System.EventHandler(this.incomingItemsToolStripMenuItem_Click);
            // 
            // processedItemsToolStripMenuItem
            // 
            this.processedItemsToolStripMenuItem.Name = "processedItemsToolStripMenuItem";
            this.processedItemsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.processedItemsToolStripMenuItem.Text = "Processed Items";
            this.processedItemsToolStripMenuItem.Click += new System.EventHandler(this.processedItemsToolStripMenuItem_Click);
            // 
            // outgoingItemsToolStripMenuItem
            // 
            this.outgoingItemsToolStripMenuItem.Name = "outgoingItemsToolStripMenuItem";
            this.outgoingItemsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.outgoingItemsToolStripMenuItem.Text = "Outgoing Items";
            this.outgoingItemsToolStripMenuItem.Click += new System.EventHandler(this.outgoingItemsToolStripMenuItem_Click);
            // 
            // sentItemsToolStripMenuItem
            // 
            this.sentItemsToolStripMenuItem.Name = "sentItemsToolStripMenuItem";
            this.sentItemsToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.sentItemsToolStripMenuItem.Text = "Sent Items";
            this.sentItemsToolStripMenuItem.Click += new System.EventHandler(this.sentItemsToolStripMenuItem_Click);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.pnlLeft);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.pnlRight);
            this.splitMain.Size = new System.Drawing.Size(959, 434);
            this.splitMain.SplitterDistance = 150;
            this.splitMain.SplitterWidth = 2;
            this.splitMain.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(959, 505);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.tlsMainToolbar);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.mnuMainMenu);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this, "Transaction_eMail/General_Info/The_T-Mail_Window.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Sage 50 Transaction Email";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            this.GridContextMenuStrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.splitDetails.Panel1.ResumeLayout(false);
            this.splitDetails.Panel2.ResumeLayout(false);
            this.splitDetails.ResumeLayout(false);
            this.pnlGridAnHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlDetailBackground.ResumeLayout(false);
            this.pnlDetailContainer.ResumeLayout(false);
            this.pnlDetailContainer.PerformLayout();
            this.pnlMessagDetails.ResumeLayout(false);
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.pnlMessageHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.pnlMessageHeader2.ResumeLayout(false);
            this.pnlMessageHeader2.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNavigationHeader.ResumeLayout(false);
            this.pnlNavigationHeader.PerformLayout();
            this.tlsMainToolbar.ResumeLayout(false);
            this.tlsMainToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswOutboundFiles)).EndInit();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
	}
}
