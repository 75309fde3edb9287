namespace Transaction_Email
{
    partial class frmOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlAllPages = new System.Windows.Forms.Panel();
            this.pnlPage1 = new System.Windows.Forms.Panel();
            this.lblWelcomeMessage2 = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.pnlPage2 = new System.Windows.Forms.Panel();
            this.gbxOutgoing = new System.Windows.Forms.GroupBox();
            this.rbFolderOutGoing = new System.Windows.Forms.RadioButton();
            this.rbEmailOutGoing = new System.Windows.Forms.RadioButton();
            this.txtTransmissionSummary = new System.Windows.Forms.TextBox();
            this.llbConfigureFolder = new System.Windows.Forms.LinkLabel();
            this.llbConfigureEmail = new System.Windows.Forms.LinkLabel();
            this.chkFoderIncoming = new System.Windows.Forms.CheckBox();
            this.chkEmailIncoming = new System.Windows.Forms.CheckBox();
            this.lblFolderBasic = new System.Windows.Forms.Label();
            this.lblEmailBasic = new System.Windows.Forms.Label();
            this.lblOutGoing = new System.Windows.Forms.Label();
            this.lblEmailTransmission = new System.Windows.Forms.Label();
            this.lblFolderTransmission = new System.Windows.Forms.Label();
            this.lblIncoming = new System.Windows.Forms.Label();
            this.pnlPage7 = new System.Windows.Forms.Panel();
            this.gbxProductCodes = new System.Windows.Forms.GroupBox();
            this.rbProductCodeShowBoth = new System.Windows.Forms.RadioButton();
            this.rbProductCodeShowOne = new System.Windows.Forms.RadioButton();
            this.rbProductCodeShowNone = new System.Windows.Forms.RadioButton();
            this.lblProductCodesHeading = new System.Windows.Forms.Label();
            this.pnlPage4 = new System.Windows.Forms.Panel();
            this.lblTaxCodeLoading = new System.Windows.Forms.Label();
            this.dgvTaxMappings = new System.Windows.Forms.DataGridView();
            this.TaxCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsECSale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsECPurch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RateType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblTaxRatesHeading = new System.Windows.Forms.Label();
            this.pnlPage3 = new System.Windows.Forms.Panel();
            this.gbxFrequencyCheck = new System.Windows.Forms.GroupBox();
            this.lblPollMinutes = new System.Windows.Forms.Label();
            this.nudPollInterval = new System.Windows.Forms.NumericUpDown();
            this.rbPollOn = new System.Windows.Forms.RadioButton();
            this.rbPollOff = new System.Windows.Forms.RadioButton();
            this.lblFrequencyDesc = new System.Windows.Forms.Label();
            this.pnlPage6 = new System.Windows.Forms.Panel();
            this.gbxDeleted = new System.Windows.Forms.GroupBox();
            this.rbDeletedNotCreate = new System.Windows.Forms.RadioButton();
            this.rbDeletedCreate = new System.Windows.Forms.RadioButton();
            this.rbDeletedCreateSend = new System.Windows.Forms.RadioButton();
            this.gbxRejected = new System.Windows.Forms.GroupBox();
            this.rbRejectedNotCreate = new System.Windows.Forms.RadioButton();
            this.rbRejectedCreate = new System.Windows.Forms.RadioButton();
            this.rbRejectedCreateSend = new System.Windows.Forms.RadioButton();
            this.gbxAccepted = new System.Windows.Forms.GroupBox();
            this.rbAcceptedNotCreate = new System.Windows.Forms.RadioButton();
            this.rbAcceptedCreate = new System.Windows.Forms.RadioButton();
            this.rbAcceptedCreateSend = new System.Windows.Forms.RadioButton();
            this.gbxReceived = new System.Windows.Forms.GroupBox();
            this.rbReceivedNotCreate = new System.Windows.Forms.RadioButton();
            this.rbReceivedCreate = new System.Windows.Forms.RadioButton();
            this.rbReceivedCreateSend = new System.Windows.Forms.RadioButton();
            this.lblStatusMessagesHeading = new System.Windows.Forms.Label();
            this.pnlPage5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.nudPriceTolerance = new System.Windows.Forms.NumericUpDown();
            this.rbPriceWarnOff = new System.Windows.Forms.RadioButton();
            this.rbPriceWarnOn = new System.Windows.Forms.RadioButton();
            this.lblPriceToleranceHeading2 = new System.Windows.Forms.Label();
            this.lblPriceToleranceHeading = new System.Windows.Forms.Label();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.pnlNavigationHeader = new System.Windows.Forms.Panel();
            this.lblNavigationHeading = new System.Windows.Forms.Label();
            this.lstPageSelector = new System.Windows.Forms.ListBox();
            this.bgwLoadTaxCodes = new System.ComponentModel.BackgroundWorker();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pnlAllPages.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            this.gbxOutgoing.SuspendLayout();
            this.pnlPage7.SuspendLayout();
            this.gbxProductCodes.SuspendLayout();
            this.pnlPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxMappings)).BeginInit();
            this.pnlPage3.SuspendLayout();
            this.gbxFrequencyCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).BeginInit();
            this.pnlPage6.SuspendLayout();
            this.gbxDeleted.SuspendLayout();
            this.gbxRejected.SuspendLayout();
            this.gbxAccepted.SuspendLayout();
            this.gbxReceived.SuspendLayout();
            this.pnlPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceTolerance)).BeginInit();
            this.pnlNavigation.SuspendLayout();
            this.pnlNavigationHeader.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(499, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(418, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlAllPages
            // 
            this.pnlAllPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAllPages.Controls.Add(this.pnlPage1);
            this.pnlAllPages.Controls.Add(this.pnlPage2);
            this.pnlAllPages.Controls.Add(this.pnlPage7);
            this.pnlAllPages.Controls.Add(this.pnlPage4);
            this.pnlAllPages.Controls.Add(this.pnlPage3);
            this.pnlAllPages.Controls.Add(this.pnlPage6);
            this.pnlAllPages.Controls.Add(this.pnlPage5);
            this.pnlAllPages.Location = new System.Drawing.Point(124, 32);
            this.pnlAllPages.Name = "pnlAllPages";
            this.pnlAllPages.Size = new System.Drawing.Size(456, 301);
            this.pnlAllPages.TabIndex = 3;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.lblWelcomeMessage2);
            this.pnlPage1.Controls.Add(this.lblWelcome);
            this.pnlPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage1.Location = new System.Drawing.Point(0, 0);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new System.Drawing.Size(454, 299);
            this.pnlPage1.TabIndex = 0;
            this.pnlPage1.Tag = "Welcome";
            // 
            // lblWelcomeMessage2
            // 
            this.lblWelcomeMessage2.AutoSize = true;
            this.lblWelcomeMessage2.Location = new System.Drawing.Point(7, 90);
            this.lblWelcomeMessage2.Name = "lblWelcomeMessage2";
            this.lblWelcomeMessage2.Size = new System.Drawing.Size(299, 13);
            this.lblWelcomeMessage2.TabIndex = 1;
            this.lblWelcomeMessage2.Text = "Choose an option from the adjacent list to display more details.";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Location = new System.Drawing.Point(7, 9);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(410, 42);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome to the Transaction Email Control Panel. The control panel allows you to configure the way in which you want to use Transaction Email within your business.";
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.gbxOutgoing);
            this.pnlPage2.Controls.Add(this.txtTransmissionSummary);
            this.pnlPage2.Controls.Add(this.llbConfigureFolder);
            this.pnlPage2.Controls.Add(this.llbConfigureEmail);
            this.pnlPage2.Controls.Add(this.chkFoderIncoming);
            this.pnlPage2.Controls.Add(this.chkEmailIncoming);
            this.pnlPage2.Controls.Add(this.lblFolderBasic);
            this.pnlPage2.Controls.Add(this.lblEmailBasic);
            this.pnlPage2.Controls.Add(this.lblOutGoing);
            this.pnlPage2.Controls.Add(this.lblEmailTransmission);
            this.pnlPage2.Controls.Add(this.lblFolderTransmission);
            this.pnlPage2.Controls.Add(this.lblIncoming);
            this.pnlPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage2.Location = new System.Drawing.Point(0, 0);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new System.Drawing.Size(454, 299);
            this.pnlPage2.TabIndex = 1;
            this.pnlPage2.Tag = "Transmission";
            // 
            // gbxOutgoing
            // 
            this.gbxOutgoing.Controls.Add(this.rbFolderOutGoing);
            this.gbxOutgoing.Controls.Add(this.rbEmailOutGoing);
            this.gbxOutgoing.Location = new System.Drawing.Point(196, 71);
            this.gbxOutgoing.Name = "gbxOutgoing";
            this.gbxOutgoing.Size = new System.Drawing.Size(26, 53);
            this.gbxOutgoing.TabIndex = 5;
            this.gbxOutgoing.TabStop = false;
            // 
            // rbFolderOutGoing
            // 
            this.rbFolderOutGoing.AutoSize = true;
            this.rbFolderOutGoing.Location = new System.Drawing.Point(6, 35);
            this.rbFolderOutGoing.Name = "rbFolderOutGoing";
            this.rbFolderOutGoing.Size = new System.Drawing.Size(14, 13);
            this.rbFolderOutGoing.TabIndex = 5;
            this.rbFolderOutGoing.TabStop = true;
            this.rbFolderOutGoing.UseVisualStyleBackColor = true;
            this.rbFolderOutGoing.CheckedChanged += new System.EventHandler(this.rbFolderOutGoing_CheckedChanged);
            // 
            // rbEmailOutGoing
            // 
            this.rbEmailOutGoing.AutoSize = true;
            this.rbEmailOutGoing.Location = new System.Drawing.Point(6, 10);
            this.rbEmailOutGoing.Name = "rbEmailOutGoing";
            this.rbEmailOutGoing.Size = new System.Drawing.Size(14, 13);
            this.rbEmailOutGoing.TabIndex = 5;
            this.rbEmailOutGoing.TabStop = true;
            this.rbEmailOutGoing.UseVisualStyleBackColor = true;
            this.rbEmailOutGoing.CheckedChanged += new System.EventHandler(this.rbEmailOutGoing_CheckedChanged);
            // 
            // txtTransmissionSummary
            // 
            this.txtTransmissionSummary.AcceptsReturn = true;
            this.txtTransmissionSummary.Location = new System.Drawing.Point(6, 130);
            this.txtTransmissionSummary.Multiline = true;
            this.txtTransmissionSummary.Name = "txtTransmissionSummary";
            this.txtTransmissionSummary.ReadOnly = true;
            this.txtTransmissionSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTransmissionSummary.Size = new System.Drawing.Size(447, 136);
            this.txtTransmissionSummary.TabIndex = 4;
            // 
            // llbConfigureFolder
            // 
            this.llbConfigureFolder.AutoSize = true;
            this.llbConfigureFolder.Location = new System.Drawing.Point(267, 106);
            this.llbConfigureFolder.Name = "llbConfigureFolder";
            this.llbConfigureFolder.Size = new System.Drawing.Size(52, 13);
            this.llbConfigureFolder.TabIndex = 3;
            this.llbConfigureFolder.TabStop = true;
            this.llbConfigureFolder.Text = "Configure";
            this.llbConfigureFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbConfigureFolder_LinkClicked);
            // 
            // llbConfigureEmail
            // 
            this.llbConfigureEmail.AutoSize = true;
            this.llbConfigureEmail.Location = new System.Drawing.Point(267, 82);
            this.llbConfigureEmail.Name = "llbConfigureEmail";
            this.llbConfigureEmail.Size = new System.Drawing.Size(52, 13);
            this.llbConfigureEmail.TabIndex = 3;
            this.llbConfigureEmail.TabStop = true;
            this.llbConfigureEmail.Text = "Configure";
            this.llbConfigureEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbConfigureEmail_LinkClicked);
            // 
            // chkFoderIncoming
            // 
            this.chkFoderIncoming.AutoSize = true;
            this.chkFoderIncoming.Location = new System.Drawing.Point(132, 106);
            this.chkFoderIncoming.Name = "chkFoderIncoming";
            this.chkFoderIncoming.Size = new System.Drawing.Size(15, 14);
            this.chkFoderIncoming.TabIndex = 2;
            this.chkFoderIncoming.UseVisualStyleBackColor = true;
            this.chkFoderIncoming.Click += new System.EventHandler(this.chkFoderIncoming_Click);
            // 
            // chkEmailIncoming
            // 
            this.chkEmailIncoming.AutoSize = true;
            this.chkEmailIncoming.Location = new System.Drawing.Point(132, 81);
            this.chkEmailIncoming.Name = "chkEmailIncoming";
            this.chkEmailIncoming.Size = new System.Drawing.Size(15, 14);
            this.chkEmailIncoming.TabIndex = 2;
            this.chkEmailIncoming.UseVisualStyleBackColor = true;
            this.chkEmailIncoming.Click += new System.EventHandler(this.chkEmailIncoming_Click);
            // 
            // lblFolderBasic
            // 
            this.lblFolderBasic.AutoSize = true;
            this.lblFolderBasic.Location = new System.Drawing.Point(8, 107);
            this.lblFolderBasic.Name = "lblFolderBasic";
            this.lblFolderBasic.Size = new System.Drawing.Size(71, 13);
            this.lblFolderBasic.TabIndex = 1;
            this.lblFolderBasic.Text = "Folder (Basic)";
            // 
            // lblEmailBasic
            // 
            this.lblEmailBasic.AutoSize = true;
            this.lblEmailBasic.Location = new System.Drawing.Point(8, 81);
            this.lblEmailBasic.Name = "lblEmailBasic";
            this.lblEmailBasic.Size = new System.Drawing.Size(66, 13);
            this.lblEmailBasic.TabIndex = 1;
            this.lblEmailBasic.Text = "email (Basic)";
            // 
            // lblOutGoing
            // 
            this.lblOutGoing.AutoSize = true;
            this.lblOutGoing.Location = new System.Drawing.Point(190, 53);
            this.lblOutGoing.Name = "lblOutGoing";
            this.lblOutGoing.Size = new System.Drawing.Size(50, 13);
            this.lblOutGoing.TabIndex = 0;
            this.lblOutGoing.Text = "Outgoing";
            // 
            // lblEmailTransmission
            // 
            this.lblEmailTransmission.Location = new System.Drawing.Point(8, 9);
            this.lblEmailTransmission.Name = "lblEmailTransmission";
            this.lblEmailTransmission.Size = new System.Drawing.Size(441, 30);
            this.lblEmailTransmission.TabIndex = 1;
            this.lblEmailTransmission.Text = "Transaction Email is currently configured to use the email system shown below. To change the settings, click on the 'Configure email' button.";
            // 
            // lblFolderTransmission
            // 
            this.lblFolderTransmission.Location = new System.Drawing.Point(8, 9);
            this.lblFolderTransmission.Name = "lblFolderTransmission";
            this.lblFolderTransmission.Size = new System.Drawing.Size(441, 29);
            this.lblFolderTransmission.TabIndex = 0;
            this.lblFolderTransmission.Text = "Transaction Email is currently configured to use the folder shown below to import downloaded messages. To change the settings, click on the 'Configure Folder' button.";
            // 
            // lblIncoming
            // 
            this.lblIncoming.AutoSize = true;
            this.lblIncoming.Location = new System.Drawing.Point(112, 53);
            this.lblIncoming.Name = "lblIncoming";
            this.lblIncoming.Size = new System.Drawing.Size(50, 13);
            this.lblIncoming.TabIndex = 0;
            this.lblIncoming.Text = "Incoming";
            // 
            // pnlPage7
            // 
            this.pnlPage7.Controls.Add(this.gbxProductCodes);
            this.pnlPage7.Controls.Add(this.lblProductCodesHeading);
            this.pnlPage7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage7.Location = new System.Drawing.Point(0, 0);
            this.pnlPage7.Name = "pnlPage7";
            this.pnlPage7.Size = new System.Drawing.Size(454, 299);
            this.pnlPage7.TabIndex = 6;
            this.pnlPage7.Tag = "Product Codes";
            // 
            // gbxProductCodes
            // 
            this.gbxProductCodes.Controls.Add(this.rbProductCodeShowBoth);
            this.gbxProductCodes.Controls.Add(this.rbProductCodeShowOne);
            this.gbxProductCodes.Controls.Add(this.rbProductCodeShowNone);
            this.gbxProductCodes.Location = new System.Drawing.Point(10, 105);
            this.gbxProductCodes.Name = "gbxProductCodes";
            this.gbxProductCodes.Size = new System.Drawing.Size(439, 100);
            this.gbxProductCodes.TabIndex = 3;
            this.gbxProductCodes.TabStop = false;
            this.gbxProductCodes.Text = "Product Codes";
            // 
            // rbProductCodeShowBoth
            // 
            this.rbProductCodeShowBoth.AutoSize = true;
            this.rbProductCodeShowBoth.Location = new System.Drawing.Point(20, 65);
            this.rbProductCodeShowBoth.Name = "rbProductCodeShowBoth";
            this.rbProductCodeShowBoth.Size = new System.Drawing.Size(366, 17);
            this.rbProductCodeShowBoth.TabIndex = 1;
            this.rbProductCodeShowBoth.TabStop = true;
            this.rbProductCodeShowBoth.Text = "Show both Buyers' and Suppliers' product codes on Orders and Invoices";
            this.rbProductCodeShowBoth.UseVisualStyleBackColor = true;
            this.rbProductCodeShowBoth.CheckedChanged += new System.EventHandler(this.rbProductCode_CheckedChanged);
            // 
            // rbProductCodeShowOne
            // 
            this.rbProductCodeShowOne.AutoSize = true;
            this.rbProductCodeShowOne.Location = new System.Drawing.Point(20, 42);
            this.rbProductCodeShowOne.Name = "rbProductCodeShowOne";
            this.rbProductCodeShowOne.Size = new System.Drawing.Size(407, 17);
            this.rbProductCodeShowOne.TabIndex = 1;
            this.rbProductCodeShowOne.TabStop = true;
            this.rbProductCodeShowOne.Text = "Show Buyers' product codes on Orders and Suppliers' product codes on Invoices";
            this.rbProductCodeShowOne.UseVisualStyleBackColor = true;
            this.rbProductCodeShowOne.CheckedChanged += new System.EventHandler(this.rbProductCode_CheckedChanged);
            // 
            // rbProductCodeShowNone
            // 
            this.rbProductCodeShowNone.AutoSize = true;
            this.rbProductCodeShowNone.Location = new System.Drawing.Point(20, 19);
            this.rbProductCodeShowNone.Name = "rbProductCodeShowNone";
            this.rbProductCodeShowNone.Size = new System.Drawing.Size(280, 17);
            this.rbProductCodeShowNone.TabIndex = 1;
            this.rbProductCodeShowNone.TabStop = true;
            this.rbProductCodeShowNone.Text = "Do not show any product codes on Orders or Invoices";
            this.rbProductCodeShowNone.UseVisualStyleBackColor = true;
            this.rbProductCodeShowNone.CheckedChanged += new System.EventHandler(this.rbProductCode_CheckedChanged);
            // 
            // lblProductCodesHeading
            // 
            this.lblProductCodesHeading.Location = new System.Drawing.Point(7, 9);
            this.lblProductCodesHeading.Name = "lblProductCodesHeading";
            this.lblProductCodesHeading.Size = new System.Drawing.Size(274, 72);
            this.lblProductCodesHeading.TabIndex = 0;
            this.lblProductCodesHeading.Text = "Transaction Email can display product codes on your Orders and Invoices in a number of different ways.  Select your preferred way of displaying product codes from the options below:";
            // 
            // pnlPage4
            // 
            this.pnlPage4.Controls.Add(this.lblTaxCodeLoading);
            this.pnlPage4.Controls.Add(this.dgvTaxMappings);
            this.pnlPage4.Controls.Add(this.lblTaxRatesHeading);
            this.pnlPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage4.Location = new System.Drawing.Point(0, 0);
            this.pnlPage4.Name = "pnlPage4";
            this.pnlPage4.Size = new System.Drawing.Size(454, 299);
            this.pnlPage4.TabIndex = 3;
            this.pnlPage4.Tag = "Tax Rates";
            // 
            // lblTaxCodeLoading
            // 
            this.lblTaxCodeLoading.AutoSize = true;
            this.lblTaxCodeLoading.Location = new System.Drawing.Point(136, 148);
            this.lblTaxCodeLoading.Name = "lblTaxCodeLoading";
            this.lblTaxCodeLoading.Size = new System.Drawing.Size(174, 13);
            this.lblTaxCodeLoading.TabIndex = 2;
            this.lblTaxCodeLoading.Text = "Loading Tax Codes. Please Wait....";
            this.lblTaxCodeLoading.Visible = false;
            // 
            // dgvTaxMappings
            // 
            this.dgvTaxMappings.AllowUserToAddRows = false;
            this.dgvTaxMappings.AllowUserToDeleteRows = false;
            this.dgvTaxMappings.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvTaxMappings.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTaxMappings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvTaxMappings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTaxMappings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaxCode,
            this.Rate,
            this.IsUsed,
            this.IsECSale,
            this.IsECPurch,
            this.Description,
            this.RateType});
            this.dgvTaxMappings.Location = new System.Drawing.Point(5, 67);
            this.dgvTaxMappings.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTaxMappings.MultiSelect = false;
            this.dgvTaxMappings.Name = "dgvTaxMappings";
            this.dgvTaxMappings.RowHeadersVisible = false;
            this.dgvTaxMappings.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTaxMappings.Size = new System.Drawing.Size(445, 221);
            this.dgvTaxMappings.TabIndex = 1;
            this.dgvTaxMappings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTaxMappings_DataError);
            // 
            // TaxCode
            // 
            this.TaxCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TaxCode.DataPropertyName = "Code";
            this.TaxCode.HeaderText = "";
            this.TaxCode.Name = "TaxCode";
            this.TaxCode.ReadOnly = true;
            this.TaxCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TaxCode.Width = 30;
            // 
            // Rate
            // 
            this.Rate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Rate.DataPropertyName = "Rate";
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Rate.Width = 35;
            // 
            // IsUsed
            // 
            this.IsUsed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IsUsed.DataPropertyName = "IsInUse";
            this.IsUsed.HeaderText = "Used";
            this.IsUsed.Name = "IsUsed";
            this.IsUsed.ReadOnly = true;
            this.IsUsed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsUsed.Width = 45;
            // 
            // IsECSale
            // 
            this.IsECSale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IsECSale.DataPropertyName = "IsECSale";
            this.IsECSale.HeaderText = "EC Sale";
            this.IsECSale.Name = "IsECSale";
            this.IsECSale.ReadOnly = true;
            this.IsECSale.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsECSale.Width = 55;
            // 
            // IsECPurch
            // 
            this.IsECPurch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IsECPurch.DataPropertyName = "IsECPurchase";
            this.IsECPurch.HeaderText = "EC Purch";
            this.IsECPurch.Name = "IsECPurch";
            this.IsECPurch.ReadOnly = true;
            this.IsECPurch.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsECPurch.Width = 58;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 120;
            // 
            // RateType
            // 
            this.RateType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RateType.DataPropertyName = "MapType";
            this.RateType.HeaderText = "Rate Type";
            this.RateType.Items.AddRange(new object[] {
            "Standard",
            "Zero"});
            this.RateType.Name = "RateType";
            this.RateType.Width = 80;
            // 
            // lblTaxRatesHeading
            // 
            this.lblTaxRatesHeading.Location = new System.Drawing.Point(7, 9);
            this.lblTaxRatesHeading.Name = "lblTaxRatesHeading";
            this.lblTaxRatesHeading.Size = new System.Drawing.Size(442, 58);
            this.lblTaxRatesHeading.TabIndex = 0;
            this.lblTaxRatesHeading.Text = resources.GetString("lblTaxRatesHeading.Text");
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.gbxFrequencyCheck);
            this.pnlPage3.Controls.Add(this.lblFrequencyDesc);
            this.pnlPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage3.Location = new System.Drawing.Point(0, 0);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new System.Drawing.Size(454, 299);
            this.pnlPage3.TabIndex = 2;
            this.pnlPage3.Tag = "Frequency";
            // 
            // gbxFrequencyCheck
            // 
            this.gbxFrequencyCheck.Controls.Add(this.lblPollMinutes);
            this.gbxFrequencyCheck.Controls.Add(this.nudPollInterval);
            this.gbxFrequencyCheck.Controls.Add(this.rbPollOn);
            this.gbxFrequencyCheck.Controls.Add(this.rbPollOff);
            this.gbxFrequencyCheck.Location = new System.Drawing.Point(3, 97);
            this.gbxFrequencyCheck.Name = "gbxFrequencyCheck";
            this.gbxFrequencyCheck.Size = new System.Drawing.Size(329, 67);
            this.gbxFrequencyCheck.TabIndex = 2;
            this.gbxFrequencyCheck.TabStop = false;
            this.gbxFrequencyCheck.Text = "Automatic Message Checking";
            // 
            // lblPollMinutes
            // 
            this.lblPollMinutes.AutoSize = true;
            this.lblPollMinutes.Location = new System.Drawing.Point(283, 44);
            this.lblPollMinutes.Name = "lblPollMinutes";
            this.lblPollMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblPollMinutes.TabIndex = 3;
            this.lblPollMinutes.Text = "minutes";
            // 
            // nudPollInterval
            // 
            this.nudPollInterval.Location = new System.Drawing.Point(238, 42);
            this.nudPollInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudPollInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudPollInterval.Name = "nudPollInterval";
            this.nudPollInterval.Size = new System.Drawing.Size(39, 20);
            this.nudPollInterval.TabIndex = 2;
            this.nudPollInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // rbPollOn
            // 
            this.rbPollOn.AutoSize = true;
            this.rbPollOn.Location = new System.Drawing.Point(20, 42);
            this.rbPollOn.Name = "rbPollOn";
            this.rbPollOn.Size = new System.Drawing.Size(221, 17);
            this.rbPollOn.TabIndex = 1;
            this.rbPollOn.TabStop = true;
            this.rbPollOn.Text = "Check for new incoming messages every ";
            this.rbPollOn.UseVisualStyleBackColor = true;
            this.rbPollOn.CheckedChanged += new System.EventHandler(this.PollOption_CheckedChanged);
            // 
            // rbPollOff
            // 
            this.rbPollOff.AutoSize = true;
            this.rbPollOff.Location = new System.Drawing.Point(20, 19);
            this.rbPollOff.Name = "rbPollOff";
            this.rbPollOff.Size = new System.Drawing.Size(257, 17);
            this.rbPollOff.TabIndex = 1;
            this.rbPollOff.TabStop = true;
            this.rbPollOff.Text = "Don't check for incoming messages automatically";
            this.rbPollOff.UseVisualStyleBackColor = true;
            this.rbPollOff.CheckedChanged += new System.EventHandler(this.PollOption_CheckedChanged);
            // 
            // lblFrequencyDesc
            // 
            this.lblFrequencyDesc.Location = new System.Drawing.Point(7, 9);
            this.lblFrequencyDesc.Name = "lblFrequencyDesc";
            this.lblFrequencyDesc.Size = new System.Drawing.Size(322, 71);
            this.lblFrequencyDesc.TabIndex = 0;
            this.lblFrequencyDesc.Text = resources.GetString("lblFrequencyDesc.Text");
            // 
            // pnlPage6
            // 
            this.pnlPage6.Controls.Add(this.gbxDeleted);
            this.pnlPage6.Controls.Add(this.gbxRejected);
            this.pnlPage6.Controls.Add(this.gbxAccepted);
            this.pnlPage6.Controls.Add(this.gbxReceived);
            this.pnlPage6.Controls.Add(this.lblStatusMessagesHeading);
            this.pnlPage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage6.Location = new System.Drawing.Point(0, 0);
            this.pnlPage6.Name = "pnlPage6";
            this.pnlPage6.Size = new System.Drawing.Size(454, 299);
            this.pnlPage6.TabIndex = 5;
            this.pnlPage6.Tag = "Status Messages";
            // 
            // gbxDeleted
            // 
            this.gbxDeleted.Controls.Add(this.rbDeletedNotCreate);
            this.gbxDeleted.Controls.Add(this.rbDeletedCreate);
            this.gbxDeleted.Controls.Add(this.rbDeletedCreateSend);
            this.gbxDeleted.Location = new System.Drawing.Point(60, 228);
            this.gbxDeleted.Name = "gbxDeleted";
            this.gbxDeleted.Size = new System.Drawing.Size(328, 42);
            this.gbxDeleted.TabIndex = 4;
            this.gbxDeleted.TabStop = false;
            this.gbxDeleted.Text = "4. Order / Invoice Deleted";
            // 
            // rbDeletedNotCreate
            // 
            this.rbDeletedNotCreate.AutoSize = true;
            this.rbDeletedNotCreate.Location = new System.Drawing.Point(226, 19);
            this.rbDeletedNotCreate.Name = "rbDeletedNotCreate";
            this.rbDeletedNotCreate.Size = new System.Drawing.Size(84, 17);
            this.rbDeletedNotCreate.TabIndex = 2;
            this.rbDeletedNotCreate.TabStop = true;
            this.rbDeletedNotCreate.Text = "Don't Create";
            this.rbDeletedNotCreate.UseVisualStyleBackColor = true;
            this.rbDeletedNotCreate.CheckedChanged += new System.EventHandler(this.rbDeletedNotCreate_CheckedChanged);
            // 
            // rbDeletedCreate
            // 
            this.rbDeletedCreate.AutoSize = true;
            this.rbDeletedCreate.Location = new System.Drawing.Point(121, 19);
            this.rbDeletedCreate.Name = "rbDeletedCreate";
            this.rbDeletedCreate.Size = new System.Drawing.Size(80, 17);
            this.rbDeletedCreate.TabIndex = 2;
            this.rbDeletedCreate.TabStop = true;
            this.rbDeletedCreate.Text = "Create Only";
            this.rbDeletedCreate.UseVisualStyleBackColor = true;
            this.rbDeletedCreate.CheckedChanged += new System.EventHandler(this.rbDeletedCreate_CheckedChanged);
            // 
            // rbDeletedCreateSend
            // 
            this.rbDeletedCreateSend.AutoSize = true;
            this.rbDeletedCreateSend.Location = new System.Drawing.Point(6, 19);
            this.rbDeletedCreateSend.Name = "rbDeletedCreateSend";
            this.rbDeletedCreateSend.Size = new System.Drawing.Size(93, 17);
            this.rbDeletedCreateSend.TabIndex = 1;
            this.rbDeletedCreateSend.TabStop = true;
            this.rbDeletedCreateSend.Text = "Create && Send";
            this.rbDeletedCreateSend.UseVisualStyleBackColor = true;
            this.rbDeletedCreateSend.CheckedChanged += new System.EventHandler(this.rbDeletedCreateSend_CheckedChanged);
            // 
            // gbxRejected
            // 
            this.gbxRejected.Controls.Add(this.rbRejectedNotCreate);
            this.gbxRejected.Controls.Add(this.rbRejectedCreate);
            this.gbxRejected.Controls.Add(this.rbRejectedCreateSend);
            this.gbxRejected.Location = new System.Drawing.Point(60, 180);
            this.gbxRejected.Name = "gbxRejected";
            this.gbxRejected.Size = new System.Drawing.Size(328, 42);
            this.gbxRejected.TabIndex = 4;
            this.gbxRejected.TabStop = false;
            this.gbxRejected.Text = "3. Order / Invoice Rejected";
            // 
            // rbRejectedNotCreate
            // 
            this.rbRejectedNotCreate.AutoSize = true;
            this.rbRejectedNotCreate.Location = new System.Drawing.Point(226, 19);
            this.rbRejectedNotCreate.Name = "rbRejectedNotCreate";
            this.rbRejectedNotCreate.Size = new System.Drawing.Size(84, 17);
            this.rbRejectedNotCreate.TabIndex = 2;
            this.rbRejectedNotCreate.TabStop = true;
            this.rbRejectedNotCreate.Text = "Don't Create";
            this.rbRejectedNotCreate.UseVisualStyleBackColor = true;
            this.rbRejectedNotCreate.CheckedChanged += new System.EventHandler(this.rbRejectedNotCreate_CheckedChanged);
            // 
            // rbRejectedCreate
            // 
            this.rbRejectedCreate.AutoSize = true;
            this.rbRejectedCreate.Location = new System.Drawing.Point(121, 19);
            this.rbRejectedCreate.Name = "rbRejectedCreate";
            this.rbRejectedCreate.Size = new System.Drawing.Size(80, 17);
            this.rbRejectedCreate.TabIndex = 2;
            this.rbRejectedCreate.TabStop = true;
            this.rbRejectedCreate.Text = "Create Only";
            this.rbRejectedCreate.UseVisualStyleBackColor = true;
            this.rbRejectedCreate.CheckedChanged += new System.EventHandler(this.rbRejectedCreate_CheckedChanged);
            // 
            // rbRejectedCreateSend
            // 
            this.rbRejectedCreateSend.AutoSize = true;
            this.rbRejectedCreateSend.Location = new System.Drawing.Point(6, 19);
            this.rbRejectedCreateSend.Name = "rbRejectedCreateSend";
            this.rbRejectedCreateSend.Size = new System.Drawing.Size(93, 17);
            this.rbRejectedCreateSend.TabIndex = 1;
            this.rbRejectedCreateSend.TabStop = true;
            this.rbRejectedCreateSend.Text = "Create && Send";
            this.rbRejectedCreateSend.UseVisualStyleBackColor = true;
            this.rbRejectedCreateSend.CheckedChanged += new System.EventHandler(this.rbRejectedCreateSend_CheckedChanged);
            // 
            // gbxAccepted
            // 
            this.gbxAccepted.Controls.Add(this.rbAcceptedNotCreate);
            this.gbxAccepted.Controls.Add(this.rbAcceptedCreate);
            this.gbxAccepted.Controls.Add(this.rbAcceptedCreateSend);
            this.gbxAccepted.Location = new System.Drawing.Point(59, 132);
            this.gbxAccepted.Name = "gbxAccepted";
            this.gbxAccepted.Size = new System.Drawing.Size(328, 42);
            this.gbxAccepted.TabIndex = 4;
            this.gbxAccepted.TabStop = false;
            this.gbxAccepted.Text = "2. Order / Invoice Accepted";
            // 
            // rbAcceptedNotCreate
            // 
            this.rbAcceptedNotCreate.AutoSize = true;
            this.rbAcceptedNotCreate.Location = new System.Drawing.Point(226, 19);
            this.rbAcceptedNotCreate.Name = "rbAcceptedNotCreate";
            this.rbAcceptedNotCreate.Size = new System.Drawing.Size(84, 17);
            this.rbAcceptedNotCreate.TabIndex = 2;
            this.rbAcceptedNotCreate.TabStop = true;
            this.rbAcceptedNotCreate.Text = "Don't Create";
            this.rbAcceptedNotCreate.UseVisualStyleBackColor = true;
            this.rbAcceptedNotCreate.CheckedChanged += new System.EventHandler(this.rbAcceptedNotCreate_CheckedChanged);
            // 
            // rbAcceptedCreate
            // 
            this.rbAcceptedCreate.AutoSize = true;
            this.rbAcceptedCreate.Location = new System.Drawing.Point(121, 19);
            this.rbAcceptedCreate.Name = "rbAcceptedCreate";
            this.rbAcceptedCreate.Size = new System.Drawing.Size(80, 17);
            this.rbAcceptedCreate.TabIndex = 2;
            this.rbAcceptedCreate.TabStop = true;
            this.rbAcceptedCreate.Text = "Create Only";
            this.rbAcceptedCreate.UseVisualStyleBackColor = true;
            this.rbAcceptedCreate.CheckedChanged += new System.EventHandler(this.rbAcceptedCreate_CheckedChanged);
            // 
            // rbAcceptedCreateSend
            // 
            this.rbAcceptedCreateSend.AutoSize = true;
            this.rbAcceptedCreateSend.Location = new System.Drawing.Point(6, 19);
            this.rbAcceptedCreateSend.Name = "rbAcceptedCreateSend";
            this.rbAcceptedCreateSend.Size = new System.Drawing.Size(93, 17);
            this.rbAcceptedCreateSend.TabIndex = 1;
            this.rbAcceptedCreateSend.TabStop = true;
            this.rbAcceptedCreateSend.Text = "Create && Send";
            this.rbAcceptedCreateSend.UseVisualStyleBackColor = true;
            this.rbAcceptedCreateSend.CheckedChanged += new System.EventHandler(this.rbAcceptedCreateSend_CheckedChanged);
            // 
            // gbxReceived
            // 
            this.gbxReceived.Controls.Add(this.rbReceivedNotCreate);
            this.gbxReceived.Controls.Add(this.rbReceivedCreate);
            this.gbxReceived.Controls.Add(this.rbReceivedCreateSend);
            this.gbxReceived.Location = new System.Drawing.Point(60, 84);
            this.gbxReceived.Name = "gbxReceived";
            this.gbxReceived.Size = new System.Drawing.Size(328, 42);
            this.gbxReceived.TabIndex = 4;
            this.gbxReceived.TabStop = false;
            this.gbxReceived.Text = "1. Order / Invoice Received";
            // 
            // rbReceivedNotCreate
            // 
            this.rbReceivedNotCreate.AutoSize = true;
            this.rbReceivedNotCreate.Location = new System.Drawing.Point(226, 19);
            this.rbReceivedNotCreate.Name = "rbReceivedNotCreate";
            this.rbReceivedNotCreate.Size = new System.Drawing.Size(84, 17);
            this.rbReceivedNotCreate.TabIndex = 2;
            this.rbReceivedNotCreate.TabStop = true;
            this.rbReceivedNotCreate.Text = "Don't Create";
            this.rbReceivedNotCreate.UseVisualStyleBackColor = true;
            this.rbReceivedNotCreate.CheckedChanged += new System.EventHandler(this.rbReceivedNotCreate_CheckedChanged);
            // 
            // rbReceivedCreate
            // 
            this.rbReceivedCreate.AutoSize = true;
            this.rbReceivedCreate.Location = new System.Drawing.Point(121, 19);
            this.rbReceivedCreate.Name = "rbReceivedCreate";
            this.rbReceivedCreate.Size = new System.Drawing.Size(80, 17);
            this.rbReceivedCreate.TabIndex = 2;
            this.rbReceivedCreate.TabStop = true;
            this.rbReceivedCreate.Text = "Create Only";
            this.rbReceivedCreate.UseVisualStyleBackColor = true;
            this.rbReceivedCreate.CheckedChanged += new System.EventHandler(this.rbReceivedCreate_CheckedChanged);
            // 
            // rbReceivedCreateSend
            // 
            this.rbReceivedCreateSend.AutoSize = true;
            this.rbReceivedCreateSend.Location = new System.Drawing.Point(6, 19);
            this.rbReceivedCreateSend.Name = "rbReceivedCreateSend";
            this.rbReceivedCreateSend.Size = new System.Drawing.Size(93, 17);
            this.rbReceivedCreateSend.TabIndex = 1;
            this.rbReceivedCreateSend.TabStop = true;
            this.rbReceivedCreateSend.Text = "Create && Send";
            this.rbReceivedCreateSend.UseVisualStyleBackColor = true;
            this.rbReceivedCreateSend.CheckedChanged += new System.EventHandler(this.rbReceivedCreateSend_CheckedChanged);
            // 
            // lblStatusMessagesHeading
            // 
            this.lblStatusMessagesHeading.Location = new System.Drawing.Point(7, 9);
            this.lblStatusMessagesHeading.Name = "lblStatusMessagesHeading";
            this.lblStatusMessagesHeading.Size = new System.Drawing.Size(442, 71);
            this.lblStatusMessagesHeading.TabIndex = 0;
            this.lblStatusMessagesHeading.Text = resources.GetString("lblStatusMessagesHeading.Text");
            // 
            // pnlPage5
            // 
            this.pnlPage5.Controls.Add(this.groupBox1);
            this.pnlPage5.Controls.Add(this.lblPriceToleranceHeading2);
            this.pnlPage5.Controls.Add(this.lblPriceToleranceHeading);
            this.pnlPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage5.Location = new System.Drawing.Point(0, 0);
            this.pnlPage5.Name = "pnlPage5";
            this.pnlPage5.Size = new System.Drawing.Size(454, 299);
            this.pnlPage5.TabIndex = 4;
            this.pnlPage5.Tag = "Price Tolerance";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPercent);
            this.groupBox1.Controls.Add(this.nudPriceTolerance);
            this.groupBox1.Controls.Add(this.rbPriceWarnOff);
            this.groupBox1.Controls.Add(this.rbPriceWarnOn);
            this.groupBox1.Location = new System.Drawing.Point(60, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 67);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Automatic Price Checking";
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(297, 21);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(15, 13);
            this.lblPercent.TabIndex = 3;
            this.lblPercent.Text = "%";
            // 
            // nudPriceTolerance
            // 
            this.nudPriceTolerance.DecimalPlaces = 2;
            this.nudPriceTolerance.Location = new System.Drawing.Point(240, 19);
            this.nudPriceTolerance.Name = "nudPriceTolerance";
            this.nudPriceTolerance.Size = new System.Drawing.Size(51, 20);
            this.nudPriceTolerance.TabIndex = 2;
            // 
            // rbPriceWarnOff
            // 
            this.rbPriceWarnOff.AutoSize = true;
            this.rbPriceWarnOff.Location = new System.Drawing.Point(20, 42);
            this.rbPriceWarnOff.Name = "rbPriceWarnOff";
            this.rbPriceWarnOff.Size = new System.Drawing.Size(158, 17);
            this.rbPriceWarnOff.TabIndex = 1;
            this.rbPriceWarnOff.TabStop = true;
            this.rbPriceWarnOff.Text = "Warn me if prices differ at all";
            this.rbPriceWarnOff.UseVisualStyleBackColor = true;
            this.rbPriceWarnOff.CheckedChanged += new System.EventHandler(this.rbPriceWarnOff_CheckedChanged);
            // 
            // rbPriceWarnOn
            // 
            this.rbPriceWarnOn.AutoSize = true;
            this.rbPriceWarnOn.Location = new System.Drawing.Point(20, 19);
            this.rbPriceWarnOn.Name = "rbPriceWarnOn";
            this.rbPriceWarnOn.Size = new System.Drawing.Size(218, 17);
            this.rbPriceWarnOn.TabIndex = 1;
            this.rbPriceWarnOn.TabStop = true;
            this.rbPriceWarnOn.Text = "Only warn me if prices differ by more than";
            this.rbPriceWarnOn.UseVisualStyleBackColor = true;
            this.rbPriceWarnOn.CheckedChanged += new System.EventHandler(this.rbPriceWarnOn_CheckedChanged);
            // 
            // lblPriceToleranceHeading2
            // 
            this.lblPriceToleranceHeading2.Location = new System.Drawing.Point(7, 81);
            this.lblPriceToleranceHeading2.Name = "lblPriceToleranceHeading2";
            this.lblPriceToleranceHeading2.Size = new System.Drawing.Size(442, 42);
            this.lblPriceToleranceHeading2.TabIndex = 0;
            this.lblPriceToleranceHeading2.Text = "If a price is outside the tolerance, the order will still be saved, but flagged for your attention. Please choose from the following options:";
            // 
            // lblPriceToleranceHeading
            // 
            this.lblPriceToleranceHeading.Location = new System.Drawing.Point(7, 9);
            this.lblPriceToleranceHeading.Name = "lblPriceToleranceHeading";
            this.lblPriceToleranceHeading.Size = new System.Drawing.Size(442, 72);
            this.lblPriceToleranceHeading.TabIndex = 0;
            this.lblPriceToleranceHeading.Text = resources.GetString("lblPriceToleranceHeading.Text");
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.pnlNavigationHeader);
            this.pnlNavigation.Controls.Add(this.lstPageSelector);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(122, 370);
            this.pnlNavigation.TabIndex = 4;
            // 
            // pnlNavigationHeader
            // 
            this.pnlNavigationHeader.Controls.Add(this.lblNavigationHeading);
            this.pnlNavigationHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigationHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigationHeader.Name = "pnlNavigationHeader";
            this.pnlNavigationHeader.Size = new System.Drawing.Size(122, 27);
            this.pnlNavigationHeader.TabIndex = 4;
            // 
            // lblNavigationHeading
            // 
            this.lblNavigationHeading.AutoSize = true;
            this.lblNavigationHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblNavigationHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavigationHeading.ForeColor = System.Drawing.Color.White;
            this.lblNavigationHeading.Location = new System.Drawing.Point(3, 1);
            this.lblNavigationHeading.Name = "lblNavigationHeading";
            this.lblNavigationHeading.Size = new System.Drawing.Size(118, 20);
            this.lblNavigationHeading.TabIndex = 0;
            this.lblNavigationHeading.Text = "Chose Option";
            // 
            // lstPageSelector
            // 
            this.lstPageSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstPageSelector.BackColor = System.Drawing.SystemColors.Window;
            this.lstPageSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstPageSelector.FormattingEnabled = true;
            this.lstPageSelector.Location = new System.Drawing.Point(4, 32);
            this.lstPageSelector.Name = "lstPageSelector";
            this.lstPageSelector.Size = new System.Drawing.Size(114, 301);
            this.lstPageSelector.TabIndex = 3;
            this.lstPageSelector.SelectedIndexChanged += new System.EventHandler(this.lstPageSelector_SelectedIndexChanged);
            // 
            // bgwLoadTaxCodes
            // 
            this.bgwLoadTaxCodes.WorkerSupportsCancellation = true;
            this.bgwLoadTaxCodes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadTaxCodes_DoWork);
            this.bgwLoadTaxCodes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadTaxCodes_RunWorkerCompleted);
            // 
            // pnlLocation
            // 
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocation.Location = new System.Drawing.Point(122, 0);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(461, 27);
            this.pnlLocation.TabIndex = 5;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.ForeColor = System.Drawing.Color.White;
            this.lblLocation.Location = new System.Drawing.Point(3, 1);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(118, 20);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Chose Option";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(583, 370);
            this.ControlBox = false;
            this.Controls.Add(this.pnlLocation);
            this.Controls.Add(this.pnlNavigation);
            this.Controls.Add(this.pnlAllPages);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmOptions_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.pnlAllPages.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage1.PerformLayout();
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            this.gbxOutgoing.ResumeLayout(false);
            this.gbxOutgoing.PerformLayout();
            this.pnlPage7.ResumeLayout(false);
            this.gbxProductCodes.ResumeLayout(false);
            this.gbxProductCodes.PerformLayout();
            this.pnlPage4.ResumeLayout(false);
            this.pnlPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxMappings)).EndInit();
            this.pnlPage3.ResumeLayout(false);
            this.gbxFrequencyCheck.ResumeLayout(false);
            this.gbxFrequencyCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).EndInit();
            this.pnlPage6.ResumeLayout(false);
            this.gbxDeleted.ResumeLayout(false);
            this.gbxDeleted.PerformLayout();
            this.gbxRejected.ResumeLayout(false);
            this.gbxRejected.PerformLayout();
            this.gbxAccepted.ResumeLayout(false);
            this.gbxAccepted.PerformLayout();
            this.gbxReceived.ResumeLayout(false);
            this.gbxReceived.PerformLayout();
            this.pnlPage5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriceTolerance)).EndInit();
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNavigationHeader.ResumeLayout(false);
            this.pnlNavigationHeader.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlAllPages;
        private System.Windows.Forms.Panel pnlPage1;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Panel pnlPage2;
        private System.Windows.Forms.Label lblIncoming;
        private System.Windows.Forms.TextBox txtTransmissionSummary;
        private System.Windows.Forms.LinkLabel llbConfigureFolder;
        private System.Windows.Forms.LinkLabel llbConfigureEmail;
        private System.Windows.Forms.CheckBox chkFoderIncoming;
        private System.Windows.Forms.CheckBox chkEmailIncoming;
        private System.Windows.Forms.Label lblFolderBasic;
        private System.Windows.Forms.Label lblEmailBasic;
        private System.Windows.Forms.Label lblOutGoing;
        private System.Windows.Forms.Panel pnlPage3;
        private System.Windows.Forms.Label lblFrequencyDesc;
        private System.Windows.Forms.Label lblFolderTransmission;
        private System.Windows.Forms.Label lblEmailTransmission;
        private System.Windows.Forms.GroupBox gbxFrequencyCheck;
        private System.Windows.Forms.RadioButton rbPollOn;
        private System.Windows.Forms.RadioButton rbPollOff;
        private System.Windows.Forms.NumericUpDown nudPollInterval;
        private System.Windows.Forms.Label lblPollMinutes;
        private System.Windows.Forms.GroupBox gbxOutgoing;
        private System.Windows.Forms.RadioButton rbFolderOutGoing;
        private System.Windows.Forms.RadioButton rbEmailOutGoing;
        private System.Windows.Forms.Panel pnlPage7;
        private System.Windows.Forms.Label lblProductCodesHeading;
        private System.Windows.Forms.Panel pnlPage6;
        private System.Windows.Forms.Label lblStatusMessagesHeading;
        private System.Windows.Forms.Panel pnlPage5;
        private System.Windows.Forms.Label lblPriceToleranceHeading;
        private System.Windows.Forms.Panel pnlPage4;
        private System.Windows.Forms.Label lblTaxRatesHeading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.NumericUpDown nudPriceTolerance;
        private System.Windows.Forms.RadioButton rbPriceWarnOff;
        private System.Windows.Forms.RadioButton rbPriceWarnOn;
        private System.Windows.Forms.Label lblPriceToleranceHeading2;
        private System.Windows.Forms.GroupBox gbxDeleted;
        private System.Windows.Forms.RadioButton rbDeletedNotCreate;
        private System.Windows.Forms.RadioButton rbDeletedCreate;
        private System.Windows.Forms.RadioButton rbDeletedCreateSend;
        private System.Windows.Forms.GroupBox gbxRejected;
        private System.Windows.Forms.RadioButton rbRejectedNotCreate;
        private System.Windows.Forms.RadioButton rbRejectedCreate;
        private System.Windows.Forms.RadioButton rbRejectedCreateSend;
        private System.Windows.Forms.GroupBox gbxAccepted;
        private System.Windows.Forms.RadioButton rbAcceptedNotCreate;
        private System.Windows.Forms.RadioButton rbAcceptedCreate;
        private System.Windows.Forms.RadioButton rbAcceptedCreateSend;
        private System.Windows.Forms.GroupBox gbxReceived;
        private System.Windows.Forms.RadioButton rbReceivedNotCreate;
        private System.Windows.Forms.RadioButton rbReceivedCreate;
        private System.Windows.Forms.RadioButton rbReceivedCreateSend;
        private System.Windows.Forms.GroupBox gbxProductCodes;
        private System.Windows.Forms.RadioButton rbProductCodeShowBoth;
        private System.Windows.Forms.RadioButton rbProductCodeShowOne;
        private System.Windows.Forms.RadioButton rbProductCodeShowNone;
        private System.Windows.Forms.DataGridView dgvTaxMappings;
        private System.Windows.Forms.Label lblWelcomeMessage2;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.ListBox lstPageSelector;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsUsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsECSale;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsECPurch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewComboBoxColumn RateType;
        private System.ComponentModel.BackgroundWorker bgwLoadTaxCodes;
        private System.Windows.Forms.Label lblTaxCodeLoading;
        private System.Windows.Forms.Panel pnlNavigationHeader;
        private System.Windows.Forms.Label lblNavigationHeading;
        private System.Windows.Forms.Panel pnlLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
