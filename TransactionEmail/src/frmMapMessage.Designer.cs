namespace Transaction_Email {
    partial class frmMapMessage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapMessage));
            this.pnlCustomerMatch = new System.Windows.Forms.Panel();
            this.lblViewOrder = new System.Windows.Forms.LinkLabel();
            this.llbViewAccount = new System.Windows.Forms.LinkLabel();
            this.btnAccountLookup = new System.Windows.Forms.Button();
            this.txtItemDetails = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccRef = new System.Windows.Forms.TextBox();
            this.lblMessageDetails = new System.Windows.Forms.Label();
            this.lblAccRef = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.pnlMatchingOption = new System.Windows.Forms.Panel();
            this.gbxMatchOption = new System.Windows.Forms.GroupBox();
            this.pnlMatchInvoice = new System.Windows.Forms.Panel();
            this.btnAccountLookup3 = new System.Windows.Forms.Button();
            this.txtAccRef3 = new System.Windows.Forms.TextBox();
            this.txtAccountName3 = new System.Windows.Forms.TextBox();
            this.pnlMatchAll = new System.Windows.Forms.Panel();
            this.txtAccountName2 = new System.Windows.Forms.TextBox();
            this.btnAccountLookup2 = new System.Windows.Forms.Button();
            this.txtAccRef2 = new System.Windows.Forms.TextBox();
            this.rbMatchLines = new System.Windows.Forms.RadioButton();
            this.rbMatchInvoice = new System.Windows.Forms.RadioButton();
            this.rbMatchAll = new System.Windows.Forms.RadioButton();
            this.pnlHeader2 = new System.Windows.Forms.Panel();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.pnlMatchLines = new System.Windows.Forms.Panel();
            this.lblLineTotal = new System.Windows.Forms.Label();
            this.txtLineTotal = new System.Windows.Forms.TextBox();
            this.dgvLines = new System.Windows.Forms.DataGridView();
            this.colLineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNominal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOptions = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSageCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLineMatchHeading = new System.Windows.Forms.Label();
            this.pnlHeader3 = new System.Windows.Forms.Panel();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlCustomerMatch.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlMatchingOption.SuspendLayout();
            this.gbxMatchOption.SuspendLayout();
            this.pnlMatchInvoice.SuspendLayout();
            this.pnlMatchAll.SuspendLayout();
            this.pnlHeader2.SuspendLayout();
            this.pnlMatchLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLines)).BeginInit();
            this.pnlHeader3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCustomerMatch
            // 
            this.pnlCustomerMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCustomerMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomerMatch.Controls.Add(this.lblViewOrder);
            this.pnlCustomerMatch.Controls.Add(this.llbViewAccount);
            this.pnlCustomerMatch.Controls.Add(this.btnAccountLookup);
            this.pnlCustomerMatch.Controls.Add(this.txtItemDetails);
            this.pnlCustomerMatch.Controls.Add(this.txtAddress);
            this.pnlCustomerMatch.Controls.Add(this.lblAddress);
            this.pnlCustomerMatch.Controls.Add(this.txtAccountName);
            this.pnlCustomerMatch.Controls.Add(this.lblAccountName);
            this.pnlCustomerMatch.Controls.Add(this.txtAccRef);
            this.pnlCustomerMatch.Controls.Add(this.lblMessageDetails);
            this.pnlCustomerMatch.Controls.Add(this.lblAccRef);
            this.pnlCustomerMatch.Controls.Add(this.lblInstruction);
            this.pnlCustomerMatch.Controls.Add(this.pnlHeader);
            this.pnlCustomerMatch.Location = new System.Drawing.Point(5, 5);
            this.pnlCustomerMatch.Name = "pnlCustomerMatch";
            this.pnlCustomerMatch.Size = new System.Drawing.Size(739, 182);
            this.pnlCustomerMatch.TabIndex = 0;
            // 
            // lblViewOrder
            // 
            this.lblViewOrder.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lblViewOrder.AutoSize = true;
            this.lblViewOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblViewOrder.Location = new System.Drawing.Point(670, 163);
            this.lblViewOrder.Name = "lblViewOrder";
            this.lblViewOrder.Size = new System.Drawing.Size(65, 13);
            this.lblViewOrder.TabIndex = 11;
            this.lblViewOrder.TabStop = true;
            this.lblViewOrder.Text = "View Details";
            this.lblViewOrder.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lblViewOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblViewOrder_LinkClicked);
            // 
            // llbViewAccount
            // 
            this.llbViewAccount.ActiveLinkColor = System.Drawing.Color.Blue;
            this.llbViewAccount.AutoSize = true;
            this.llbViewAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbViewAccount.Location = new System.Drawing.Point(284, 72);
            this.llbViewAccount.Name = "llbViewAccount";
            this.llbViewAccount.Size = new System.Drawing.Size(65, 13);
            this.llbViewAccount.TabIndex = 4;
            this.llbViewAccount.TabStop = true;
            this.llbViewAccount.Text = "View Details";
            this.llbViewAccount.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llbViewAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbViewAccount_LinkClicked);
            // 
            // btnAccountLookup
            // 
            this.btnAccountLookup.Location = new System.Drawing.Point(162, 67);
            this.btnAccountLookup.Name = "btnAccountLookup";
            this.btnAccountLookup.Size = new System.Drawing.Size(26, 23);
            this.btnAccountLookup.TabIndex = 3;
            this.btnAccountLookup.Text = "...";
            this.btnAccountLookup.UseVisualStyleBackColor = true;
            this.btnAccountLookup.Click += new System.EventHandler(this.btnAccountLookup_Click);
            // 
            // txtItemDetails
            // 
            this.txtItemDetails.BackColor = System.Drawing.SystemColors.Control;
            this.txtItemDetails.Location = new System.Drawing.Point(400, 92);
            this.txtItemDetails.Multiline = true;
            this.txtItemDetails.Name = "txtItemDetails";
            this.txtItemDetails.ReadOnly = true;
            this.txtItemDetails.Size = new System.Drawing.Size(335, 70);
            this.txtItemDetails.TabIndex = 8;
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.SystemColors.Control;
            this.txtAddress.Location = new System.Drawing.Point(62, 116);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(287, 63);
            this.txtAddress.TabIndex = 10;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(7, 119);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Text = "Address";
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccountName.Location = new System.Drawing.Point(62, 92);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(287, 20);
            this.txtAccountName.TabIndex = 7;
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(7, 95);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(35, 13);
            this.lblAccountName.TabIndex = 6;
            this.lblAccountName.Text = "Name";
            // 
            // txtAccRef
            // 
            this.txtAccRef.BackColor = System.Drawing.SystemColors.Control;
            this.txtAccRef.Location = new System.Drawing.Point(62, 69);
            this.txtAccRef.Name = "txtAccRef";
            this.txtAccRef.ReadOnly = true;
            this.txtAccRef.Size = new System.Drawing.Size(100, 20);
            this.txtAccRef.TabIndex = 2;
            // 
            // lblMessageDetails
            // 
            this.lblMessageDetails.AutoSize = true;
            this.lblMessageDetails.Location = new System.Drawing.Point(397, 72);
            this.lblMessageDetails.Name = "lblMessageDetails";
            this.lblMessageDetails.Size = new System.Drawing.Size(275, 13);
            this.lblMessageDetails.TabIndex = 5;
            this.lblMessageDetails.Text = "These details that have been supplied with the message.";
            // 
            // lblAccRef
            // 
            this.lblAccRef.AutoSize = true;
            this.lblAccRef.Location = new System.Drawing.Point(7, 72);
            this.lblAccRef.Name = "lblAccRef";
            this.lblAccRef.Size = new System.Drawing.Size(49, 13);
            this.lblAccRef.TabIndex = 1;
            this.lblAccRef.Text = "Acc Ref.";
            // 
            // lblInstruction
            // 
            this.lblInstruction.Location = new System.Drawing.Point(7, 37);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(728, 28);
            this.lblInstruction.TabIndex = 0;
            this.lblInstruction.Text = "To ensure that this item is added to the correct record within your accounting sy" +
    "stem, please select the Account Code that matches this customer or supplier";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(737, 34);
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
            this.lblHeader1.Size = new System.Drawing.Size(299, 20);
            this.lblHeader1.TabIndex = 1;
            this.lblHeader1.Text = "Choose/Check Customer or Supplier";
            // 
            // pnlMatchingOption
            // 
            this.pnlMatchingOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMatchingOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMatchingOption.Controls.Add(this.gbxMatchOption);
            this.pnlMatchingOption.Controls.Add(this.pnlHeader2);
            this.pnlMatchingOption.Location = new System.Drawing.Point(5, 190);
            this.pnlMatchingOption.Name = "pnlMatchingOption";
            this.pnlMatchingOption.Size = new System.Drawing.Size(739, 138);
            this.pnlMatchingOption.TabIndex = 1;
            // 
            // gbxMatchOption
            // 
            this.gbxMatchOption.Controls.Add(this.pnlMatchInvoice);
            this.gbxMatchOption.Controls.Add(this.pnlMatchAll);
            this.gbxMatchOption.Controls.Add(this.rbMatchLines);
            this.gbxMatchOption.Controls.Add(this.rbMatchInvoice);
            this.gbxMatchOption.Controls.Add(this.rbMatchAll);
            this.gbxMatchOption.Location = new System.Drawing.Point(10, 40);
            this.gbxMatchOption.Name = "gbxMatchOption";
            this.gbxMatchOption.Size = new System.Drawing.Size(725, 94);
            this.gbxMatchOption.TabIndex = 0;
            this.gbxMatchOption.TabStop = false;
            this.gbxMatchOption.Text = "Choose one of the following options for Matching this Invoice.";
            // 
            // pnlMatchInvoice
            // 
            this.pnlMatchInvoice.Controls.Add(this.btnAccountLookup3);
            this.pnlMatchInvoice.Controls.Add(this.txtAccRef3);
            this.pnlMatchInvoice.Controls.Add(this.txtAccountName3);
            this.pnlMatchInvoice.Enabled = false;
            this.pnlMatchInvoice.Location = new System.Drawing.Point(333, 38);
            this.pnlMatchInvoice.Name = "pnlMatchInvoice";
            this.pnlMatchInvoice.Size = new System.Drawing.Size(372, 28);
            this.pnlMatchInvoice.TabIndex = 3;
            // 
            // btnAccountLookup3
            // 
            this.btnAccountLookup3.Location = new System.Drawing.Point(104, 3);
            this.btnAccountLookup3.Name = "btnAccountLookup3";
            this.btnAccountLookup3.Size = new System.Drawing.Size(26, 23);
            this.btnAccountLookup3.TabIndex = 1;
            this.btnAccountLookup3.Text = "...";
            this.btnAccountLookup3.UseVisualStyleBackColor = true;
            this.btnAccountLookup3.Click += new System.EventHandler(this.btnAccountLookup3_Click);
            // 
            // txtAccRef3
            // 
            this.txtAccRef3.BackColor = System.Drawing.SystemColors.Window;
            this.txtAccRef3.Location = new System.Drawing.Point(4, 5);
            this.txtAccRef3.Name = "txtAccRef3";
            this.txtAccRef3.ReadOnly = true;
            this.txtAccRef3.Size = new System.Drawing.Size(100, 20);
            this.txtAccRef3.TabIndex = 0;
            // 
            // txtAccountName3
            // 
            this.txtAccountName3.BackColor = System.Drawing.SystemColors.Window;
            this.txtAccountName3.Location = new System.Drawing.Point(141, 5);
            this.txtAccountName3.Name = "txtAccountName3";
            this.txtAccountName3.ReadOnly = true;
            this.txtAccountName3.Size = new System.Drawing.Size(227, 20);
            this.txtAccountName3.TabIndex = 2;
            // 
            // pnlMatchAll
            // 
            this.pnlMatchAll.Controls.Add(this.txtAccountName2);
            this.pnlMatchAll.Controls.Add(this.btnAccountLookup2);
            this.pnlMatchAll.Controls.Add(this.txtAccRef2);
            this.pnlMatchAll.Enabled = false;
            this.pnlMatchAll.Location = new System.Drawing.Point(333, 12);
            this.pnlMatchAll.Name = "pnlMatchAll";
            this.pnlMatchAll.Size = new System.Drawing.Size(372, 28);
            this.pnlMatchAll.TabIndex = 1;
            // 
            // txtAccountName2
            // 
            this.txtAccountName2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAccountName2.Location = new System.Drawing.Point(141, 3);
            this.txtAccountName2.Name = "txtAccountName2";
            this.txtAccountName2.ReadOnly = true;
            this.txtAccountName2.Size = new System.Drawing.Size(227, 20);
            this.txtAccountName2.TabIndex = 2;
            // 
            // btnAccountLookup2
            // 
            this.btnAccountLookup2.Location = new System.Drawing.Point(104, 1);
            this.btnAccountLookup2.Name = "btnAccountLookup2";
            this.btnAccountLookup2.Size = new System.Drawing.Size(26, 23);
            this.btnAccountLookup2.TabIndex = 1;
            this.btnAccountLookup2.Text = "...";
            this.btnAccountLookup2.UseVisualStyleBackColor = true;
            this.btnAccountLookup2.Click += new System.EventHandler(this.btnAccountLookup2_Click);
            // 
            // txtAccRef2
            // 
            this.txtAccRef2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAccRef2.Location = new System.Drawing.Point(4, 3);
            this.txtAccRef2.Name = "txtAccRef2";
            this.txtAccRef2.ReadOnly = true;
            this.txtAccRef2.Size = new System.Drawing.Size(100, 20);
            this.txtAccRef2.TabIndex = 0;
            // 
            // rbMatchLines
            // 
            this.rbMatchLines.AutoSize = true;
            this.rbMatchLines.Checked = true;
            this.rbMatchLines.Location = new System.Drawing.Point(20, 70);
            this.rbMatchLines.Name = "rbMatchLines";
            this.rbMatchLines.Size = new System.Drawing.Size(518, 17);
            this.rbMatchLines.TabIndex = 4;
            this.rbMatchLines.TabStop = true;
            this.rbMatchLines.Text = "Match each line on this Invoice to a different Nominal Account or Product within" +
    " your accounting system.";
            this.rbMatchLines.UseVisualStyleBackColor = true;
            this.rbMatchLines.CheckedChanged += new System.EventHandler(this.rbMatchLines_CheckedChanged);
            // 
            // rbMatchInvoice
            // 
            this.rbMatchInvoice.AutoSize = true;
            this.rbMatchInvoice.Location = new System.Drawing.Point(20, 45);
            this.rbMatchInvoice.Name = "rbMatchInvoice";
            this.rbMatchInvoice.Size = new System.Drawing.Size(302, 17);
            this.rbMatchInvoice.TabIndex = 2;
            this.rbMatchInvoice.Text = "Match this message only to the following Nominal Account:";
            this.rbMatchInvoice.UseVisualStyleBackColor = true;
            this.rbMatchInvoice.CheckedChanged += new System.EventHandler(this.rbMatchInvoice_CheckedChanged);
            // 
            // rbMatchAll
            // 
            this.rbMatchAll.AutoSize = true;
            this.rbMatchAll.Location = new System.Drawing.Point(20, 19);
            this.rbMatchAll.Name = "rbMatchAll";
            this.rbMatchAll.Size = new System.Drawing.Size(314, 17);
            this.rbMatchAll.TabIndex = 0;
            this.rbMatchAll.Text = "Match ALL messages from this company to Nominal Account:";
            this.rbMatchAll.UseVisualStyleBackColor = true;
            this.rbMatchAll.CheckedChanged += new System.EventHandler(this.rbMatchAll_CheckedChanged);
            // 
            // pnlHeader2
            // 
            this.pnlHeader2.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader2.Controls.Add(this.lblHeader2);
            this.pnlHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader2.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader2.Name = "pnlHeader2";
            this.pnlHeader2.Size = new System.Drawing.Size(737, 34);
            this.pnlHeader2.TabIndex = 3;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader2.ForeColor = System.Drawing.Color.White;
            this.lblHeader2.Location = new System.Drawing.Point(6, 7);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(206, 20);
            this.lblHeader2.TabIndex = 1;
            this.lblHeader2.Text = "Choose Matching Option";
            // 
            // pnlMatchLines
            // 
            this.pnlMatchLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMatchLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMatchLines.Controls.Add(this.lblLineTotal);
            this.pnlMatchLines.Controls.Add(this.txtLineTotal);
            this.pnlMatchLines.Controls.Add(this.dgvLines);
            this.pnlMatchLines.Controls.Add(this.lblLineMatchHeading);
            this.pnlMatchLines.Controls.Add(this.pnlHeader3);
            this.pnlMatchLines.Location = new System.Drawing.Point(5, 330);
            this.pnlMatchLines.Name = "pnlMatchLines";
            this.pnlMatchLines.Size = new System.Drawing.Size(739, 184);
            this.pnlMatchLines.TabIndex = 2;
            // 
            // lblLineTotal
            // 
            this.lblLineTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLineTotal.AutoSize = true;
            this.lblLineTotal.Location = new System.Drawing.Point(587, 162);
            this.lblLineTotal.Name = "lblLineTotal";
            this.lblLineTotal.Size = new System.Drawing.Size(31, 13);
            this.lblLineTotal.TabIndex = 9;
            this.lblLineTotal.Text = "Total";
            // 
            // txtLineTotal
            // 
            this.txtLineTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLineTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtLineTotal.Location = new System.Drawing.Point(624, 159);
            this.txtLineTotal.Name = "txtLineTotal";
            this.txtLineTotal.ReadOnly = true;
            this.txtLineTotal.Size = new System.Drawing.Size(100, 20);
            this.txtLineTotal.TabIndex = 8;
            // 
            // dgvLines
            // 
            this.dgvLines.AllowUserToAddRows = false;
            this.dgvLines.AllowUserToDeleteRows = false;
            this.dgvLines.AllowUserToResizeColumns = false;
            this.dgvLines.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvLines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLineNumber,
            this.colProductCode,
            this.colNominal,
            this.colOptions,
            this.colDescription,
            this.colSageCode,
            this.colQuantity,
            this.colUnitPrice,
            this.colTotal});
            this.dgvLines.Location = new System.Drawing.Point(9, 68);
            this.dgvLines.Name = "dgvLines";
            this.dgvLines.ReadOnly = true;
            this.dgvLines.RowHeadersVisible = false;
            this.dgvLines.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLines.Size = new System.Drawing.Size(723, 85);
            this.dgvLines.TabIndex = 1;
            this.dgvLines.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLines_CellFormatting);
            this.dgvLines.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLines_CellContentClick);
            // 
            // colLineNumber
            // 
            this.colLineNumber.DataPropertyName = "LineNumber";
            this.colLineNumber.HeaderText = "Line";
            this.colLineNumber.Name = "colLineNumber";
            this.colLineNumber.ReadOnly = true;
            this.colLineNumber.Width = 35;
            // 
            // colProductCode
            // 
            this.colProductCode.DataPropertyName = "SageProcucCode";
            this.colProductCode.HeaderText = "Product Code";
            this.colProductCode.Name = "colProductCode";
            this.colProductCode.ReadOnly = true;
            // 
            // colNominal
            // 
            this.colNominal.DataPropertyName = "SageNLCode";
            this.colNominal.HeaderText = "Nominal";
            this.colNominal.Name = "colNominal";
            this.colNominal.ReadOnly = true;
            // 
            // colOptions
            // 
            this.colOptions.HeaderText = "Option";
            this.colOptions.LinkColor = System.Drawing.Color.Red;
            this.colOptions.Name = "colOptions";
            this.colOptions.ReadOnly = true;
            this.colOptions.Text = "Match";
            this.colOptions.UseColumnTextForLinkValue = true;
            this.colOptions.VisitedLinkColor = System.Drawing.Color.Red;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colSageCode
            // 
            this.colSageCode.HeaderText = "[L50 Code]";
            this.colSageCode.Name = "colSageCode";
            this.colSageCode.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "QuantityAmount";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.DataPropertyName = "UnitPrice";
            dataGridViewCellStyle3.Format = "C2";
            this.colUnitPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.colUnitPrice.HeaderText = "Unit Price";
            this.colUnitPrice.LinkColor = System.Drawing.Color.Red;
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.ReadOnly = true;
            this.colUnitPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUnitPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colUnitPrice.VisitedLinkColor = System.Drawing.Color.Red;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "LineTotal";
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.colTotal.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // lblLineMatchHeading
            // 
            this.lblLineMatchHeading.Location = new System.Drawing.Point(7, 37);
            this.lblLineMatchHeading.Name = "lblLineMatchHeading";
            this.lblLineMatchHeading.Size = new System.Drawing.Size(728, 28);
            this.lblLineMatchHeading.TabIndex = 0;
            this.lblLineMatchHeading.Text = resources.GetString("lblLineMatchHeading.Text");
            // 
            // pnlHeader3
            // 
            this.pnlHeader3.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader3.Controls.Add(this.lblHeader3);
            this.pnlHeader3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader3.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader3.Name = "pnlHeader3";
            this.pnlHeader3.Size = new System.Drawing.Size(737, 34);
            this.pnlHeader3.TabIndex = 4;
            // 
            // lblHeader3
            // 
            this.lblHeader3.AutoSize = true;
            this.lblHeader3.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader3.ForeColor = System.Drawing.Color.White;
            this.lblHeader3.Location = new System.Drawing.Point(6, 7);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Size = new System.Drawing.Size(147, 20);
            this.lblHeader3.TabIndex = 1;
            this.lblHeader3.Text = "Match Line Items";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(661, 517);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(570, 517);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmMapMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 546);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlMatchLines);
            this.Controls.Add(this.pnlMatchingOption);
            this.Controls.Add(this.pnlCustomerMatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            // Set after the border style, which would otherwise shrink the client area under Mono.
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(756, 434);
            this.Name = "frmMapMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Map Message";
            this.Load += new System.EventHandler(this.frmMapMessage_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMapMessage_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMapMessage_FormClosing);
            this.pnlCustomerMatch.ResumeLayout(false);
            this.pnlCustomerMatch.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlMatchingOption.ResumeLayout(false);
            this.gbxMatchOption.ResumeLayout(false);
            this.gbxMatchOption.PerformLayout();
            this.pnlMatchInvoice.ResumeLayout(false);
            this.pnlMatchInvoice.PerformLayout();
            this.pnlMatchAll.ResumeLayout(false);
            this.pnlMatchAll.PerformLayout();
            this.pnlHeader2.ResumeLayout(false);
            this.pnlHeader2.PerformLayout();
            this.pnlMatchLines.ResumeLayout(false);
            this.pnlMatchLines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLines)).EndInit();
            this.pnlHeader3.ResumeLayout(false);
            this.pnlHeader3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCustomerMatch;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Panel pnlMatchingOption;
        private System.Windows.Forms.Panel pnlHeader2;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Panel pnlMatchLines;
        private System.Windows.Forms.Panel pnlHeader3;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAccountLookup;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccRef;
        private System.Windows.Forms.Label lblAccRef;
        private System.Windows.Forms.LinkLabel lblViewOrder;
        private System.Windows.Forms.LinkLabel llbViewAccount;
        private System.Windows.Forms.TextBox txtItemDetails;
        private System.Windows.Forms.Label lblMessageDetails;
        private System.Windows.Forms.GroupBox gbxMatchOption;
        private System.Windows.Forms.RadioButton rbMatchLines;
        private System.Windows.Forms.RadioButton rbMatchInvoice;
        private System.Windows.Forms.RadioButton rbMatchAll;
        private System.Windows.Forms.Label lblLineTotal;
        private System.Windows.Forms.TextBox txtLineTotal;
        private System.Windows.Forms.DataGridView dgvLines;
        private System.Windows.Forms.Label lblLineMatchHeading;
        private System.Windows.Forms.Panel pnlMatchInvoice;
        private System.Windows.Forms.Button btnAccountLookup3;
        private System.Windows.Forms.TextBox txtAccRef3;
        private System.Windows.Forms.TextBox txtAccountName3;
        private System.Windows.Forms.Panel pnlMatchAll;
        private System.Windows.Forms.TextBox txtAccountName2;
        private System.Windows.Forms.Button btnAccountLookup2;
        private System.Windows.Forms.TextBox txtAccRef2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNominal;
        private System.Windows.Forms.DataGridViewLinkColumn colOptions;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSageCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewLinkColumn colUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
