/*
 * Edits one stored match at a time, and the text boxes carry all the state between handlers.
 * Picking a partner clears the form and fills it from the pick list. GetSageAccountDetails and
 * GetNominalDetails then load names for the stored codes, and the later lookups change one code
 * and refresh its details the same way. Save, OK and Delete each call ValidateData first, then
 * branch on _mapType to a customer or supplier table adapter that finds the stored row by the
 * partner's name. Saving inserts or updates that row, while deleting removes product matches by
 * account code before removing the row itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sage.Data.Tmail;
using Sage.Data.Tmail.TmailTableAdapters;
using Sage.Business.SDO;
using Enums = Sage.Data.Tmail.Enums;

namespace Transaction_Email
{
    /// <summary>
    /// Dialog that links a trading partner to a customer or supplier account, chosen by the map
    /// type. The nominal section and the nominal code apply only to suppliers.
    /// </summary>
    public class frmMaintainMatching : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only Customer is tested for. Any other value takes the supplier path in every branch
        /// below.
        /// </summary>
        Enums.eMapType _mapType;
        /// <summary>
        /// Supplies AccountsLocation for every accounts lookup, and DatabasePath, which is appended
        /// to TmailConstants.ConnectionStringNoDb for each mapping table adapter this form builds.
        /// </summary>
        ConfigurationSettings _config;

        private System.Windows.Forms.Panel pnlCustomerMatch;
        private System.Windows.Forms.Button btnAccountLookup;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccRef;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlSageMatch;
        private System.Windows.Forms.LinkLabel llbViewAccount;
        private System.Windows.Forms.Button btnLookupSageRef;
        private System.Windows.Forms.TextBox txtSageAddress;
        private System.Windows.Forms.Label lblSageAddress;
        private System.Windows.Forms.TextBox txtSageAccName;
        private System.Windows.Forms.Label lblSageAccName;
        /// <summary>
        /// Holds the account code saved as AcctCode and used as the key when product matches are
        /// deleted. Every account details lookup on this form reads it.
        /// </summary>
        private System.Windows.Forms.TextBox txtSageAccRef;
        private System.Windows.Forms.Label lblSageAccRef;
        private System.Windows.Forms.Label lblInstruction2;
        private System.Windows.Forms.Panel pnlHeader2;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.Panel pnlNominalMatch;
        private System.Windows.Forms.Panel pnlHeader3;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.GroupBox gbxTransmission;
        private System.Windows.Forms.RadioButton rbFolderOutGoing;
        private System.Windows.Forms.RadioButton rbEmailOutGoing;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnProducts;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMatchAll;
        private System.Windows.Forms.RadioButton rbMatchIndividual;
        private System.Windows.Forms.Panel pnlNominalDetails;
        private System.Windows.Forms.Button btnLookupNominal;
        private System.Windows.Forms.TextBox txtNominalDescription;
        /// <summary>
        /// Saved as SageNLCode for suppliers. The radio-button handlers keep it empty whenever
        /// individual matching is selected.
        /// </summary>
        private System.Windows.Forms.TextBox txtNominalCode;
        private System.Windows.Forms.Label lblNominalCode;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before the fields are set. Anything that needs the map type
        /// must wait for Load.
        /// </summary>
        public frmMaintainMatching(Enums.eMapType MapType, ConfigurationSettings Config)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _mapType = MapType;
            _config = Config;
        }

        private void btnAccountLookup_Click(object sender, System.EventArgs e)
        {
            frmPickList pickList = new frmPickList(this._mapType, this._config);

            // Nothing on the form changes unless the pick list closes with OK, so a cancelled pick
            // keeps the current partner and fields.
            if (pickList.ShowDialog() == DialogResult.OK)
            {
                // The previous partner's details go first, so a partner without a stored match
                // starts with empty fields.
                this.ClearForm();
                // txtAccRef is hidden and read-only, so this lookup is the only way it gets a
                // value. ValidateData needs it.
                txtAccRef.Text = pickList.SelectedCode;
                txtAccountName.Text = pickList.SelectedName;
                // ClearForm empties only text boxes, so this call is what resets the transmission
                // radio buttons between partners.
                SetTransmission(pickList.SelectedTransmission);
                // The saved account and nominal code are loaded only when the pick list returns
                // them. Otherwise the fields stay empty, and an empty nominal code means
                // individual matching.
                if (pickList.SelectedSageCode != String.Empty)
                {
                    txtSageAccRef.Text = pickList.SelectedSageCode;
                    // If the stored code is not found, the name and address stay empty, because
                    // ClearForm has already emptied them.
                    GetSageAccountDetails();
                }
                txtNominalCode.Text = pickList.SelectedNominalCode;
                // Runs even when the nominal code is empty, which selects rbMatchIndividual. For a
                // customer the panel is hidden, but the call still runs.
                GetNominalDetails();
                // Both panels start disabled in the designer and open only after a partner is
                // picked. For customers the nominal panel stays hidden.
                pnlNominalMatch.Enabled = true;
                pnlSageMatch.Enabled = true;
            }
        }

        private void SetTransmission(ConfigurationSettings.TransmissionMethod transmissionMethod)
        {
            // Both buttons are set from the one value. Any method other than Email or Folder
            // leaves both unchecked, which saves as two spaces.
            this.rbEmailOutGoing.Checked = (transmissionMethod == ConfigurationSettings.TransmissionMethod.Email);
            this.rbFolderOutGoing.Checked = (transmissionMethod == ConfigurationSettings.TransmissionMethod.Folder);
        }

        private void btnLookupSageRef_Click(object sender, System.EventArgs e)
        {
            // LookupAccount swallows its own errors. The details refresh still runs on whatever
            // code the field then holds.
            LookupAccount(sender, txtSageAccRef);
            GetSageAccountDetails();
        }

        /// <summary>
        /// Writes the picked code straight into the TextBox passed in, so the caller reads the new
        /// value from that box. sender is not used.
        /// </summary>
        private void LookupAccount(object sender, TextBox AccountRef)
        {
            frmMapPickItem.eItemsTypes mapItemType;
            if (this._mapType == Enums.eMapType.Customer) mapItemType = frmMapPickItem.eItemsTypes.Customer;
            else mapItemType = frmMapPickItem.eItemsTypes.Supplier;

            try
            {
                frmMapPickItem pickItem = new frmMapPickItem(this._config.AccountsLocation);
                // The current code is passed in so the picker can start from it. An empty result
                // means no pick, and the field is left as it was.
                string accountCode = pickItem.PickItem(mapItemType, AccountRef.Text);
                if (accountCode != String.Empty) 
                {
                    AccountRef.Text = accountCode;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged at Normal trace level only. No message is shown, and the
                // field keeps its old code because the assignment is the last step in the try.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMapMessage.LookupAcount: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return;
            }
        }

        private void GetSageAccountDetails()
        {
            // With no account code there is nothing to look up, so the name and address fields
            // keep their text.
            if (this.txtSageAccRef.Text == String.Empty) return;

            // Customers and suppliers use separate accounts objects, and a new one is opened
            // against the accounts location on every call.
            if (_mapType == Enums.eMapType.Customer)
            {
                SDOCustomers accounts = new SDOCustomers(this._config.AccountsLocation);

                // If the code is not found, the name and address are left unchanged.
                if (accounts.Find(this.txtSageAccRef.Text, false))
                {
                    this.txtSageAccName.Text = accounts.Customer.Name;
                    this.txtSageAddress.Text = accounts.Customer.FullAddress;
                }
            }
            else
            {
                SDOSuppliers accounts = new SDOSuppliers(this._config.AccountsLocation);

                // Same rule as the customer branch: an unknown code leaves name and address as
                // they were, which right after a partner pick means empty.
                if (accounts.Find(this.txtSageAccRef.Text, false))
                {
                    this.txtSageAccName.Text = accounts.Supplier.Name;
                    this.txtSageAddress.Text = accounts.Supplier.FullAddress;
                }
            }
        }

        /// <summary>
        /// Builds a two-character flag string. Position 0 is email and position 1 is folder, with
        /// "Y" for set and a space for unset. Email gives "Y ", folder gives " Y", and neither
        /// gives two spaces.
        /// </summary>
        private string GetMappingString()
        {
            System.Text.StringBuilder mapping = new System.Text.StringBuilder();

            // Email and folder are radio buttons in one group box, and SetTransmission can check
            // at most one of them, so at most one position holds "Y".
            if (this.rbEmailOutGoing.Checked) mapping.Append("Y");
            else mapping.Append(" ");
            if (this.rbFolderOutGoing.Checked) mapping.Append("Y");
            else mapping.Append(" ");
            return mapping.ToString();
        }

        /// <summary>
        /// Nothing is saved until a partner and an account are picked. The form is cleared only
        /// once the save has succeeded.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // A failed check returns silently, and the user gets no message saying which pick is
            // missing.
            if (!this.ValidateData()) return;
            // On failure SaveData has already shown its message, and the fields are kept so the
            // user can try again.
            if (this.SaveData()) this.ClearForm();
        }

        /// <summary>
        /// Dispatches on the map type and shows one failure message for either table. The detail is
        /// in the log entry written by the save method.
        /// </summary>
        private bool SaveData()
        {
            bool saved;
            if (_mapType == Enums.eMapType.Customer) saved = this.SaveCustomerData();
            else saved = this.SaveSuplierData();
            if (!saved) MessageBox.Show("Unable to save the matching. See the application log for further details.");
            return saved;
        }

        private bool SaveCustomerData()
        {
            // The connection string is the fixed prefix plus the configured database path, and it
            // is rebuilt for each save.
            string connection = TmailConstants.ConnectionStringNoDb + this._config.DatabasePath;
            CustomerMappingTableAdapterExtender adapterExtender = new CustomerMappingTableAdapterExtender(connection);

            // The existing mapping is found by the partner's display name, not by a code. If
            // several rows match, only the first is edited.
            Tmail.CustomerMappingDataTable dataTable = adapterExtender.GetDataByAccountName(this.txtAccountName.Text);
            Tmail.CustomerMappingRow customerRow;
            // Zero rows means nothing is stored under this partner name yet.
            if (dataTable.Rows.Count == 0) 
            {
                customerRow = dataTable.NewCustomerMappingRow();
            }

            else customerRow = (Tmail.CustomerMappingRow)dataTable.Rows[0];

            // For an existing row these assignments mark it modified, and that change is what
            // Update later writes.
            customerRow.AcctCode = this.txtSageAccRef.Text;
            customerRow.Name = this.txtAccountName.Text;
            customerRow.Transmission = GetMappingString();

            try
            {
                // Rows.Count is still zero here for a new row, so the detached row is attached
                // once and Update inserts it. For an existing row, Update writes the changed
                // fields instead.
                if (dataTable.Rows.Count == 0) dataTable.AddCustomerMappingRow(customerRow);
                // Only this single row is passed to Update, so only its change is sent.
                adapterExtender.Update(customerRow);
                return true;
            }
            catch (Exception ex)
            {
                // Any insert or update exception is logged and returned as false, which makes
                // SaveData show its message.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.SaveCustomerData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as SaveCustomerData on the supplier mapping table, and also
        /// writes the nominal code.
        /// </summary>
        private bool SaveSuplierData()
        {
            string connection = TmailConstants.ConnectionStringNoDb + this._config.DatabasePath;
            SupplierMappingTableAdapterExtender adapterExtender = new SupplierMappingTableAdapterExtender(connection);

            // As for customers, the lookup is by partner name, and only the first matching row is
            // edited.
            Tmail.SupplierMappingDataTable dataTable = adapterExtender.GetDataByAccountName(this.txtAccountName.Text);
            Tmail.SupplierMappingRow supplierRow;
            if (dataTable.Rows.Count == 0)
            {
                supplierRow = dataTable.NewSupplierMappingRow();
            }

            else supplierRow = (Tmail.SupplierMappingRow)dataTable.Rows[0];

            supplierRow.AcctCode = this.txtSageAccRef.Text;
            supplierRow.Name = this.txtAccountName.Text;
            // An empty nominal code is how "match individual lines" is stored. Choosing that
            // option clears txtNominalCode before the save.
            supplierRow.SageNLCode = this.txtNominalCode.Text;
            supplierRow.Transmission = this.GetMappingString();

            try
            {
                // Rows.Count is still zero here for a new row, so the detached row is attached
                // once and Update inserts it.
                if (dataTable.Rows.Count == 0) dataTable.AddSupplierMappingRow(supplierRow);
                adapterExtender.Update(supplierRow);
                return true;
            }
            catch (Exception ex)
            {
                // Logged with this method's name. The caller turns the false result into a message
                // box.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.SaveSuplierData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }
        }

        /// <summary>
        /// Runs the same check as saving, because the delete looks up the mapping by partner name
        /// and the product matches by account code.
        /// </summary>
        private void btnDiscard_Click(object sender, System.EventArgs e)
        {
            // Validate
            if (!this.ValidateData()) return;
            // Deleting removes the partner's product matches as well as the mapping. There is no
            // undo.
            if (MessageBox.Show("Warning: This action cannot be undone. Are you sure you wish to delete this mapping?", "Confirm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // DeleteData returns nothing, so the next line clears the form whether or not the
                // rows were removed.
                this.DeleteData();
                this.ClearForm();
            }
        }

        /// <summary>
        /// Chooses the customer or supplier delete by map type. Unlike SaveData, it shows no
        /// message.
        /// </summary>
        private void DeleteData()
        {
            if (_mapType == Enums.eMapType.Customer) DeleteCustomerData();
            else DeleteSupplierData();
        }

        /// <summary>
        /// Returns true when nothing is stored or when both deletes succeed, and false after the
        /// first failure.
        /// </summary>
        private bool DeleteCustomerData()
        {
            string connection = TmailConstants.ConnectionStringNoDb + this._config.DatabasePath;
            CustomerMappingTableAdapterExtender adapterExtender = new CustomerMappingTableAdapterExtender(connection);

            // The mapping row is found by partner name, but its product matches are found by the
            // account code on the form.
            Tmail.CustomerMappingDataTable dataTable = adapterExtender.GetDataByAccountName(this.txtAccountName.Text);
            // Nothing is stored under this name, so there is nothing to delete and this counts as
            // success.
            if (dataTable.Rows.Count == 0) return true;

            try
            {
                // Product matches are removed first, keyed by the account code. If this fails, the
                // method returns early and the parent mapping is kept.
                CustProdMappingTableAdapter cpa = new CustomerProdMappingTableAdapterExtender(connection);
                // Keyed by the account code shown on the form, not by the AcctCode stored in the
                // row found above.
                cpa.DeleteByCustomerCode(txtSageAccRef.Text);
            }
            catch (Exception ex)
            {
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.DeleteCustomerData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }

            /* Now zap the parent row ... */

            try
            {
                // Only the first row found is marked deleted, and Update on the whole table then
                // sends that removal. Any other rows with the same name stay.
                dataTable.Rows[0].Delete();
                adapterExtender.Update(dataTable);
                return true;
            }
            catch (Exception ex)
            {
                // A failure here comes after the product matches have already been removed, and
                // the mapping row remains.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.DeleteCustomerData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }
        }

        /// <summary>
        /// Same steps as DeleteCustomerData on the supplier tables: look up by name, remove product
        /// matches by account code, then delete the first mapping row.
        /// </summary>
        private bool DeleteSupplierData()
        {
            string connection = TmailConstants.ConnectionStringNoDb + this._config.DatabasePath;
            SupplierMappingTableAdapterExtender adapterExtender = new SupplierMappingTableAdapterExtender(connection);

            Tmail.SupplierMappingDataTable dataTable = adapterExtender.GetDataByAccountName(this.txtAccountName.Text);
            // Nothing is stored under this name, so there is nothing to delete and this counts as
            // success.
            if (dataTable.Rows.Count == 0) return true;

            try
            {
                // Supplier product matches are removed before the parent row. A failure here
                // returns before the parent is touched.
                SupplierProdMappingTableAdapter spa = new SupplierProdMappingTableAdapterExtender(connection);
                spa.DeleteBySupplierCode(txtSageAccRef.Text);
            }
            catch (Exception ex)
            {
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.DeleteCustomerData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }

            /* Now zap the parent row ... */

            try
            {
                // The row is only marked deleted here. Update sends the DELETE for it.
                dataTable.Rows[0].Delete();
                adapterExtender.Update(dataTable);
                return true;
            }
            catch (Exception ex)
            {
                // As on the customer side, a failure here comes after the supplier product matches
                // are already gone.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.DeleteSupplierData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return false;
            }
        }

        /// <summary>
        /// Empties only text boxes. The transmission and nominal radio buttons and the panels'
        /// enabled states are left as they are.
        /// </summary>
        private void ClearForm()
        {
            this.txtAccountName.Text = String.Empty;
            // With txtAccRef empty, ValidateData fails until another partner is picked, so Save,
            // OK and Delete do nothing on a cleared form.
            this.txtAccRef.Text = String.Empty;
            this.txtNominalCode.Text = String.Empty;
            this.txtNominalDescription.Text = String.Empty;
            this.txtSageAccName.Text = String.Empty;
            this.txtSageAccRef.Text = String.Empty;
            this.txtSageAddress.Text = String.Empty;
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the dialog closes once this handler returns, saved or
        /// not.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // On failure, SaveData's message box appears before the dialog closes.
            if (this.ValidateData()) this.SaveData();
        }

        /// <summary>
        /// Checks only that both codes are non-empty. The nominal code is optional.
        /// </summary>
        private bool ValidateData()
        {
            // Both codes are filled only through the lookups, because both fields are read-only.
            if (this.txtAccRef.Text != String.Empty && this.txtSageAccRef.Text != String.Empty)
                return true;
            else return false;
        }

        /// <summary>
        /// Runs once before the form is first shown, after the constructor has stored the map type.
        /// </summary>
        private void frmMaintainMatching_Load(object sender, System.EventArgs e)
        {
            string trader;
            //Customer Only
            if (_mapType == Enums.eMapType.Customer)
            {
                // Height shrinks by the panel's 123 pixels. The bottom buttons are anchored to the
                // bottom edge, so they move up with it.
                this.pnlNominalMatch.Visible = false;
                // The nominal panel is hidden for customers. The form shrinks by its height so no
                // blank band is left above the bottom buttons.
                this.Height = this.Height - pnlNominalMatch.Height;
                trader = "Customer";
            }
            else
            {
                trader = "Supplier";
            }
            // The designer text carries a %%TRADER%% placeholder, which is filled with "Customer"
            // or "Supplier" here.
            this.lblHeader1.Text = this.lblHeader1.Text.Replace("%%TRADER%%", trader);
            // This label's text is loaded from the form's resources, and the same placeholder is
            // replaced in it.
            this.lblInstruction2.Text = this.lblInstruction2.Text.Replace("%%TRADER%%", trader);
        }

        /// <summary>
        /// Reachable only on the supplier path, since the whole nominal panel is hidden for
        /// customers.
        /// </summary>
        private void btnLookupNominal_Click(object sender, System.EventArgs e)
        {
            // Find the Nominal code
            try
            {
                frmMapPickItem item = new frmMapPickItem(this._config.AccountsLocation);
                // The current code is passed as the starting value. An empty result means nothing
                // was picked, and the code stays.
                string code = item.PickItem(frmMapPickItem.eItemsTypes.NominalAll, this.txtNominalCode.Text);
                if (code != String.Empty)
                {
                    this.txtNominalCode.Text = code;
                    // Loads the description and selects rbMatchAll for a known code, or clears the
                    // code for an unknown one.
                    this.GetNominalDetails();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no message to the user.
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMapProduct.btnLookupNominal_Click: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                return;
            }
        }

        /// <summary>
        /// Turns the code into a description and keeps the radio pair in step. An empty code gives
        /// individual matching, a known code gives match all, and an unknown code gives individual
        /// matching with the code cleared.
        /// </summary>
        private void GetNominalDetails()
        {
            // An empty code means individual matching. Checking rbMatchIndividual keeps the radio
            // buttons in step with the empty field.
            if (this.txtNominalCode.Text == String.Empty)
            {
                this.txtNominalDescription.Text = String.Empty;
                this.rbMatchIndividual.Checked = true;
                return;
            }

            // Nominal lookups go through the SageMap from SageMapFactory, not through the accounts
            // objects used for customers and suppliers.
            SageMap map = SageMapFactory.GetInstance(this._config);

            if (map.GetNominal(this.txtNominalCode.Text))
            {
                this.txtNominalDescription.Text = map.Nominal.AccountName;
                // Checking rbMatchAll enables pnlNominalDetails through rbMatchAll_CheckedChanged.
                this.rbMatchAll.Checked = true;
            }
            else
            {
                this.txtNominalDescription.Text = String.Empty;
                // Checking this clears txtNominalCode through rbMatchIndividual_CheckedChanged
                // whenever the button was not already checked. An unknown code is then dropped
                // rather than saved.
                this.rbMatchIndividual.Checked = true;
            }
        }

        /// <summary>
        /// Does nothing until an account code is present.
        /// </summary>
        private void llbViewAccount_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Show details of the selected Sage Account
            if (this.txtSageAccRef.Text == String.Empty) return;

            // Setup message type
            Enums.eMsgTypeID messageType;
            // The view form takes a message type rather than a map type, so the value is
            // translated here.
            if (_mapType == Enums.eMapType.Customer) messageType = Enums.eMsgTypeID.Customer;
            else messageType = Enums.eMsgTypeID.Supplier;

            frmMapViewAccount formView = new
                frmMapViewAccount(this.txtSageAccRef.Text, messageType, this._config);
            // Modal, so this form waits until the details view closes.
            formView.ShowDialog();
        }

        /// <summary>
        /// Fires on both check and uncheck, so leaving match all disables the code field and lookup
        /// again.
        /// </summary>
        private void rbMatchAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // The code and lookup can be edited only while "match all" is selected.
            this.pnlNominalDetails.Enabled = this.rbMatchAll.Checked;
        }

        private void btnProducts_Click(object sender, System.EventArgs e)
        {
            // Open up the product maintenance screen
            try
            {
                // An empty account code is passed through when no account has been picked yet.
                frmMaintainProductMatch formProduct = new frmMaintainProductMatch(this.txtSageAccRef.Text, _mapType, _config);
                // Modal. Any exception from creating or showing it is logged and reported in a
                // message box.
                formProduct.ShowDialog();
            }
            catch (Exception ex)
            {
                Sage.Data.Tmail.Errors.WriteLog("Error in frmMaintainMatching.btnProducts_Click: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.Normal);
                MessageBox.Show("Unable to display the product matching dialog. See the application log for further details.");
            }
        }

        private void frmMaintainMatching_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // All three headers are repainted on every form paint. Their gradient is not kept
            // between paints.
            GradientBackground.PaintGradient(this.pnlHeader);
            GradientBackground.PaintGradient(this.pnlHeader2);
            GradientBackground.PaintGradient(this.pnlHeader3);
        }

        /// <summary>
        /// Only the check transition acts. Unchecking, which happens when rbMatchAll is chosen,
        /// leaves the code field alone.
        /// </summary>
        private void rbMatchIndividual_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rbMatchIndividual.Checked)
            {
                // Clearing the code here is what makes a supplier save store no default nominal
                // code.
                this.txtNominalCode.Text = string.Empty;
                this.txtNominalDescription.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call, and only then is the designer's
            // components container released.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintainMatching));
            this.pnlCustomerMatch = new System.Windows.Forms.Panel();
            this.gbxTransmission = new System.Windows.Forms.GroupBox();
            this.rbFolderOutGoing = new System.Windows.Forms.RadioButton();
            this.rbEmailOutGoing = new System.Windows.Forms.RadioButton();
            this.btnAccountLookup = new System.Windows.Forms.Button();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccRef = new System.Windows.Forms.TextBox();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlSageMatch = new System.Windows.Forms.Panel();
            this.llbViewAccount = new System.Windows.Forms.LinkLabel();
            this.btnLookupSageRef = new System.Windows.Forms.Button();
            this.txtSageAddress = new System.Windows.Forms.TextBox();
            this.lblSageAddress = new System.Windows.Forms.Label();
            this.txtSageAccName = new System.Windows.Forms.TextBox();
            this.lblSageAccName = new System.Windows.Forms.Label();
            this.txtSageAccRef = new System.Windows.Forms.TextBox();
            this.lblSageAccRef = new System.Windows.Forms.Label();
            this.lblInstruction2 = new System.Windows.Forms.Label();
            this.pnlHeader2 = new System.Windows.Forms.Panel();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.pnlNominalMatch = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlNominalDetails = new System.Windows.Forms.Panel();
            this.btnLookupNominal = new System.Windows.Forms.Button();
            this.txtNominalDescription = new System.Windows.Forms.TextBox();
            this.txtNominalCode = new System.Windows.Forms.TextBox();
            this.lblNominalCode = new System.Windows.Forms.Label();
            this.rbMatchAll = new System.Windows.Forms.RadioButton();
            this.rbMatchIndividual = new System.Windows.Forms.RadioButton();
            this.pnlHeader3 = new System.Windows.Forms.Panel();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnProducts = new System.Windows.Forms.Button();
            this.pnlCustomerMatch.SuspendLayout();
            this.gbxTransmission.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSageMatch.SuspendLayout();
            this.pnlHeader2.SuspendLayout();
            this.pnlNominalMatch.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlNominalDetails.SuspendLayout();
            this.pnlHeader3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCustomerMatch
            // 
            this.pnlCustomerMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCustomerMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomerMatch.Controls.Add(this.gbxTransmission);
            this.pnlCustomerMatch.Controls.Add(this.btnAccountLookup);
            this.pnlCustomerMatch.Controls.Add(this.txtAccountName);
            this.pnlCustomerMatch.Controls.Add(this.lblAccountName);
            this.pnlCustomerMatch.Controls.Add(this.txtAccRef);
            this.pnlCustomerMatch.Controls.Add(this.lblInstruction);
            this.pnlCustomerMatch.Controls.Add(this.pnlHeader);
            this.pnlCustomerMatch.Location = new System.Drawing.Point(4, 3);
            this.pnlCustomerMatch.Name = "pnlCustomerMatch";
            this.pnlCustomerMatch.Size = new System.Drawing.Size(450, 123);
            this.pnlCustomerMatch.TabIndex = 1;
            // 
            // gbxTransmission
            // 
            this.gbxTransmission.Controls.Add(this.rbFolderOutGoing);
            this.gbxTransmission.Controls.Add(this.rbEmailOutGoing);
            this.gbxTransmission.Location = new System.Drawing.Point(60, 78);
            this.gbxTransmission.Name = "gbxTransmission";
            this.gbxTransmission.Size = new System.Drawing.Size(309, 41);
            this.gbxTransmission.TabIndex = 12;
            this.gbxTransmission.TabStop = false;
            this.gbxTransmission.Text = "Outgoing Transmission";
            // 
            // rbFolderOutGoing
            // 
            this.rbFolderOutGoing.Location = new System.Drawing.Point(174, 18);
            this.rbFolderOutGoing.Name = "rbFolderOutGoing";
            this.rbFolderOutGoing.Size = new System.Drawing.Size(97, 17);
            this.rbFolderOutGoing.TabIndex = 5;
            this.rbFolderOutGoing.TabStop = true;
            this.rbFolderOutGoing.Text = "Folder (Basic)";
            this.rbFolderOutGoing.UseVisualStyleBackColor = true;
            // 
            // rbEmailOutGoing
            // 
            this.rbEmailOutGoing.Location = new System.Drawing.Point(46, 18);
            this.rbEmailOutGoing.Name = "rbEmailOutGoing";
            this.rbEmailOutGoing.Size = new System.Drawing.Size(95, 17);
            this.rbEmailOutGoing.TabIndex = 5;
            this.rbEmailOutGoing.TabStop = true;
            this.rbEmailOutGoing.Text = "email (Basic)";
            this.rbEmailOutGoing.UseVisualStyleBackColor = true;
            // 
            // btnAccountLookup
            // 
            this.btnAccountLookup.Location = new System.Drawing.Point(350, 53);
            this.btnAccountLookup.Name = "btnAccountLookup";
            this.btnAccountLookup.Size = new System.Drawing.Size(26, 23);
            this.btnAccountLookup.TabIndex = 3;
            this.btnAccountLookup.Text = "...";
            this.btnAccountLookup.UseVisualStyleBackColor = true;
            this.btnAccountLookup.Click += new System.EventHandler(this.btnAccountLookup_Click);
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccountName.Location = new System.Drawing.Point(62, 55);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(287, 20);
            this.txtAccountName.TabIndex = 7;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(7, 58);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(35, 13);
            this.lblAccountName.TabIndex = 6;
            this.lblAccountName.Text = "Name";
            // 
            // txtAccRef
            // 
            this.txtAccRef.BackColor = System.Drawing.Color.Red;
            this.txtAccRef.Location = new System.Drawing.Point(381, 55);
            this.txtAccRef.Name = "txtAccRef";
            this.txtAccRef.ReadOnly = true;
            this.txtAccRef.Size = new System.Drawing.Size(27, 20);
            this.txtAccRef.TabIndex = 2;
            this.txtAccRef.Visible = false;
            // 
            // lblInstruction
            // 
            this.lblInstruction.Location = new System.Drawing.Point(5, 37);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(326, 15);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "Please choose the account whose matching you wish to change.";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(448, 34);
            this.pnlHeader.TabIndex = 2;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader1.ForeColor = System.Drawing.Color.White;
            this.lblHeader1.Location = new System.Drawing.Point(6, 7);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(228, 20);
            this.lblHeader1.TabIndex = 1;
            this.lblHeader1.Text = "1. Choose %%TRADER%%";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(296, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(377, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlSageMatch
            // 
            this.pnlSageMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSageMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSageMatch.Controls.Add(this.llbViewAccount);
            this.pnlSageMatch.Controls.Add(this.btnLookupSageRef);
            this.pnlSageMatch.Controls.Add(this.txtSageAddress);
            this.pnlSageMatch.Controls.Add(this.lblSageAddress);
            this.pnlSageMatch.Controls.Add(this.txtSageAccName);
            this.pnlSageMatch.Controls.Add(this.lblSageAccName);
            this.pnlSageMatch.Controls.Add(this.txtSageAccRef);
            this.pnlSageMatch.Controls.Add(this.lblSageAccRef);
            this.pnlSageMatch.Controls.Add(this.lblInstruction2);
            this.pnlSageMatch.Controls.Add(this.pnlHeader2);
            this.pnlSageMatch.Enabled = false;
            this.pnlSageMatch.Location = new System.Drawing.Point(4, 128);
            this.pnlSageMatch.Name = "pnlSageMatch";
            this.pnlSageMatch.Size = new System.Drawing.Size(450, 196);
            this.pnlSageMatch.TabIndex = 7;
            // 
            // llbViewAccount
            // 
            this.llbViewAccount.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llbViewAccount.AutoSize = true;
            this.llbViewAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbViewAccount.Location = new System.Drawing.Point(378, 178);
            this.llbViewAccount.Name = "llbViewAccount";
            this.llbViewAccount.Size = new System.Drawing.Size(65, 13);
            this.llbViewAccount.TabIndex = 4;
            this.llbViewAccount.TabStop = true;
            this.llbViewAccount.Text = "View Details";
            this.llbViewAccount.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llbViewAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbViewAccount_LinkClicked);
            // 
            // btnLookupSageRef
            // 
            this.btnLookupSageRef.Location = new System.Drawing.Point(162, 79);
            this.btnLookupSageRef.Name = "btnLookupSageRef";
            this.btnLookupSageRef.Size = new System.Drawing.Size(26, 23);
            this.btnLookupSageRef.TabIndex = 3;
            this.btnLookupSageRef.Text = "...";
            this.btnLookupSageRef.UseVisualStyleBackColor = true;
            this.btnLookupSageRef.Click += new System.EventHandler(this.btnLookupSageRef_Click);
            // 
            // txtSageAddress
            // 
            this.txtSageAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageAddress.Location = new System.Drawing.Point(62, 128);
            this.txtSageAddress.Multiline = true;
            this.txtSageAddress.Name = "txtSageAddress";
            this.txtSageAddress.ReadOnly = true;
            this.txtSageAddress.Size = new System.Drawing.Size(287, 63);
            this.txtSageAddress.TabIndex = 10;
            // 
            // lblSageAddress
            // 
            this.lblSageAddress.AutoSize = true;
            this.lblSageAddress.Location = new System.Drawing.Point(7, 131);
            this.lblSageAddress.Name = "lblSageAddress";
            this.lblSageAddress.Size = new System.Drawing.Size(45, 13);
            this.lblSageAddress.TabIndex = 9;
            this.lblSageAddress.Text = "Address";
            // 
            // txtSageAccName
            // 
            this.txtSageAccName.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageAccName.Location = new System.Drawing.Point(62, 104);
            this.txtSageAccName.Name = "txtSageAccName";
            this.txtSageAccName.ReadOnly = true;
            this.txtSageAccName.Size = new System.Drawing.Size(287, 20);
            this.txtSageAccName.TabIndex = 7;
            // 
            // lblSageAccName
            // 
            this.lblSageAccName.AutoSize = true;
            this.lblSageAccName.Location = new System.Drawing.Point(7, 107);
            this.lblSageAccName.Name = "lblSageAccName";
            this.lblSageAccName.Size = new System.Drawing.Size(35, 13);
            this.lblSageAccName.TabIndex = 6;
            this.lblSageAccName.Text = "Name";
            // 
            // txtSageAccRef
            // 
            this.txtSageAccRef.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageAccRef.Location = new System.Drawing.Point(62, 81);
            this.txtSageAccRef.Name = "txtSageAccRef";
            this.txtSageAccRef.ReadOnly = true;
            this.txtSageAccRef.Size = new System.Drawing.Size(100, 20);
            this.txtSageAccRef.TabIndex = 2;
            // 
            // lblSageAccRef
            // 
            this.lblSageAccRef.AutoSize = true;
            this.lblSageAccRef.Location = new System.Drawing.Point(7, 84);
            this.lblSageAccRef.Name = "lblSageAccRef";
            this.lblSageAccRef.Size = new System.Drawing.Size(26, 13);
            this.lblSageAccRef.TabIndex = 1;
            this.lblSageAccRef.Text = "A/C";
            // 
            // lblInstruction2
            // 
            this.lblInstruction2.Location = new System.Drawing.Point(7, 37);
            this.lblInstruction2.Name = "lblInstruction2";
            this.lblInstruction2.Size = new System.Drawing.Size(436, 41);
            this.lblInstruction2.TabIndex = 0;
            this.lblInstruction2.Text = resources.GetString("lblInstruction2.Text");
            // 
            // pnlHeader2
            // 
            this.pnlHeader2.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader2.Controls.Add(this.lblHeader2);
            this.pnlHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader2.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader2.Name = "pnlHeader2";
            this.pnlHeader2.Size = new System.Drawing.Size(448, 34);
            this.pnlHeader2.TabIndex = 2;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader2.ForeColor = System.Drawing.Color.White;
            this.lblHeader2.Location = new System.Drawing.Point(6, 7);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(139, 20);
            this.lblHeader2.TabIndex = 1;
            this.lblHeader2.Text = "2. Match Details";
            // 
            // pnlNominalMatch
            // 
            this.pnlNominalMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNominalMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNominalMatch.Controls.Add(this.groupBox1);
            this.pnlNominalMatch.Controls.Add(this.pnlHeader3);
            this.pnlNominalMatch.Enabled = false;
            this.pnlNominalMatch.Location = new System.Drawing.Point(4, 327);
            this.pnlNominalMatch.Name = "pnlNominalMatch";
            this.pnlNominalMatch.Size = new System.Drawing.Size(450, 123);
            this.pnlNominalMatch.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlNominalDetails);
            this.groupBox1.Controls.Add(this.rbMatchAll);
            this.groupBox1.Controls.Add(this.rbMatchIndividual);
            this.groupBox1.Location = new System.Drawing.Point(3, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 86);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // pnlNominalDetails
            // 
            this.pnlNominalDetails.Controls.Add(this.btnLookupNominal);
            this.pnlNominalDetails.Controls.Add(this.txtNominalDescription);
            this.pnlNominalDetails.Controls.Add(this.txtNominalCode);
            this.pnlNominalDetails.Controls.Add(this.lblNominalCode);
            this.pnlNominalDetails.Enabled = false;
            this.pnlNominalDetails.Location = new System.Drawing.Point(26, 52);
            this.pnlNominalDetails.Name = "pnlNominalDetails";
            this.pnlNominalDetails.Size = new System.Drawing.Size(397, 28);
            this.pnlNominalDetails.TabIndex = 6;
            // 
            // btnLookupNominal
            // 
            this.btnLookupNominal.Location = new System.Drawing.Point(136, 3);
            this.btnLookupNominal.Name = "btnLookupNominal";
            this.btnLookupNominal.Size = new System.Drawing.Size(26, 23);
            this.btnLookupNominal.TabIndex = 10;
            this.btnLookupNominal.Text = "...";
            this.btnLookupNominal.UseVisualStyleBackColor = true;
            this.btnLookupNominal.Click += new System.EventHandler(this.btnLookupNominal_Click);
            // 
            // txtNominalDescription
            // 
            this.txtNominalDescription.BackColor = System.Drawing.SystemColors.Control;
            this.txtNominalDescription.Location = new System.Drawing.Point(168, 5);
            this.txtNominalDescription.Name = "txtNominalDescription";
            this.txtNominalDescription.ReadOnly = true;
            this.txtNominalDescription.Size = new System.Drawing.Size(220, 20);
            this.txtNominalDescription.TabIndex = 11;
            // 
            // txtNominalCode
            // 
            this.txtNominalCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtNominalCode.Location = new System.Drawing.Point(36, 5);
            this.txtNominalCode.Name = "txtNominalCode";
            this.txtNominalCode.ReadOnly = true;
            this.txtNominalCode.Size = new System.Drawing.Size(100, 20);
            this.txtNominalCode.TabIndex = 9;
            // 
            // lblNominalCode
            // 
            this.lblNominalCode.AutoSize = true;
            this.lblNominalCode.Location = new System.Drawing.Point(3, 8);
            this.lblNominalCode.Name = "lblNominalCode";
            this.lblNominalCode.Size = new System.Drawing.Size(27, 13);
            this.lblNominalCode.TabIndex = 8;
            this.lblNominalCode.Text = "N/C";
            // 
            // rbMatchAll
            // 
            this.rbMatchAll.Location = new System.Drawing.Point(26, 35);
            this.rbMatchAll.Name = "rbMatchAll";
            this.rbMatchAll.Size = new System.Drawing.Size(340, 17);
            this.rbMatchAll.TabIndex = 5;
            this.rbMatchAll.Text = "Match ALL invoices to the following nominal code";
            this.rbMatchAll.UseVisualStyleBackColor = true;
            this.rbMatchAll.CheckedChanged += new System.EventHandler(this.rbMatchAll_CheckedChanged);
            // 
            // rbMatchIndividual
            // 
            this.rbMatchIndividual.AutoSize = true;
            this.rbMatchIndividual.Checked = true;
            this.rbMatchIndividual.Location = new System.Drawing.Point(26, 12);
            this.rbMatchIndividual.Name = "rbMatchIndividual";
            this.rbMatchIndividual.Size = new System.Drawing.Size(340, 17);
            this.rbMatchIndividual.TabIndex = 5;
            this.rbMatchIndividual.TabStop = true;
            this.rbMatchIndividual.Text = "Match invoice lines to individual nominal accounts and/or products";
            this.rbMatchIndividual.UseVisualStyleBackColor = true;
            this.rbMatchIndividual.CheckedChanged += new System.EventHandler(this.rbMatchIndividual_CheckedChanged);
            // 
            // pnlHeader3
            // 
            this.pnlHeader3.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader3.Controls.Add(this.lblHeader3);
            this.pnlHeader3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader3.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader3.Name = "pnlHeader3";
            this.pnlHeader3.Size = new System.Drawing.Size(448, 34);
            this.pnlHeader3.TabIndex = 2;
            // 
            // lblHeader3
            // 
            this.lblHeader3.AutoSize = true;
            this.lblHeader3.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader3.ForeColor = System.Drawing.Color.White;
            this.lblHeader3.Location = new System.Drawing.Point(6, 7);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Size = new System.Drawing.Size(167, 20);
            this.lblHeader3.TabIndex = 1;
            this.lblHeader3.Text = "3. Nominal Postings";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(95, 452);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // btnProducts
            // 
            this.btnProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProducts.Location = new System.Drawing.Point(178, 452);
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.Size = new System.Drawing.Size(75, 23);
            this.btnProducts.TabIndex = 5;
            this.btnProducts.Text = "Products";
            this.btnProducts.UseVisualStyleBackColor = true;
            this.btnProducts.Click += new System.EventHandler(this.btnProducts_Click);
            // 
            // frmMaintainMatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(458, 478);
            this.Controls.Add(this.pnlNominalMatch);
            this.Controls.Add(this.pnlSageMatch);
            this.Controls.Add(this.btnProducts);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlCustomerMatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            // Set after the border style, which would otherwise shrink the client area under Mono.
            this.ControlBox = false;
            this.Name = "frmMaintainMatching";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Maintain Matching";
            this.Load += new System.EventHandler(this.frmMaintainMatching_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMaintainMatching_Paint);
            this.pnlCustomerMatch.ResumeLayout(false);
            this.pnlCustomerMatch.PerformLayout();
            this.gbxTransmission.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlSageMatch.ResumeLayout(false);
            this.pnlSageMatch.PerformLayout();
            this.pnlHeader2.ResumeLayout(false);
            this.pnlHeader2.PerformLayout();
            this.pnlNominalMatch.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlNominalDetails.ResumeLayout(false);
            this.pnlNominalDetails.PerformLayout();
            this.pnlHeader3.ResumeLayout(false);
            this.pnlHeader3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
