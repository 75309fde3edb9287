/*
 * Shows one customer or supplier account in a read-only dialog. The constructor stores the account
 * reference, message type and configuration. When the form loads, the message type decides which
 * account collection to search on the configured accounts location. The record that is found is
 * bound by property name to the text boxes, and the memo link opens its memo text in a separate
 * modal window. A failed lookup or binding is logged rather than raised, which leaves the record
 * field null and the dialog open with blank fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Sage.Business.SDO;
using Errors = Sage.Data.Tmail.Errors;

namespace Transaction_Email
{
    /// <summary>
    ///  View account details
    /// </summary>
    public class  frmMapViewAccount : Form
    {
        #region Declarations
        /// <summary>
        /// Only its AccountsLocation is read here, to open the supplier or customer collection
        /// during the lookup.
        /// </summary>
        private ConfigurationSettings _config;
        /// <summary>
        /// This is the key passed to Find. When it is string.Empty, the lookup is skipped and every
        /// field stays blank.
        /// </summary>
        private string _accountRef;
        /// <summary>
        /// Read twice, in BindData and in the memo link, to choose between the customer and
        /// supplier records.
        /// </summary>
        private eMsgTypeID _itemType;
        /// <summary>
        /// At most one of these is filled per form, chosen by _itemType; the other stays null.
        /// </summary>
        private SDOSupplier supplierDetails;
        private SDOCustomer customerDetails;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose passes over it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.Panel pnlFinancial;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccRef;
        private System.Windows.Forms.Label lblAccRef;
        private System.Windows.Forms.TextBox txtAcccountStatus;
        private System.Windows.Forms.Label lblAccountStatus;
        private System.Windows.Forms.TextBox txtCreditRemaining;
        private System.Windows.Forms.Label lblCreditLeft;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtCreditLimit;
        private System.Windows.Forms.Label lblCreditLimit;
        private System.Windows.Forms.TextBox txtAccountOnHold;
        private System.Windows.Forms.Label lblOnHold;
        private System.Windows.Forms.Panel pnlContact;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtPhone2;
        private System.Windows.Forms.Label lblPhone2;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblPhone1;
        private System.Windows.Forms.TextBox txtTradeContact;
        private System.Windows.Forms.Label lblTradeContact;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtOpened;
        private System.Windows.Forms.Label lblAccountOpened;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.Label blCurrency;
        private System.Windows.Forms.TextBox txtDefaultTaxCode;
        private System.Windows.Forms.Label lblDefaultTaxCode;
        private System.Windows.Forms.TextBox txtDefaultNC;
        private System.Windows.Forms.Label lblDefaultNC;
        private System.Windows.Forms.TextBox txtVATNumber;
        private System.Windows.Forms.Label lblVATNumber;
        private System.Windows.Forms.LinkLabel llbViewMemo;
        #endregion

        #region Constructors
        /// <summary>
        /// Load up the supplied account for viewing
        /// </summary>
        public frmMapViewAccount(string AccountRef, eMsgTypeID MessageType, ConfigurationSettings Config)
        {
            // Kept for BindData, which runs on Load rather than here, after InitializeComponent
            // has created the controls it binds.
            _config = Config;
            _accountRef = AccountRef;
            _itemType = MessageType;
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Bind the data to controls 
        /// </summary>
        private void frmMapViewAccount_Load(object sender, System.EventArgs e)
        {
            // Runs the lookup and binding once per Load event, after the designer has built every
            // control.
            BindData();
        }

        #endregion
        #region Methods
        private void BindData()
        {
            // An empty reference skips the lookup and the form shows blank fields. Only
            // string.Empty is stopped here; a null reference is not.
            if (_accountRef == string.Empty)
            {
                return;
            }

            // Only CustomerTempOrder is treated as a customer account; every other message type is
            // looked up as a supplier. The memo link makes the same test, so the two must change
            // together.
            if (_itemType == eMsgTypeID.CustomerTempOrder)
            {
                LoadCustomerDetials();
                BindToCustomer();
                return;
            }

            // Any type other than CustomerTempOrder reaches here, including message types that are
            // not about suppliers.
            LoadSupplierDetails();
            BindToSupplier();
        }

        private void BindToSupplier()
        {
            // Null when the lookup failed or was skipped; returning here leaves the controls
            // empty.
            if (supplierDetails == null)
            {
                return;
            }

            // The record is passed as a plain object, so a supplier and a customer take the same
            // binding path.
            BindFields(supplierDetails);
        }

        private void BindToCustomer()
        {
            if (customerDetails == null)
            {
                return;
            }

            BindFields(customerDetails);
        }

        /// <summary>
        /// Binds by property name, so SDOSupplier and SDOCustomer must both expose every name used
        /// below. If an Add throws, the catch logs it and the controls after that point stay
        /// unbound while the earlier ones keep their values.
        /// </summary>
        private void BindFields(object BindingObject)
        {
            try
            {
                // A control cannot bind its Text property twice, so existing bindings are removed
                // first to let this run again on the same form.
                ClearBindings();
                                                
                // Each Add reads the named property when it is bound and converts non-string
                // values, such as Balance or DateOpened, to text for the box.
                txtAccRef.DataBindings.Add("Text", BindingObject, "AcRef");
                txtAccountName.DataBindings.Add("Text", BindingObject, "Name");
                txtAddress.DataBindings.Add("Text", BindingObject, "FullAddress");

                txtAcccountStatus.DataBindings.Add("Text", BindingObject, "Status");
                txtAccountOnHold.DataBindings.Add("Text", BindingObject, "OnHold");
                txtCreditLimit.DataBindings.Add("Text", BindingObject, "CreditLimit");

                txtBalance.DataBindings.Add("Text", BindingObject, "Balance");
                txtCreditRemaining.DataBindings.Add("Text", BindingObject, "CreditRemaining");

                txtContact.DataBindings.Add("Text", BindingObject, "ContactName");
                txtTradeContact.DataBindings.Add("Text", BindingObject, "TradeContact");
                txtPhone.DataBindings.Add("Text", BindingObject, "Telephone");
                txtPhone2.DataBindings.Add("Text", BindingObject, "Telephone2");
                txtFax.DataBindings.Add("Text", BindingObject, "Fax");
                txtEmail.DataBindings.Add("Text", BindingObject, "Email");

                txtOpened.DataBindings.Add("Text", BindingObject, "DateOpened");
                txtVATNumber.DataBindings.Add("Text", BindingObject, "VATNumber");                
                txtDefaultNC.DataBindings.Add("Text", BindingObject, "DefaultNLCode");                                
                txtDefaultTaxCode.DataBindings.Add("Text", BindingObject, "DefTaxCode");
                txtCurrency.DataBindings.Add("Text", BindingObject, "CurrencyStr"); 
            }
            catch (Exception ex)
            {
                // Logged at Minimal trace level, so the message is recorded even at the lowest
                // logging setting.
                Errors.WriteLog("Error in frmMapViewAccount.BindToSupplier: " + ex.Message, Errors.eTraceLevel.Minimal);
            }
        }

        private void LoadSupplierDetails()
        {
            // Repeats the guard in BindData so that this method alone does nothing for an empty
            // reference.
            if (_accountRef == string.Empty)
            {
                return;
            }

            try
            {
                // A new SDOSuppliers is opened on the configured accounts location each time the
                // form loads.
                var suppliers = new SDOSuppliers(_config.AccountsLocation);
                
                // A failed find is turned into an exception so it reaches the log below;
                // supplierDetails then stays null and BindToSupplier leaves every field blank.
                if (!suppliers.Find(_accountRef, false))
                {
                    throw new Exception("Supplier details could not be found.");
                    
                }

                // The record read after a successful Find is kept in the field, where
                // BindToSupplier and the memo link both read it later.
                supplierDetails = suppliers.Supplier;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapViewAccount.LoadSupplierDetails: " + ex.Message, Errors.eTraceLevel.Minimal);
            }
        }

        private void LoadCustomerDetials()
        {
            if (_accountRef == string.Empty)
            {
                return;
            }

            try
            {
                // A customer lookup uses the same accounts location as the supplier lookup, but
                // opens a customer collection.
                var customers = new SDOCustomers(_config.AccountsLocation);

                // As with suppliers, a failed find is logged and customerDetails stays null, so
                // the form opens with empty fields.
                if (!customers.Find(_accountRef, false))
                {
                    throw new Exception("Customer details could not be found.");
                }

                // The only assignment of customerDetails, so it stays null whenever Find fails or
                // throws.
                customerDetails = customers.Customer;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapViewAccount.LoadCustomerDetails: " + ex.Message, Errors.eTraceLevel.Minimal);
            }
        }

        /// <summary>
        /// This list must cover every control that BindFields binds. A control left out would keep
        /// its old binding, its next Add would throw, and the catch in BindFields would log the
        /// error and stop binding the controls after it.
        /// </summary>
        private void ClearBindings()
        {
            txtAccRef.DataBindings.Clear();
            txtAccountName.DataBindings.Clear();
            txtAddress.DataBindings.Clear();

            txtAcccountStatus.DataBindings.Clear();
            txtAccountOnHold.DataBindings.Clear();
            txtCreditLimit.DataBindings.Clear();

            txtBalance.DataBindings.Clear(); 
            txtCreditRemaining.DataBindings.Clear(); 


            txtContact.DataBindings.Clear(); 
            txtTradeContact.DataBindings.Clear(); 
            txtPhone.DataBindings.Clear(); 
            txtPhone2.DataBindings.Clear(); 
            txtFax.DataBindings.Clear(); 
            txtEmail.DataBindings.Clear();  

            txtOpened.DataBindings.Clear();
            txtVATNumber.DataBindings.Clear(); 
            txtDefaultNC.DataBindings.Clear(); 
            txtDefaultTaxCode.DataBindings.Clear(); 
            txtCurrency.DataBindings.Clear(); 

            txtCreditLimit.DataBindings.Clear(); 
        }

        #endregion

        private void llbViewMemo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Starts empty so the memo window has text to show even when no record was loaded.
            string memoTxt = string.Empty;

            // Falls back to an empty memo when the account was not found, so the memo window still
            // opens.
            if (_itemType == eMsgTypeID.CustomerTempOrder)
            {
                if (customerDetails != null)
                {
                    memoTxt = customerDetails.Memo;
                }
            }
            else
            {
                if (supplierDetails != null)
                {
                    memoTxt = supplierDetails.Memo;
                }
            }
            
            // Receives only the memo string, not the account record.
            var memo = new frmMapViewMemo(memoTxt);
            // Shown modally, so this form waits until the memo window is closed.
            memo.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // explicitly.
            memo.Dispose();
        }

        #region Windows Designer Managed Code
        /// <summary>
        /// Disposes the components container only on an explicit dispose. Child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Every text box is read-only. The Close button returns DialogResult.Cancel and is also
        /// the form's CancelButton, so clicking it or pressing Escape ends the dialog. The Load
        /// handler that starts BindData is attached near the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccRef = new System.Windows.Forms.TextBox();
            this.lblAccRef = new System.Windows.Forms.Label();
            this.pnlFinancial = new System.Windows.Forms.Panel();
            this.txtAcccountStatus = new System.Windows.Forms.TextBox();
            this.lblAccountStatus = new System.Windows.Forms.Label();
            this.txtCreditRemaining = new System.Windows.Forms.TextBox();
            this.lblCreditLeft = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.txtAccountOnHold = new System.Windows.Forms.TextBox();
            this.lblOnHold = new System.Windows.Forms.Label();
            this.pnlContact = new System.Windows.Forms.Panel();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtPhone2 = new System.Windows.Forms.TextBox();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone1 = new System.Windows.Forms.Label();
            this.txtTradeContact = new System.Windows.Forms.TextBox();
            this.lblTradeContact = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.llbViewMemo = new System.Windows.Forms.LinkLabel();
            this.txtOpened = new System.Windows.Forms.TextBox();
            this.lblAccountOpened = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.blCurrency = new System.Windows.Forms.Label();
            this.txtDefaultTaxCode = new System.Windows.Forms.TextBox();
            this.lblDefaultTaxCode = new System.Windows.Forms.Label();
            this.txtDefaultNC = new System.Windows.Forms.TextBox();
            this.lblDefaultNC = new System.Windows.Forms.Label();
            this.txtVATNumber = new System.Windows.Forms.TextBox();
            this.lblVATNumber = new System.Windows.Forms.Label();
            this.pnlAddress.SuspendLayout();
            this.pnlFinancial.SuspendLayout();
            this.pnlContact.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(506, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // pnlAddress
            this.pnlAddress.Controls.Add(this.txtAddress);
            this.pnlAddress.Controls.Add(this.lblAddress);
            this.pnlAddress.Controls.Add(this.txtAccountName);
            this.pnlAddress.Controls.Add(this.lblAccountName);
            this.pnlAddress.Controls.Add(this.txtAccRef);
            this.pnlAddress.Controls.Add(this.lblAccRef);
            this.pnlAddress.Location = new System.Drawing.Point(12, 12);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(325, 122);
            this.pnlAddress.TabIndex = 1;
            // txtAddress
            this.txtAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtAddress.Location = new System.Drawing.Point(90, 51);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(230, 63);
            this.txtAddress.TabIndex = 9;
            // lblAddress
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(4, 54);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 8;
            this.lblAddress.Text = "Address";
            // txtAccountName
            this.txtAccountName.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccountName.Location = new System.Drawing.Point(90, 27);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(230, 20);
            this.txtAccountName.TabIndex = 11;
            // lblAccountName
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(4, 30);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(35, 13);
            this.lblAccountName.TabIndex = 6;
            this.lblAccountName.Text = "Name";
            // txtAccRef
            this.txtAccRef.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccRef.Location = new System.Drawing.Point(90, 4);
            this.txtAccRef.Name = "txtAccRef";
            this.txtAccRef.ReadOnly = true;
            this.txtAccRef.Size = new System.Drawing.Size(97, 20);
            this.txtAccRef.TabIndex = 10;
            // lblAccRef
            this.lblAccRef.AutoSize = true;
            this.lblAccRef.Location = new System.Drawing.Point(4, 7);
            this.lblAccRef.Name = "lblAccRef";
            this.lblAccRef.Size = new System.Drawing.Size(49, 13);
            this.lblAccRef.TabIndex = 7;
            this.lblAccRef.Text = "Acc Ref.";
            // pnlFinancial
            this.pnlFinancial.Controls.Add(this.txtAcccountStatus);
            this.pnlFinancial.Controls.Add(this.lblAccountStatus);
            this.pnlFinancial.Controls.Add(this.txtCreditRemaining);
            this.pnlFinancial.Controls.Add(this.lblCreditLeft);
            this.pnlFinancial.Controls.Add(this.txtBalance);
            this.pnlFinancial.Controls.Add(this.lblBalance);
            this.pnlFinancial.Controls.Add(this.txtCreditLimit);
            this.pnlFinancial.Controls.Add(this.lblCreditLimit);
            this.pnlFinancial.Controls.Add(this.txtAccountOnHold);
            this.pnlFinancial.Controls.Add(this.lblOnHold);
            this.pnlFinancial.Location = new System.Drawing.Point(343, 12);
            this.pnlFinancial.Name = "pnlFinancial";
            this.pnlFinancial.Size = new System.Drawing.Size(241, 122);
            this.pnlFinancial.TabIndex = 1;
            // txtAcccountStatus
            this.txtAcccountStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtAcccountStatus.Location = new System.Drawing.Point(103, 4);
            this.txtAcccountStatus.Name = "txtAcccountStatus";
            this.txtAcccountStatus.ReadOnly = true;
            this.txtAcccountStatus.Size = new System.Drawing.Size(100, 20);
            this.txtAcccountStatus.TabIndex = 12;
            // lblAccountStatus
            this.lblAccountStatus.AutoSize = true;
            this.lblAccountStatus.Location = new System.Drawing.Point(9, 7);
            this.lblAccountStatus.Name = "lblAccountStatus";
            this.lblAccountStatus.Size = new System.Drawing.Size(80, 13);
            this.lblAccountStatus.TabIndex = 11;
            this.lblAccountStatus.Text = "Account Status";
            // txtCreditRemaining
            this.txtCreditRemaining.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditRemaining.Location = new System.Drawing.Point(103, 97);
            this.txtCreditRemaining.Name = "txtCreditRemaining";
            this.txtCreditRemaining.ReadOnly = true;
            this.txtCreditRemaining.Size = new System.Drawing.Size(100, 20);
            this.txtCreditRemaining.TabIndex = 12;
            // lblCreditLeft
            this.lblCreditLeft.AutoSize = true;
            this.lblCreditLeft.Location = new System.Drawing.Point(9, 100);
            this.lblCreditLeft.Name = "lblCreditLeft";
            this.lblCreditLeft.Size = new System.Drawing.Size(55, 13);
            this.lblCreditLeft.TabIndex = 11;
            this.lblCreditLeft.Text = "Credit Left";
            // txtBalance
            this.txtBalance.BackColor = System.Drawing.SystemColors.Control;
            this.txtBalance.Location = new System.Drawing.Point(103, 74);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(100, 20);
            this.txtBalance.TabIndex = 12;
            // lblBalance
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(9, 77);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(46, 13);
            this.lblBalance.TabIndex = 11;
            this.lblBalance.Text = "Balance";
            // txtCreditLimit
            this.txtCreditLimit.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditLimit.Location = new System.Drawing.Point(103, 51);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(100, 20);
            this.txtCreditLimit.TabIndex = 12;
            // lblCreditLimit
            this.lblCreditLimit.AutoSize = true;
            this.lblCreditLimit.Location = new System.Drawing.Point(9, 54);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(58, 13);
            this.lblCreditLimit.TabIndex = 11;
            this.lblCreditLimit.Text = "Credit Limit";
            // txtAccountOnHold
            this.txtAccountOnHold.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccountOnHold.Location = new System.Drawing.Point(103, 27);
            this.txtAccountOnHold.Name = "txtAccountOnHold";
            this.txtAccountOnHold.ReadOnly = true;
            this.txtAccountOnHold.Size = new System.Drawing.Size(100, 20);
            this.txtAccountOnHold.TabIndex = 12;
            // lblOnHold
            this.lblOnHold.AutoSize = true;
            this.lblOnHold.Location = new System.Drawing.Point(9, 30);
            this.lblOnHold.Name = "lblOnHold";
            this.lblOnHold.Size = new System.Drawing.Size(46, 13);
            this.lblOnHold.TabIndex = 11;
            this.lblOnHold.Text = "On Hold";
            // pnlContact
            this.pnlContact.Controls.Add(this.txtContact);
            this.pnlContact.Controls.Add(this.lblContact);
            this.pnlContact.Controls.Add(this.txtEmail);
            this.pnlContact.Controls.Add(this.lblEmail);
            this.pnlContact.Controls.Add(this.txtFax);
            this.pnlContact.Controls.Add(this.lblFax);
            this.pnlContact.Controls.Add(this.txtPhone2);
            this.pnlContact.Controls.Add(this.lblPhone2);
            this.pnlContact.Controls.Add(this.txtPhone);
            this.pnlContact.Controls.Add(this.lblPhone1);
            this.pnlContact.Controls.Add(this.txtTradeContact);
            this.pnlContact.Controls.Add(this.lblTradeContact);
            this.pnlContact.Location = new System.Drawing.Point(12, 140);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(327, 144);
            this.pnlContact.TabIndex = 1;
            // txtContact
            this.txtContact.BackColor = System.Drawing.SystemColors.Control;
            this.txtContact.Location = new System.Drawing.Point(90, 4);
            this.txtContact.Name = "txtContact";
            this.txtContact.ReadOnly = true;
            this.txtContact.Size = new System.Drawing.Size(229, 20);
            this.txtContact.TabIndex = 12;
            // lblContact
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(9, 7);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(75, 13);
            this.lblContact.TabIndex = 11;
            this.lblContact.Text = "Contact Name";
            // txtEmail
            this.txtEmail.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmail.Location = new System.Drawing.Point(90, 120);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(229, 20);
            this.txtEmail.TabIndex = 12;
            // lblEmail
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(9, 123);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(31, 13);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Text = "email";
            // txtFax
            this.txtFax.BackColor = System.Drawing.SystemColors.Control;
            this.txtFax.Location = new System.Drawing.Point(90, 97);
            this.txtFax.Name = "txtFax";
            this.txtFax.ReadOnly = true;
            this.txtFax.Size = new System.Drawing.Size(229, 20);
            this.txtFax.TabIndex = 12;
            // lblFax
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(9, 100);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(24, 13);
            this.lblFax.TabIndex = 11;
            this.lblFax.Text = "Fax";
            // txtPhone2
            this.txtPhone2.BackColor = System.Drawing.SystemColors.Control;
            this.txtPhone2.Location = new System.Drawing.Point(90, 74);
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.ReadOnly = true;
            this.txtPhone2.Size = new System.Drawing.Size(229, 20);
            this.txtPhone2.TabIndex = 12;
            // lblPhone2
            this.lblPhone2.AutoSize = true;
            this.lblPhone2.Location = new System.Drawing.Point(9, 77);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(67, 13);
            this.lblPhone2.TabIndex = 11;
            this.lblPhone2.Text = "Telephone 2";
            // txtPhone
            this.txtPhone.BackColor = System.Drawing.SystemColors.Control;
            this.txtPhone.Location = new System.Drawing.Point(90, 51);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ReadOnly = true;
            this.txtPhone.Size = new System.Drawing.Size(229, 20);
            this.txtPhone.TabIndex = 12;
            // lblPhone1
            this.lblPhone1.AutoSize = true;
            this.lblPhone1.Location = new System.Drawing.Point(9, 54);
            this.lblPhone1.Name = "lblPhone1";
            this.lblPhone1.Size = new System.Drawing.Size(58, 13);
            this.lblPhone1.TabIndex = 11;
            this.lblPhone1.Text = "Telephone";
            // txtTradeContact
            this.txtTradeContact.BackColor = System.Drawing.SystemColors.Control;
            this.txtTradeContact.Location = new System.Drawing.Point(90, 27);
            this.txtTradeContact.Name = "txtTradeContact";
            this.txtTradeContact.ReadOnly = true;
            this.txtTradeContact.Size = new System.Drawing.Size(229, 20);
            this.txtTradeContact.TabIndex = 12;
            // lblTradeContact
            this.lblTradeContact.AutoSize = true;
            this.lblTradeContact.Location = new System.Drawing.Point(9, 30);
            this.lblTradeContact.Name = "lblTradeContact";
            this.lblTradeContact.Size = new System.Drawing.Size(75, 13);
            this.lblTradeContact.TabIndex = 11;
            this.lblTradeContact.Text = "Trade Contact";
            // panel1
            this.panel1.Controls.Add(this.llbViewMemo);
            this.panel1.Controls.Add(this.txtOpened);
            this.panel1.Controls.Add(this.lblAccountOpened);
            this.panel1.Controls.Add(this.lblMemo);
            this.panel1.Controls.Add(this.txtCurrency);
            this.panel1.Controls.Add(this.blCurrency);
            this.panel1.Controls.Add(this.txtDefaultTaxCode);
            this.panel1.Controls.Add(this.lblDefaultTaxCode);
            this.panel1.Controls.Add(this.txtDefaultNC);
            this.panel1.Controls.Add(this.lblDefaultNC);
            this.panel1.Controls.Add(this.txtVATNumber);
            this.panel1.Controls.Add(this.lblVATNumber);
            this.panel1.Location = new System.Drawing.Point(343, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(241, 144);
            this.panel1.TabIndex = 1;
            // llbViewMemo
            this.llbViewMemo.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llbViewMemo.AutoSize = true;
            this.llbViewMemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbViewMemo.Location = new System.Drawing.Point(100, 123);
            this.llbViewMemo.Name = "llbViewMemo";
            this.llbViewMemo.Size = new System.Drawing.Size(65, 13);
            this.llbViewMemo.TabIndex = 13;
            this.llbViewMemo.TabStop = true;
            this.llbViewMemo.Text = "View Details";
            this.llbViewMemo.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llbViewMemo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbViewMemo_LinkClicked);
            // txtOpened
            this.txtOpened.BackColor = System.Drawing.SystemColors.Control;
            this.txtOpened.Location = new System.Drawing.Point(103, 4);
            this.txtOpened.Name = "txtOpened";
            this.txtOpened.ReadOnly = true;
            this.txtOpened.Size = new System.Drawing.Size(100, 20);
            this.txtOpened.TabIndex = 12;
            // lblAccountOpened
            this.lblAccountOpened.AutoSize = true;
            this.lblAccountOpened.Location = new System.Drawing.Point(9, 7);
            this.lblAccountOpened.Name = "lblAccountOpened";
            this.lblAccountOpened.Size = new System.Drawing.Size(88, 13);
            this.lblAccountOpened.TabIndex = 11;
            this.lblAccountOpened.Text = "Account Opened";
            // lblMemo
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(9, 123);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(36, 13);
            this.lblMemo.TabIndex = 11;
            this.lblMemo.Text = "Memo";
            // txtCurrency
            this.txtCurrency.BackColor = System.Drawing.SystemColors.Control;
            this.txtCurrency.Location = new System.Drawing.Point(103, 97);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(135, 20);
            this.txtCurrency.TabIndex = 12;
            // blCurrency
            this.blCurrency.AutoSize = true;
            this.blCurrency.Location = new System.Drawing.Point(9, 100);
            this.blCurrency.Name = "blCurrency";
            this.blCurrency.Size = new System.Drawing.Size(49, 13);
            this.blCurrency.TabIndex = 11;
            this.blCurrency.Text = "Currency";
            // txtDefaultTaxCode
            this.txtDefaultTaxCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultTaxCode.Location = new System.Drawing.Point(103, 74);
            this.txtDefaultTaxCode.Name = "txtDefaultTaxCode";
            this.txtDefaultTaxCode.ReadOnly = true;
            this.txtDefaultTaxCode.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultTaxCode.TabIndex = 12;
            // lblDefaultTaxCode
            this.lblDefaultTaxCode.AutoSize = true;
            this.lblDefaultTaxCode.Location = new System.Drawing.Point(9, 77);
            this.lblDefaultTaxCode.Name = "lblDefaultTaxCode";
            this.lblDefaultTaxCode.Size = new System.Drawing.Size(90, 13);
            this.lblDefaultTaxCode.TabIndex = 11;
            this.lblDefaultTaxCode.Text = "Default Tax Code";
            // txtDefaultNC
            this.txtDefaultNC.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultNC.Location = new System.Drawing.Point(103, 51);
            this.txtDefaultNC.Name = "txtDefaultNC";
            this.txtDefaultNC.ReadOnly = true;
            this.txtDefaultNC.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultNC.TabIndex = 12;
            // lblDefaultNC
            this.lblDefaultNC.AutoSize = true;
            this.lblDefaultNC.Location = new System.Drawing.Point(9, 54);
            this.lblDefaultNC.Name = "lblDefaultNC";
            this.lblDefaultNC.Size = new System.Drawing.Size(59, 13);
            this.lblDefaultNC.TabIndex = 11;
            this.lblDefaultNC.Text = "Default NC";
            // txtVATNumber
            this.txtVATNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtVATNumber.Location = new System.Drawing.Point(103, 27);
            this.txtVATNumber.Name = "txtVATNumber";
            this.txtVATNumber.ReadOnly = true;
            this.txtVATNumber.Size = new System.Drawing.Size(135, 20);
            this.txtVATNumber.TabIndex = 12;
            // lblVATNumber
            this.lblVATNumber.AutoSize = true;
            this.lblVATNumber.Location = new System.Drawing.Point(9, 30);
            this.lblVATNumber.Name = "lblVATNumber";
            this.lblVATNumber.Size = new System.Drawing.Size(68, 13);
            this.lblVATNumber.TabIndex = 11;
            this.lblVATNumber.Text = "VAT Number";
            // frmMapViewAccount
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(593, 323);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlContact);
            this.Controls.Add(this.pnlFinancial);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMapViewAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Account Details";
            this.Load += new System.EventHandler(this.frmMapViewAccount_Load);
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlFinancial.ResumeLayout(false);
            this.pnlFinancial.PerformLayout();
            this.pnlContact.ResumeLayout(false);
            this.pnlContact.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
