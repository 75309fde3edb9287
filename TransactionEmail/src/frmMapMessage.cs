/*
 * Shows one received message, parsed from the XML held on a MessageRecord, and lets the user
 * confirm the customer or supplier account, choose how an invoice is matched, and map each line to
 * a product or nominal account. The constructor parses the XML and collapses the matching-options
 * pane for anything but an invoice. Load then restores the saved window bounds and binds the
 * controls. The lookups and child dialogs edit the shared transaction in place, and OK runs the
 * automatic mapping and writes the transaction, its status and an event back through the record.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using MsgTransaction = Sage.Business.SDO.MsgTransaction;

namespace Transaction_Email {
    public partial class frmMapMessage : Form {
        /// <summary>
        /// The record being matched: its XML is read once in the constructor and replaced on OK by
        /// the edited transaction, along with its status and unmatched line count.
        /// </summary>
        MessageRecord _matchRecord;
        /// <summary>
        /// The parsed transaction that the grid and text boxes bind to; lookups write codes into it
        /// and child dialogs receive it by ref, so all edits land in this one object.
        /// </summary>
        MsgTransaction _transactionDetails;
        /// <summary>
        /// Supplies the accounts location for every lookup and holds the window bounds read on load
        /// and written on closing.
        /// </summary>
        Sage.Data.Tmail.ConfigurationSettings _config;
        /// <summary>
        /// Starts as a user cancel; btnCancel_Click is the only place that sets it.
        /// </summary>
        private eMappingResults _mappingResults = eMappingResults.eUserCancel;

        /// <summary>
        /// Throws, after logging, when the record's XML is empty or cannot be parsed, so the caller
        /// must catch before showing the form.
        /// </summary>
        public frmMapMessage(MessageRecord RecordToMatch, Sage.Data.Tmail.ConfigurationSettings Config) {
            InitializeComponent();

            _config = Config;
            _matchRecord = RecordToMatch;

            try {
                if (_matchRecord.HermesXMLDoc == string.Empty) {
                    throw new Exception("XML data missing");
                }

                var x = new XmlDocument();

                x.LoadXml(_matchRecord.HermesXMLDoc);

                _transactionDetails = new MsgTransaction(x, _config);

                // Only an invoice keeps the matching-options pane; orders and other types have it
                // collapsed before the form is first shown.
                ShowMatchinOptionsPane(_transactionDetails.TransactionType == eMsgTypeID.eInvoice);
            }
            catch (Exception ex) {
                Errors.WriteLog("Error in frmMapMessage constructor: " + ex.Message, Errors.eTraceLevel.eError);
                throw;
            }
        }

        /// <summary>
        /// Changes the height only when the pane's state actually flips, so calling it twice with
        /// the same value does not shrink or grow the form twice. Worked example: hiding the
        /// 138-pixel pane moves the lines panel up to top 190, and showing it again on a visible
        /// form puts the lines at 190 + 138 + 2 = 330, the designer's position.
        /// </summary>
        private void ShowMatchinOptionsPane(bool ShowPane) {
            this.SuspendLayout();

            // Before the form is shown, Visible reads false for every child control, so the
            // !this.Visible test lets the constructor collapse the pane for non-invoices. When the
            // form is hidden and ShowPane is true, the designer's height is kept: Mono reports a
            // PreferredSize that leaves too little room for the pane and the lines.
            if (!ShowPane && (pnlMatchingOption.Visible || !this.Visible)) {
                this.Height = this.PreferredSize.Height - pnlMatchingOption.Height;
                pnlMatchLines.Top = pnlMatchingOption.Top;
            }
            else if (ShowPane && !pnlMatchingOption.Visible && this.Visible) {
                this.Height = this.PreferredSize.Height + pnlMatchingOption.Height;
                pnlMatchLines.Top = pnlMatchingOption.Bottom + 2;
            }

            // The width follows the preferred size in both branches, including when no height
            // change was made.
            this.Width = this.PreferredSize.Width;

            this.ResumeLayout();

            // Keeps the lines panel just above the buttons, as designed: Mono keeps the height it had
            // before the form was resized.
            pnlMatchLines.Height = btnOK.Top - 3 - pnlMatchLines.Top;

            // Visibility is set last because both tests above read the pane's previous Visible
            // value.
            pnlMatchingOption.Visible = ShowPane;
        }

        /// <summary>
        /// Read-only view of the outcome field.
        /// </summary>
        eMappingResults MappingResults {
            get { return _mappingResults; }
        }

        private void frmMapMessage_Load(object sender, EventArgs e) {
            // This runs after the constructor sized the form, so a saved size from the
            // configuration replaces the height set by ShowMatchinOptionsPane (on an invoice, only a
            // taller one).
            RestoreWindowSettings();

            // Binding runs after the size is restored.
            BindData();
        }

        /// <summary>
        /// Nothing is bound when the transaction failed to load. AutoGenerateColumns is turned off
        /// so only the designer's columns appear, each filled through its DataPropertyName. Orders
        /// bind the buyer and hide the nominal column; every other type binds the supplier and
        /// hides colSageCode. Each DataBindings.Add binds a text box's Text once, so a second call
        /// on the same form would throw on the duplicate binding.
        /// </summary>
        private void BindData() {
            if (_transactionDetails == null) { return; }

            dgvLines.AutoGenerateColumns = false;
            dgvLines.DataSource = _transactionDetails.Lines.Items;

            if (_matchRecord.MessageType == eMsgTypeID.eOrder) {
                //  Customer
                txtLineTotal.DataBindings.Add("Text", _transactionDetails, "Total.TaxableTotal");
                txtItemDetails.DataBindings.Add("Text", _transactionDetails, "Buyer.AddressString");
                txtAccRef.DataBindings.Add("Text", _transactionDetails, "Buyer.SageCode");
                colNominal.Visible = false;
            }
            else {
                //  Supplier
                txtLineTotal.DataBindings.Add("Text", _transactionDetails, "Total.LineValueTotal");
                txtItemDetails.DataBindings.Add("Text", _transactionDetails, "Supplier.AddressString");
                txtAccRef.DataBindings.Add("Text", _transactionDetails, "Supplier.SageCode");
                colSageCode.Visible = false;
            }

            // Fills the read-only name and address from the accounts data for the bound reference.
            SetAccountDetails(txtAccRef, txtAccountName, txtAddress);
        }

        /// <summary>
        /// The picker lists customers for an order and suppliers otherwise. An empty pick leaves
        /// the reference as it was, and so does any exception, which is logged and reported in a
        /// message box.
        /// </summary>
        private void LookupAccount(object sender, TextBox AccountRef) {
            frmMapPickItem.eItemsTypes pickType;

            if (_matchRecord.MessageType == eMsgTypeID.eOrder) {
                pickType = frmMapPickItem.eItemsTypes.eCustomerAccount;
            }
            else {
                pickType = frmMapPickItem.eItemsTypes.eSupplierAccount;
            }

            try {
                var dlg = new frmMapPickItem(_config.AccountsLocation);
                string acRef = dlg.PickItem(pickType, AccountRef.Text);

                if (acRef != string.Empty) {
                    AccountRef.Text = acRef;
                }
            }
            catch (Exception ex) {
                // The reference is left as it was.
                Errors.WriteLog("Error in frmMapMessage.LookupAcount: " + ex.Message, Errors.eTraceLevel.eError);
                MessageBox.Show("Unable to display the account list. See the application log for further details.");
            }
        }

        /// <summary>
        /// Picks a ledger code and checks it exists before applying it. On success the code goes
        /// into the transaction and into every line, and each line's product code is cleared so the
        /// lines map to the nominal account alone. A cancelled pick or an unknown code changes
        /// nothing; an exception clears only the description.
        /// </summary>
        private void GetNominalDetails(Button sender, TextBox AccRef, TextBox Description) {
            try {
                var dlg = new frmMapPickItem(_config.AccountsLocation);
                string acRef = dlg.PickItem(frmMapPickItem.eItemsTypes.eLedger, AccRef.Text);

                if (acRef == string.Empty) { return; }

                var nl = new SDONominalAccounts(_config.AccountsLocation);

                if (nl.Find(acRef, false)) {
                    AccRef.Text = acRef;

                    Description.Text = nl.NominalAccount.AccountName;

                    _transactionDetails.SageNLCode = acRef;

                    foreach (MsgTransactionLine l in _transactionDetails.Lines.Items) {
                        l.SageNLCode = acRef;
                        l.Product.SageCode = string.Empty;
                    }

                    dgvLines.Refresh();
                }
            }
            catch (Exception ex) {
                Errors.WriteLog("Error in frmMapMessage.GetNominalDetails: " + ex.Message, Errors.eTraceLevel.eError);
                Description.Text = string.Empty;
            }
        }

        /// <summary>
        /// Does nothing for an empty reference or one the accounts data cannot find. A found
        /// account writes its AcRef back to the buyer or supplier, so the transaction carries the
        /// code as the accounts data returns it. Address may be null, in which case only the name
        /// is filled.
        /// </summary>
        private void SetAccountDetails(TextBox AccRef, TextBox AccName, TextBox Address) {
            if (AccRef.Text == string.Empty) { return; }

            if (_matchRecord.MessageType == eMsgTypeID.eOrder) {
                var c = new SDOCustomers(_config.AccountsLocation);

                if (!c.Find(AccRef.Text, false)) { return; }

                _transactionDetails.Buyer.SageCode = c.Customer.AcRef;
                AccName.Text = c.Customer.Name;
                if (Address != null) { Address.Text = c.Customer.FullAddress; }
            }
            else {
                var s = new SDOSuppliers(_config.AccountsLocation);

                if (!s.Find(AccRef.Text, false)) { return; }

                _transactionDetails.Supplier.SageCode = s.Supplier.AcRef;
                AccName.Text = s.Supplier.Name;
                if (Address != null) { Address.Text = s.Supplier.FullAddress; }
            }
        }

        /// <summary>
        /// Order matters: SetAccountDetails reads the reference that LookupAccount has just
        /// written.
        /// </summary>
        private void btnAccountLookup_Click(object sender, EventArgs e) {
            LookupAccount(sender, txtAccRef);
            SetAccountDetails(txtAccRef, txtAccountName, txtAddress);
        }

        private void btnAccountLookup2_Click(object sender, EventArgs e) {
            GetNominalDetails((Button)sender, txtAccRef2, txtAccountName2);
        }

        private void btnAccountLookup3_Click(object sender, EventArgs e) {
            GetNominalDetails((Button)sender, txtAccRef3, txtAccountName3);
        }

        /// <summary>
        /// CheckedChanged fires on both the radio losing its check and the one gaining it; the
        /// Checked test limits the automatic picker to the newly selected option, and only when no
        /// code is chosen yet.
        /// </summary>
        private void rbMatchAll_CheckedChanged(object sender, EventArgs e) {
            EnableMatchingOptions();

            if (rbMatchAll.Checked && string.IsNullOrEmpty(txtAccRef2.Text)) {
                GetNominalDetails(btnAccountLookup2, txtAccRef2, txtAccountName2);
            }
        }

        private void rbMatchInvoice_CheckedChanged(object sender, EventArgs e) {
            EnableMatchingOptions();

            if (rbMatchInvoice.Checked && string.IsNullOrEmpty(txtAccRef3.Text)) {
                GetNominalDetails(btnAccountLookup3, txtAccRef3, txtAccountName3);
            }
        }

        private void rbMatchLines_CheckedChanged(object sender, EventArgs e) {
            EnableMatchingOptions();
        }

        /// <summary>
        /// Each account panel is enabled only while its radio is checked, and leaving an option
        /// empties its two text boxes, so switching back opens the picker again.
        /// </summary>
        private void EnableMatchingOptions() {
            pnlMatchAll.Enabled = rbMatchAll.Checked;
            pnlMatchInvoice.Enabled = rbMatchInvoice.Checked;

            if (!pnlMatchAll.Enabled) {
                //  'Match All' option not selected so clear these values
                txtAccRef2.Text = string.Empty;
                txtAccountName2.Text = string.Empty;
            }

            if (!pnlMatchInvoice.Enabled) {
                //  'Match Invoice' option not selected so clear these values
                txtAccRef3.Text = string.Empty;
                txtAccountName3.Text = string.Empty;
            }

            // The Match/Check links only appear while lines are matched one by one.
            colOptions.Visible = rbMatchLines.Checked;
        }

        /// <summary>
        /// Every other column with a null value keeps its default formatting. For the Option link,
        /// a line with no nominal code shows "Match" and one with a code such as 4000 shows
        /// "Check". Setting FormattingApplied keeps the grid from formatting that value further.
        /// colNominal is read even when it is hidden for orders.
        /// </summary>
        private void dgvLines_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // The link column has no value of its own under Mono, so it is formatted even when empty.
            if (e.Value == null && dgvLines.Columns[e.ColumnIndex].Name != "colOptions") { return; }

            if (dgvLines.Columns[e.ColumnIndex].Name == "colOptions") {
                if (dgvLines.Rows[e.RowIndex].Cells["colNominal"].Value.ToString() == string.Empty) {
                    e.Value = "Match";
                }
                else {
                    e.Value = "Check";
                }

                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// A row index of -1 is the header row, so header clicks return here. Only the Option and
        /// Unit Price columns open a dialog, each given the transaction by ref and the row index;
        /// the grid is redrawn only when that dialog returns OK.
        /// </summary>
        private void dgvLines_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0 || e.RowIndex >= dgvLines.Rows.Count || e.ColumnIndex < 0 ||
                e.ColumnIndex >= dgvLines.Columns.Count) { return; }

            Form childDlg = null;
            // The Line column must hold a whole number, or int.Parse throws.
            int lineNumber = int.Parse(dgvLines.Rows[e.RowIndex].Cells["colLineNumber"].Value.ToString());
            // Column names are compared in upper case.
            string columnName = dgvLines.Columns[e.ColumnIndex].Name.ToUpper();

            switch (columnName) {
                case "COLOPTIONS":
                    childDlg = new frmMapProduct(ref _transactionDetails, e.RowIndex, _config);
                    break;
                case "COLUNITPRICE":
                    childDlg = new frmMapShowLinePrices(ref _transactionDetails, e.RowIndex, _config);
                    break;
                default:
                    return;
            }

            if (childDlg != null && childDlg.ShowDialog() == DialogResult.OK) {
                dgvLines.Refresh();
            }
            childDlg.Dispose();
        }

        private void lblViewOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            var dlg = new frmMapViewItemDetails(_transactionDetails);
            dlg.ShowDialog();
        }

        /// <summary>
        /// With no account reference there is nothing to show.
        /// </summary>
        private void llbViewAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (txtAccRef.Text == string.Empty) { return; }

            var dlg = new frmMapViewAccount(txtAccRef.Text, _matchRecord.MessageType, _config);
            dlg.ShowDialog();
        }

        /// <summary>
        /// The three radios share one group box, so exactly one is checked and exactly one matching
        /// type is stored. Saving then runs in a fixed order: the mapping, the transaction as XML,
        /// the unmatched count, the record, and finally the event; any exception is logged and
        /// shown in a warning box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            //  Save invoice matching options
            if (rbMatchAll.Checked) {
                _transactionDetails.InvoiceMatchingType = eInvoiceMatchingType.eCompanyMatch;
            }
            else {
                if (rbMatchInvoice.Checked) {
                    _transactionDetails.InvoiceMatchingType = eInvoiceMatchingType.eInvoiceMatch;
                }
                else {
                    _transactionDetails.InvoiceMatchingType = eInvoiceMatchingType.eLineMatch;
                }
            }

            try {
                SageMap map = SageMapFactory.GetInstance(_config);

                // Stays at the cast value -1 for the three matched results; only the matching,
                // tracker and waiting cases choose a real event.
                eEventLog eventID = (eEventLog)(-1);

                switch (map.AutoMapTransaction(_transactionDetails)) {
                    case eMappingResults.eUserCancel:
                        return;
                    case eMappingResults.eAlreadyMatched:
                    case eMappingResults.eMatched:
                    case eMappingResults.eMappingSaved:
                        _matchRecord.Status = eStatus.eMatched;
                        break;
                    case eMappingResults.eMatchingSaved:
                        _matchRecord.Status = eStatus.eMatching;
                        eventID = eEventLog.eMessageMatching;
                        break;
                    case eMappingResults.eTrackerCaseRequired:
                        _matchRecord.Status = eStatus.eInsertedInTracker;
                        eventID = eEventLog.eMessageMatching;
                        break;
                    case eMappingResults.eWaitingForCustomer:
                        _matchRecord.Status = eStatus.eTrackerWaitingForCustomer;
                        eventID = eEventLog.eMessageErrorInTracker;
                        break;
                }

                //  Save Sage mapping objects
                map.SaveMapping();

                //  Save any manual matching details
                _matchRecord.HermesXMLDoc = _transactionDetails.ToXMLString(_config);

                // Counted after AutoMapTransaction and the mapping save, so it reflects the lines
                // still unmapped at the end.
                _matchRecord.UnmatchedLines = _transactionDetails.NoOfUnmappedLines;

                _matchRecord.SaveToDatabase();

                _matchRecord.SaveEventToDatabase(eventID, string.Empty);
            }
            catch (Exception ex) {
                Errors.WriteLog("Error in frmMapMessage.btnOK_Click: " + ex.Message, Errors.eTraceLevel.eError);
                MessageBox.Show(
                    "There was an error saving the mapping details. Please see the application log for furthhr details.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The header labels are white on a transparent background, so they rely on this gradient
        /// being repainted on the three header panels each time the form paints.
        /// </summary>
        private void frmMapMessage_Paint(object sender, PaintEventArgs e) {
            GradientBackground.PaintGradient(pnlHeader);
            GradientBackground.PaintGradient(pnlHeader2);
            GradientBackground.PaintGradient(pnlHeader3);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            _mappingResults = eMappingResults.eUserCancel;
        }

        /// <summary>
        /// Copies the current bounds into the configuration object and logs them; nothing is
        /// written when no configuration was given.
        /// </summary>
        private void SaveWindowsSettings() {
            //  We need to record the window positions
            if (_config == null) {
                return;
            }

            _config.MappingWinPosLeft = this.Left;
            _config.MappingWinPosTop = this.Top;
            _config.MappingWinPosWidth = this.Width;
            _config.MappingWinPosHeight = this.Height;

            Errors.WriteLog(
                "Saved message mapping windows settings. Left: " + this.Left.ToString() + ". Top: " + this.Top.ToString() + ". Width: " + this.Width.ToString() + ". Height: " + this.Height.ToString(),
                Errors.eTraceLevel.eLower);
        }

        /// <summary>
        /// Each saved value is pulled back onto the primary screen before use. Worked example on a
        /// 1920 by 1080 screen: a saved left of 2000 becomes 0, while a left of 1500 with width 800
        /// keeps its left and narrows the width to 420. For height, a top of 900 with height 400
        /// becomes 180. Any exception is logged and the current bounds stay.
        /// </summary>
        private void RestoreWindowSettings() {
            Errors.WriteLog("Restoring message mapping window settings.", Errors.eTraceLevel.eLower);

            // Until a size has been saved, the designer's size is kept.
            if (_config == null || _config.MappingWinPosWidth <= 0 || _config.MappingWinPosHeight <= 0) {
                return;
            }

            try {
                System.Drawing.Size screenSize = SystemInformation.PrimaryMonitorSize;

                if (_config.MappingWinPosLeft > screenSize.Width) {
                    _config.MappingWinPosLeft = 0;
                }

                if (_config.MappingWinPosTop > screenSize.Height) {
                    _config.MappingWinPosTop = 0;
                }

                this.Location = new System.Drawing.Point((int)_config.MappingWinPosLeft, (int)_config.MappingWinPosTop);

                if (_config.MappingWinPosLeft + _config.MappingWinPosWidth > screenSize.Width) {
                    _config.MappingWinPosWidth = screenSize.Width - _config.MappingWinPosLeft;
                }

                // An invoice keeps at least the height that shows its matching options and lines: the
                // size saved by an order's form, which has no options pane, is smaller.
                if (_transactionDetails.TransactionType == eMsgTypeID.eInvoice) {
                    _config.MappingWinPosHeight = Math.Max(_config.MappingWinPosHeight, this.Height);
                }

                if (_config.MappingWinPosTop + _config.MappingWinPosHeight > screenSize.Height) {
                    _config.MappingWinPosHeight = screenSize.Height - _config.MappingWinPosTop;
                }

                this.Size = new System.Drawing.Size((int)_config.MappingWinPosWidth, (int)_config.MappingWinPosHeight);
            }
            catch (Exception ex) {
                Errors.WriteLog("Unable to correctly restore window position settings: " + ex.Message, Errors.eTraceLevel.eError);
            }
        }

        /// <summary>
        /// Runs on every close, whether through OK or Cancel, so the last bounds are always
        /// recorded.
        /// </summary>
        private void frmMapMessage_FormClosing(object sender, FormClosingEventArgs e) {
            //  Save current window positions
            SaveWindowsSettings();
        }
    }
}
