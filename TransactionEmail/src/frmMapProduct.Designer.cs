namespace Transaction_Email
{
    partial class frmMapProduct
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlCustomerMatch = new System.Windows.Forms.Panel();
            this.pnlProductDetails = new System.Windows.Forms.Panel();
            this.dgvNotes = new System.Windows.Forms.DataGridView();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtProductSize = new System.Windows.Forms.TextBox();
            this.txtProductLength = new System.Windows.Forms.TextBox();
            this.txtProductWidth = new System.Windows.Forms.TextBox();
            this.txtProductVolume = new System.Windows.Forms.TextBox();
            this.txtProductPackSize = new System.Windows.Forms.TextBox();
            this.txtProductColour = new System.Windows.Forms.TextBox();
            this.txtProductHeight = new System.Windows.Forms.TextBox();
            this.txtProductDepth = new System.Windows.Forms.TextBox();
            this.txtProductWeight = new System.Windows.Forms.TextBox();
            this.txtProductAmount = new System.Windows.Forms.TextBox();
            this.txtCustomerProductCode = new System.Windows.Forms.TextBox();
            this.lblCustomerProductCode = new System.Windows.Forms.Label();
            this.txtVAT = new System.Windows.Forms.TextBox();
            this.lblPackSizeAnQuantity = new System.Windows.Forms.Label();
            this.lblProductDimensions = new System.Windows.Forms.Label();
            this.lblSizeAndColour = new System.Windows.Forms.Label();
            this.lblProductAmount = new System.Windows.Forms.Label();
            this.lblProductPackSize = new System.Windows.Forms.Label();
            this.lblProductWeight = new System.Windows.Forms.Label();
            this.lblProductVolume = new System.Windows.Forms.Label();
            this.lblProductDepth = new System.Windows.Forms.Label();
            this.lblProductWidth = new System.Windows.Forms.Label();
            this.lblProductHeight = new System.Windows.Forms.Label();
            this.lblProductLength = new System.Windows.Forms.Label();
            this.lblProductColour = new System.Windows.Forms.Label();
            this.lblProductSize = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblUnitPrice = new System.Windows.Forms.Label();
            this.lblOrderDetails = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblRecordNum = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.pnlSageProduct = new System.Windows.Forms.Panel();
            this.pnlForiegnPrice = new System.Windows.Forms.Panel();
            this.txtConvertedPrice = new System.Windows.Forms.TextBox();
            this.lblConvertedPrice = new System.Windows.Forms.Label();
            this.cboTaxCodes = new System.Windows.Forms.ComboBox();
            this.pnlSeperatorLine = new System.Windows.Forms.Panel();
            this.txtBASDACode = new System.Windows.Forms.TextBox();
            this.txtSageFreeStock = new System.Windows.Forms.TextBox();
            this.btnLookupProduct = new System.Windows.Forms.Button();
            this.txtSageUnitOfSale = new System.Windows.Forms.TextBox();
            this.lblTaxRate = new System.Windows.Forms.Label();
            this.lblFreeStock = new System.Windows.Forms.Label();
            this.lblSageUnitOfSale = new System.Windows.Forms.Label();
            this.txtSageLineTotal = new System.Windows.Forms.TextBox();
            this.lblSageLineTotal = new System.Windows.Forms.Label();
            this.txtSageWeight = new System.Windows.Forms.TextBox();
            this.lblSageWeigt = new System.Windows.Forms.Label();
            this.txtSageItemType = new System.Windows.Forms.TextBox();
            this.lblSageItemType = new System.Windows.Forms.Label();
            this.txtSageCategory = new System.Windows.Forms.TextBox();
            this.lblSageCategory = new System.Windows.Forms.Label();
            this.txtSageDescription = new System.Windows.Forms.TextBox();
            this.lblSageDescription = new System.Windows.Forms.Label();
            this.txtSageUnitPrice = new System.Windows.Forms.TextBox();
            this.txtSageQuantity = new System.Windows.Forms.TextBox();
            this.lblSagePrice = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.lblSageQuantity = new System.Windows.Forms.Label();
            this.lblProductMessage = new System.Windows.Forms.Label();
            this.lblProductCode = new System.Windows.Forms.Label();
            this.pnlHeader2 = new System.Windows.Forms.Panel();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.pnlNominalDetails = new System.Windows.Forms.Panel();
            this.btnLookupNominal = new System.Windows.Forms.Button();
            this.txtNominalLineValue = new System.Windows.Forms.TextBox();
            this.txtNominalName = new System.Windows.Forms.TextBox();
            this.lblNominalLineValue = new System.Windows.Forms.Label();
            this.txtNominalCode = new System.Windows.Forms.TextBox();
            this.lblNominalName = new System.Windows.Forms.Label();
            this.lbNominalMessage = new System.Windows.Forms.Label();
            this.lblNominalCode = new System.Windows.Forms.Label();
            this.pnlHeader3 = new System.Windows.Forms.Panel();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNextLine = new System.Windows.Forms.Button();
            this.pnlCustomerMatch.SuspendLayout();
            this.pnlProductDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.pnlSageProduct.SuspendLayout();
            this.pnlForiegnPrice.SuspendLayout();
            this.pnlHeader2.SuspendLayout();
            this.pnlNominalDetails.SuspendLayout();
            this.pnlHeader3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(491, 505);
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(410, 505);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlCustomerMatch
            // 
            this.pnlCustomerMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomerMatch.Controls.Add(this.pnlProductDetails);
            this.pnlCustomerMatch.Controls.Add(this.txtProductName);
            this.pnlCustomerMatch.Controls.Add(this.lblProductName);
            this.pnlCustomerMatch.Controls.Add(this.txtUnitPrice);
            this.pnlCustomerMatch.Controls.Add(this.txtQuantity);
            this.pnlCustomerMatch.Controls.Add(this.lblUnitPrice);
            this.pnlCustomerMatch.Controls.Add(this.lblOrderDetails);
            this.pnlCustomerMatch.Controls.Add(this.lblQuantity);
            this.pnlCustomerMatch.Controls.Add(this.pnlHeader);
            this.pnlCustomerMatch.Location = new System.Drawing.Point(2, 2);
            this.pnlCustomerMatch.Name = "pnlCustomerMatch";
            this.pnlCustomerMatch.Size = new System.Drawing.Size(574, 216);
            this.pnlCustomerMatch.TabIndex = 5;
            // 
            // pnlProductDetails
            // 
            this.pnlProductDetails.BackColor = System.Drawing.Color.LemonChiffon;
            this.pnlProductDetails.Controls.Add(this.dgvNotes);
            this.pnlProductDetails.Controls.Add(this.txtProductSize);
            this.pnlProductDetails.Controls.Add(this.txtProductLength);
            this.pnlProductDetails.Controls.Add(this.txtProductWidth);
            this.pnlProductDetails.Controls.Add(this.txtProductVolume);
            this.pnlProductDetails.Controls.Add(this.txtProductPackSize);
            this.pnlProductDetails.Controls.Add(this.txtProductColour);
            this.pnlProductDetails.Controls.Add(this.txtProductHeight);
            this.pnlProductDetails.Controls.Add(this.txtProductDepth);
            this.pnlProductDetails.Controls.Add(this.txtProductWeight);
            this.pnlProductDetails.Controls.Add(this.txtProductAmount);
            this.pnlProductDetails.Controls.Add(this.txtCustomerProductCode);
            this.pnlProductDetails.Controls.Add(this.lblCustomerProductCode);
            this.pnlProductDetails.Controls.Add(this.txtVAT);
            this.pnlProductDetails.Controls.Add(this.lblPackSizeAnQuantity);
            this.pnlProductDetails.Controls.Add(this.lblProductDimensions);
            this.pnlProductDetails.Controls.Add(this.lblSizeAndColour);
            this.pnlProductDetails.Controls.Add(this.lblProductAmount);
            this.pnlProductDetails.Controls.Add(this.lblProductPackSize);
            this.pnlProductDetails.Controls.Add(this.lblProductWeight);
            this.pnlProductDetails.Controls.Add(this.lblProductVolume);
            this.pnlProductDetails.Controls.Add(this.lblProductDepth);
            this.pnlProductDetails.Controls.Add(this.lblProductWidth);
            this.pnlProductDetails.Controls.Add(this.lblProductHeight);
            this.pnlProductDetails.Controls.Add(this.lblProductLength);
            this.pnlProductDetails.Controls.Add(this.lblProductColour);
            this.pnlProductDetails.Controls.Add(this.lblProductSize);
            this.pnlProductDetails.Controls.Add(this.lblVAT);
            this.pnlProductDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProductDetails.Location = new System.Drawing.Point(0, 76);
            this.pnlProductDetails.Name = "pnlProductDetails";
            this.pnlProductDetails.Size = new System.Drawing.Size(572, 138);
            this.pnlProductDetails.TabIndex = 6;
            // 
            // dgvNotes
            // 
            this.dgvNotes.AllowUserToAddRows = false;
            this.dgvNotes.AllowUserToDeleteRows = false;
            this.dgvNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescription});
            this.dgvNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvNotes.Location = new System.Drawing.Point(0, 85);
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.ReadOnly = true;
            this.dgvNotes.RowHeadersVisible = false;
            this.dgvNotes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotes.Size = new System.Drawing.Size(572, 53);
            this.dgvNotes.TabIndex = 11;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Notes";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // txtProductSize
            // 
            this.txtProductSize.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductSize.Location = new System.Drawing.Point(50, 38);
            this.txtProductSize.Name = "txtProductSize";
            this.txtProductSize.ReadOnly = true;
            this.txtProductSize.Size = new System.Drawing.Size(66, 20);
            this.txtProductSize.TabIndex = 9;
            // 
            // txtProductLength
            // 
            this.txtProductLength.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductLength.Location = new System.Drawing.Point(164, 38);
            this.txtProductLength.Name = "txtProductLength";
            this.txtProductLength.ReadOnly = true;
            this.txtProductLength.Size = new System.Drawing.Size(66, 20);
            this.txtProductLength.TabIndex = 9;
            // 
            // txtProductWidth
            // 
            this.txtProductWidth.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductWidth.Location = new System.Drawing.Point(269, 38);
            this.txtProductWidth.Name = "txtProductWidth";
            this.txtProductWidth.ReadOnly = true;
            this.txtProductWidth.Size = new System.Drawing.Size(66, 20);
            this.txtProductWidth.TabIndex = 9;
            // 
            // txtProductVolume
            // 
            this.txtProductVolume.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductVolume.Location = new System.Drawing.Point(381, 38);
            this.txtProductVolume.Name = "txtProductVolume";
            this.txtProductVolume.ReadOnly = true;
            this.txtProductVolume.Size = new System.Drawing.Size(66, 20);
            this.txtProductVolume.TabIndex = 9;
            // 
            // txtProductPackSize
            // 
            this.txtProductPackSize.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductPackSize.Location = new System.Drawing.Point(504, 38);
            this.txtProductPackSize.Name = "txtProductPackSize";
            this.txtProductPackSize.ReadOnly = true;
            this.txtProductPackSize.Size = new System.Drawing.Size(66, 20);
            this.txtProductPackSize.TabIndex = 9;
            // 
            // txtProductColour
            // 
            this.txtProductColour.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductColour.Location = new System.Drawing.Point(50, 59);
            this.txtProductColour.Name = "txtProductColour";
            this.txtProductColour.ReadOnly = true;
            this.txtProductColour.Size = new System.Drawing.Size(66, 20);
            this.txtProductColour.TabIndex = 9;
            // 
            // txtProductHeight
            // 
            this.txtProductHeight.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductHeight.Location = new System.Drawing.Point(164, 59);
            this.txtProductHeight.Name = "txtProductHeight";
            this.txtProductHeight.ReadOnly = true;
            this.txtProductHeight.Size = new System.Drawing.Size(66, 20);
            this.txtProductHeight.TabIndex = 9;
            // 
            // txtProductDepth
            // 
            this.txtProductDepth.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductDepth.Location = new System.Drawing.Point(269, 59);
            this.txtProductDepth.Name = "txtProductDepth";
            this.txtProductDepth.ReadOnly = true;
            this.txtProductDepth.Size = new System.Drawing.Size(66, 20);
            this.txtProductDepth.TabIndex = 9;
            // 
            // txtProductWeight
            // 
            this.txtProductWeight.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductWeight.Location = new System.Drawing.Point(381, 59);
            this.txtProductWeight.Name = "txtProductWeight";
            this.txtProductWeight.ReadOnly = true;
            this.txtProductWeight.Size = new System.Drawing.Size(66, 20);
            this.txtProductWeight.TabIndex = 9;
            // 
            // txtProductAmount
            // 
            this.txtProductAmount.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtProductAmount.Location = new System.Drawing.Point(504, 59);
            this.txtProductAmount.Name = "txtProductAmount";
            this.txtProductAmount.ReadOnly = true;
            this.txtProductAmount.Size = new System.Drawing.Size(66, 20);
            this.txtProductAmount.TabIndex = 9;
            // 
            // txtCustomerProductCode
            // 
            this.txtCustomerProductCode.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtCustomerProductCode.Location = new System.Drawing.Point(381, 3);
            this.txtCustomerProductCode.Name = "txtCustomerProductCode";
            this.txtCustomerProductCode.ReadOnly = true;
            this.txtCustomerProductCode.Size = new System.Drawing.Size(96, 20);
            this.txtCustomerProductCode.TabIndex = 9;
            // 
            // lblCustomerProductCode
            // 
            this.lblCustomerProductCode.AutoSize = true;
            this.lblCustomerProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerProductCode.Location = new System.Drawing.Point(233, 6);
            this.lblCustomerProductCode.Name = "lblCustomerProductCode";
            this.lblCustomerProductCode.Size = new System.Drawing.Size(140, 13);
            this.lblCustomerProductCode.TabIndex = 8;
            this.lblCustomerProductCode.Text = "Customer Product Code";
            // 
            // txtVAT
            // 
            this.txtVAT.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtVAT.Location = new System.Drawing.Point(50, 3);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(100, 20);
            this.txtVAT.TabIndex = 9;
            // 
            // lblPackSizeAnQuantity
            // 
            this.lblPackSizeAnQuantity.AutoSize = true;
            this.lblPackSizeAnQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPackSizeAnQuantity.Location = new System.Drawing.Point(448, 23);
            this.lblPackSizeAnQuantity.Name = "lblPackSizeAnQuantity";
            this.lblPackSizeAnQuantity.Size = new System.Drawing.Size(126, 13);
            this.lblPackSizeAnQuantity.TabIndex = 8;
            this.lblPackSizeAnQuantity.Text = "Pack Size && Quantity";
            // 
            // lblProductDimensions
            // 
            this.lblProductDimensions.AutoSize = true;
            this.lblProductDimensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductDimensions.Location = new System.Drawing.Point(233, 23);
            this.lblProductDimensions.Name = "lblProductDimensions";
            this.lblProductDimensions.Size = new System.Drawing.Size(119, 13);
            this.lblProductDimensions.TabIndex = 8;
            this.lblProductDimensions.Text = "Product Dimensions";
            // 
            // lblSizeAndColour
            // 
            this.lblSizeAndColour.AutoSize = true;
            this.lblSizeAndColour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSizeAndColour.Location = new System.Drawing.Point(3, 23);
            this.lblSizeAndColour.Name = "lblSizeAndColour";
            this.lblSizeAndColour.Size = new System.Drawing.Size(82, 13);
            this.lblSizeAndColour.TabIndex = 8;
            this.lblSizeAndColour.Text = "Size && Colour";
            // 
            // lblProductAmount
            // 
            this.lblProductAmount.AutoSize = true;
            this.lblProductAmount.Location = new System.Drawing.Point(448, 62);
            this.lblProductAmount.Name = "lblProductAmount";
            this.lblProductAmount.Size = new System.Drawing.Size(43, 13);
            this.lblProductAmount.TabIndex = 8;
            this.lblProductAmount.Text = "Amount";
            // 
            // lblProductPackSize
            // 
            this.lblProductPackSize.AutoSize = true;
            this.lblProductPackSize.Location = new System.Drawing.Point(448, 41);
            this.lblProductPackSize.Name = "lblProductPackSize";
            this.lblProductPackSize.Size = new System.Drawing.Size(55, 13);
            this.lblProductPackSize.TabIndex = 8;
            this.lblProductPackSize.Text = "Pack Size";
            // 
            // lblProductWeight
            // 
            this.lblProductWeight.AutoSize = true;
            this.lblProductWeight.Location = new System.Drawing.Point(338, 62);
            this.lblProductWeight.Name = "lblProductWeight";
            this.lblProductWeight.Size = new System.Drawing.Size(41, 13);
            this.lblProductWeight.TabIndex = 8;
            this.lblProductWeight.Text = "Weight";
            // 
            // lblProductVolume
            // 
            this.lblProductVolume.AutoSize = true;
            this.lblProductVolume.Location = new System.Drawing.Point(338, 41);
            this.lblProductVolume.Name = "lblProductVolume";
            this.lblProductVolume.Size = new System.Drawing.Size(42, 13);
            this.lblProductVolume.TabIndex = 8;
            this.lblProductVolume.Text = "Volume";
            // 
            // lblProductDepth
            // 
            this.lblProductDepth.AutoSize = true;
            this.lblProductDepth.Location = new System.Drawing.Point(233, 62);
            this.lblProductDepth.Name = "lblProductDepth";
            this.lblProductDepth.Size = new System.Drawing.Size(36, 13);
            this.lblProductDepth.TabIndex = 8;
            this.lblProductDepth.Text = "Depth";
            // 
            // lblProductWidth
            // 
            this.lblProductWidth.AutoSize = true;
            this.lblProductWidth.Location = new System.Drawing.Point(233, 41);
            this.lblProductWidth.Name = "lblProductWidth";
            this.lblProductWidth.Size = new System.Drawing.Size(35, 13);
            this.lblProductWidth.TabIndex = 8;
            this.lblProductWidth.Text = "Width";
            // 
            // lblProductHeight
            // 
            this.lblProductHeight.AutoSize = true;
            this.lblProductHeight.Location = new System.Drawing.Point(122, 62);
            this.lblProductHeight.Name = "lblProductHeight";
            this.lblProductHeight.Size = new System.Drawing.Size(38, 13);
            this.lblProductHeight.TabIndex = 8;
            this.lblProductHeight.Text = "Height";
            // 
            // lblProductLength
            // 
            this.lblProductLength.AutoSize = true;
            this.lblProductLength.Location = new System.Drawing.Point(122, 41);
            this.lblProductLength.Name = "lblProductLength";
            this.lblProductLength.Size = new System.Drawing.Size(40, 13);
            this.lblProductLength.TabIndex = 8;
            this.lblProductLength.Text = "Length";
            // 
            // lblProductColour
            // 
            this.lblProductColour.AutoSize = true;
            this.lblProductColour.Location = new System.Drawing.Point(3, 62);
            this.lblProductColour.Name = "lblProductColour";
            this.lblProductColour.Size = new System.Drawing.Size(37, 13);
            this.lblProductColour.TabIndex = 8;
            this.lblProductColour.Text = "Colour";
            // 
            // lblProductSize
            // 
            this.lblProductSize.AutoSize = true;
            this.lblProductSize.Location = new System.Drawing.Point(3, 41);
            this.lblProductSize.Name = "lblProductSize";
            this.lblProductSize.Size = new System.Drawing.Size(27, 13);
            this.lblProductSize.TabIndex = 8;
            this.lblProductSize.Text = "Size";
            // 
            // lblVAT
            // 
            this.lblVAT.AutoSize = true;
            this.lblVAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVAT.Location = new System.Drawing.Point(3, 6);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(31, 13);
            this.lblVAT.TabIndex = 8;
            this.lblVAT.Text = "VAT";
            // 
            // txtProductName
            // 
            this.txtProductName.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductName.Location = new System.Drawing.Point(50, 52);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(172, 20);
            this.txtProductName.TabIndex = 5;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(3, 55);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(44, 13);
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "Product";
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtUnitPrice.Location = new System.Drawing.Point(470, 52);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.ReadOnly = true;
            this.txtUnitPrice.Size = new System.Drawing.Size(100, 20);
            this.txtUnitPrice.TabIndex = 5;
            // 
            // txtQuantity
            // 
            this.txtQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.txtQuantity.Location = new System.Drawing.Point(289, 52);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.ReadOnly = true;
            this.txtQuantity.Size = new System.Drawing.Size(100, 20);
            this.txtQuantity.TabIndex = 5;
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.AutoSize = true;
            this.lblUnitPrice.Location = new System.Drawing.Point(411, 55);
            this.lblUnitPrice.Name = "lblUnitPrice";
            this.lblUnitPrice.Size = new System.Drawing.Size(53, 13);
            this.lblUnitPrice.TabIndex = 4;
            this.lblUnitPrice.Text = "Unit Price";
            // 
            // lblOrderDetails
            // 
            this.lblOrderDetails.AutoSize = true;
            this.lblOrderDetails.Location = new System.Drawing.Point(3, 37);
            this.lblOrderDetails.Name = "lblOrderDetails";
            this.lblOrderDetails.Size = new System.Drawing.Size(235, 13);
            this.lblOrderDetails.TabIndex = 4;
            this.lblOrderDetails.Text = "These details have been automtaically extracted";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(240, 55);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(43, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "Quantiy";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblRecordNum);
            this.pnlHeader.Controls.Add(this.lblHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(572, 34);
            this.pnlHeader.TabIndex = 2;
            // 
            // lblRecordNum
            // 
            this.lblRecordNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordNum.AutoSize = true;
            this.lblRecordNum.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordNum.ForeColor = System.Drawing.Color.White;
            this.lblRecordNum.Location = new System.Drawing.Point(469, 11);
            this.lblRecordNum.Name = "lblRecordNum";
            this.lblRecordNum.Size = new System.Drawing.Size(94, 20);
            this.lblRecordNum.TabIndex = 1;
            this.lblRecordNum.Text = "Line 0 of 0";
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader1.ForeColor = System.Drawing.Color.White;
            this.lblHeader1.Location = new System.Drawing.Point(6, 7);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(155, 20);
            this.lblHeader1.TabIndex = 1;
            this.lblHeader1.Text = "Order/Invoice Text";
            // 
            // pnlSageProduct
            // 
            this.pnlSageProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSageProduct.Controls.Add(this.pnlForiegnPrice);
            this.pnlSageProduct.Controls.Add(this.cboTaxCodes);
            this.pnlSageProduct.Controls.Add(this.pnlSeperatorLine);
            this.pnlSageProduct.Controls.Add(this.txtBASDACode);
            this.pnlSageProduct.Controls.Add(this.txtSageFreeStock);
            this.pnlSageProduct.Controls.Add(this.btnLookupProduct);
            this.pnlSageProduct.Controls.Add(this.txtSageUnitOfSale);
            this.pnlSageProduct.Controls.Add(this.lblTaxRate);
            this.pnlSageProduct.Controls.Add(this.lblFreeStock);
            this.pnlSageProduct.Controls.Add(this.lblSageUnitOfSale);
            this.pnlSageProduct.Controls.Add(this.txtSageLineTotal);
            this.pnlSageProduct.Controls.Add(this.lblSageLineTotal);
            this.pnlSageProduct.Controls.Add(this.txtSageWeight);
            this.pnlSageProduct.Controls.Add(this.lblSageWeigt);
            this.pnlSageProduct.Controls.Add(this.txtSageItemType);
            this.pnlSageProduct.Controls.Add(this.lblSageItemType);
            this.pnlSageProduct.Controls.Add(this.txtSageCategory);
            this.pnlSageProduct.Controls.Add(this.lblSageCategory);
            this.pnlSageProduct.Controls.Add(this.txtSageDescription);
            this.pnlSageProduct.Controls.Add(this.lblSageDescription);
            this.pnlSageProduct.Controls.Add(this.txtSageUnitPrice);
            this.pnlSageProduct.Controls.Add(this.txtSageQuantity);
            this.pnlSageProduct.Controls.Add(this.lblSagePrice);
            this.pnlSageProduct.Controls.Add(this.txtProductCode);
            this.pnlSageProduct.Controls.Add(this.lblSageQuantity);
            this.pnlSageProduct.Controls.Add(this.lblProductMessage);
            this.pnlSageProduct.Controls.Add(this.lblProductCode);
            this.pnlSageProduct.Controls.Add(this.pnlHeader2);
            this.pnlSageProduct.Location = new System.Drawing.Point(2, 223);
            this.pnlSageProduct.Name = "pnlSageProduct";
            this.pnlSageProduct.Size = new System.Drawing.Size(574, 191);
            this.pnlSageProduct.TabIndex = 5;
            // 
            // pnlForiegnPrice
            // 
            this.pnlForiegnPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlForiegnPrice.Controls.Add(this.txtConvertedPrice);
            this.pnlForiegnPrice.Controls.Add(this.lblConvertedPrice);
            this.pnlForiegnPrice.Location = new System.Drawing.Point(3, 74);
            this.pnlForiegnPrice.Name = "pnlForiegnPrice";
            this.pnlForiegnPrice.Size = new System.Drawing.Size(565, 25);
            this.pnlForiegnPrice.TabIndex = 10;
            // 
            // txtConvertedPrice
            // 
            this.txtConvertedPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtConvertedPrice.Location = new System.Drawing.Point(467, 3);
            this.txtConvertedPrice.Name = "txtConvertedPrice";
            this.txtConvertedPrice.ReadOnly = true;
            this.txtConvertedPrice.Size = new System.Drawing.Size(100, 20);
            this.txtConvertedPrice.TabIndex = 7;
            // 
            // lblConvertedPrice
            // 
            this.lblConvertedPrice.Location = new System.Drawing.Point(298, 6);
            this.lblConvertedPrice.Name = "lblConvertedPrice";
            this.lblConvertedPrice.Size = new System.Drawing.Size(165, 13);
            this.lblConvertedPrice.TabIndex = 6;
            this.lblConvertedPrice.Text = "Price Converted to British Pounds";
            this.lblConvertedPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboTaxCodes
            // 
            this.cboTaxCodes.FormattingEnabled = true;
            this.cboTaxCodes.Location = new System.Drawing.Point(471, 165);
            this.cboTaxCodes.Name = "cboTaxCodes";
            this.cboTaxCodes.Size = new System.Drawing.Size(100, 21);
            this.cboTaxCodes.TabIndex = 8;
            this.cboTaxCodes.SelectionChangeCommitted += new System.EventHandler(this.cboTaxCodes_SelectedIndexChanged);
            // 
            // pnlSeperatorLine
            // 
            this.pnlSeperatorLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSeperatorLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeperatorLine.Location = new System.Drawing.Point(0, 100);
            this.pnlSeperatorLine.Name = "pnlSeperatorLine";
            this.pnlSeperatorLine.Size = new System.Drawing.Size(572, 2);
            this.pnlSeperatorLine.TabIndex = 7;
            // 
            // txtBASDACode
            // 
            this.txtBASDACode.BackColor = System.Drawing.Color.Red;
            this.txtBASDACode.Location = new System.Drawing.Point(164, 165);
            this.txtBASDACode.Name = "txtBASDACode";
            this.txtBASDACode.ReadOnly = true;
            this.txtBASDACode.Size = new System.Drawing.Size(28, 20);
            this.txtBASDACode.TabIndex = 5;
            this.txtBASDACode.Visible = false;
            // 
            // txtSageFreeStock
            // 
            this.txtSageFreeStock.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageFreeStock.Location = new System.Drawing.Point(471, 165);
            this.txtSageFreeStock.Name = "txtSageFreeStock";
            this.txtSageFreeStock.ReadOnly = true;
            this.txtSageFreeStock.Size = new System.Drawing.Size(99, 20);
            this.txtSageFreeStock.TabIndex = 5;
            // 
            // btnLookupProduct
            // 
            this.btnLookupProduct.Location = new System.Drawing.Point(180, 51);
            this.btnLookupProduct.Name = "btnLookupProduct";
            this.btnLookupProduct.Size = new System.Drawing.Size(26, 23);
            this.btnLookupProduct.TabIndex = 6;
            this.btnLookupProduct.Text = "...";
            this.btnLookupProduct.UseVisualStyleBackColor = true;
            this.btnLookupProduct.Click += new System.EventHandler(this.btnLookupProduct_Click);
            // 
            // txtSageUnitOfSale
            // 
            this.txtSageUnitOfSale.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageUnitOfSale.Location = new System.Drawing.Point(471, 139);
            this.txtSageUnitOfSale.Name = "txtSageUnitOfSale";
            this.txtSageUnitOfSale.ReadOnly = true;
            this.txtSageUnitOfSale.Size = new System.Drawing.Size(99, 20);
            this.txtSageUnitOfSale.TabIndex = 5;
            // 
            // lblTaxRate
            // 
            this.lblTaxRate.AutoSize = true;
            this.lblTaxRate.Location = new System.Drawing.Point(378, 168);
            this.lblTaxRate.Name = "lblTaxRate";
            this.lblTaxRate.Size = new System.Drawing.Size(51, 13);
            this.lblTaxRate.TabIndex = 4;
            this.lblTaxRate.Text = "Tax Rate";
            // 
            // lblFreeStock
            // 
            this.lblFreeStock.AutoSize = true;
            this.lblFreeStock.Location = new System.Drawing.Point(378, 168);
            this.lblFreeStock.Name = "lblFreeStock";
            this.lblFreeStock.Size = new System.Drawing.Size(59, 13);
            this.lblFreeStock.TabIndex = 4;
            this.lblFreeStock.Text = "Free Stock";
            // 
            // lblSageUnitOfSale
            // 
            this.lblSageUnitOfSale.AutoSize = true;
            this.lblSageUnitOfSale.Location = new System.Drawing.Point(378, 142);
            this.lblSageUnitOfSale.Name = "lblSageUnitOfSale";
            this.lblSageUnitOfSale.Size = new System.Drawing.Size(62, 13);
            this.lblSageUnitOfSale.TabIndex = 4;
            this.lblSageUnitOfSale.Text = "Unit of Sale";
            // 
            // txtSageLineTotal
            // 
            this.txtSageLineTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageLineTotal.Location = new System.Drawing.Point(471, 113);
            this.txtSageLineTotal.Name = "txtSageLineTotal";
            this.txtSageLineTotal.ReadOnly = true;
            this.txtSageLineTotal.Size = new System.Drawing.Size(99, 20);
            this.txtSageLineTotal.TabIndex = 5;
            // 
            // lblSageLineTotal
            // 
            this.lblSageLineTotal.AutoSize = true;
            this.lblSageLineTotal.Location = new System.Drawing.Point(378, 116);
            this.lblSageLineTotal.Name = "lblSageLineTotal";
            this.lblSageLineTotal.Size = new System.Drawing.Size(54, 13);
            this.lblSageLineTotal.TabIndex = 4;
            this.lblSageLineTotal.Text = "Line Total";
            // 
            // txtSageWeight
            // 
            this.txtSageWeight.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageWeight.Location = new System.Drawing.Point(279, 165);
            this.txtSageWeight.Name = "txtSageWeight";
            this.txtSageWeight.ReadOnly = true;
            this.txtSageWeight.Size = new System.Drawing.Size(81, 20);
            this.txtSageWeight.TabIndex = 5;
            // 
            // lblSageWeigt
            // 
            this.lblSageWeigt.AutoSize = true;
            this.lblSageWeigt.Location = new System.Drawing.Point(213, 168);
            this.lblSageWeigt.Name = "lblSageWeigt";
            this.lblSageWeigt.Size = new System.Drawing.Size(41, 13);
            this.lblSageWeigt.TabIndex = 4;
            this.lblSageWeigt.Text = "Weight";
            // 
            // txtSageItemType
            // 
            this.txtSageItemType.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageItemType.Location = new System.Drawing.Point(73, 165);
            this.txtSageItemType.Name = "txtSageItemType";
            this.txtSageItemType.ReadOnly = true;
            this.txtSageItemType.Size = new System.Drawing.Size(81, 20);
            this.txtSageItemType.TabIndex = 5;
            // 
            // lblSageItemType
            // 
            this.lblSageItemType.AutoSize = true;
            this.lblSageItemType.Location = new System.Drawing.Point(7, 168);
            this.lblSageItemType.Name = "lblSageItemType";
            this.lblSageItemType.Size = new System.Drawing.Size(54, 13);
            this.lblSageItemType.TabIndex = 4;
            this.lblSageItemType.Text = "Item Type";
            // 
            // txtSageCategory
            // 
            this.txtSageCategory.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageCategory.Location = new System.Drawing.Point(73, 139);
            this.txtSageCategory.Name = "txtSageCategory";
            this.txtSageCategory.ReadOnly = true;
            this.txtSageCategory.Size = new System.Drawing.Size(287, 20);
            this.txtSageCategory.TabIndex = 5;
            // 
            // lblSageCategory
            // 
            this.lblSageCategory.AutoSize = true;
            this.lblSageCategory.Location = new System.Drawing.Point(7, 142);
            this.lblSageCategory.Name = "lblSageCategory";
            this.lblSageCategory.Size = new System.Drawing.Size(49, 13);
            this.lblSageCategory.TabIndex = 4;
            this.lblSageCategory.Text = "Category";
            // 
            // txtSageDescription
            // 
            this.txtSageDescription.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageDescription.Location = new System.Drawing.Point(73, 113);
            this.txtSageDescription.Name = "txtSageDescription";
            this.txtSageDescription.ReadOnly = true;
            this.txtSageDescription.Size = new System.Drawing.Size(287, 20);
            this.txtSageDescription.TabIndex = 5;
            // 
            // lblSageDescription
            // 
            this.lblSageDescription.AutoSize = true;
            this.lblSageDescription.Location = new System.Drawing.Point(7, 116);
            this.lblSageDescription.Name = "lblSageDescription";
            this.lblSageDescription.Size = new System.Drawing.Size(60, 13);
            this.lblSageDescription.TabIndex = 4;
            this.lblSageDescription.Text = "Description";
            // 
            // txtSageUnitPrice
            // 
            this.txtSageUnitPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageUnitPrice.Location = new System.Drawing.Point(470, 53);
            this.txtSageUnitPrice.Name = "txtSageUnitPrice";
            this.txtSageUnitPrice.ReadOnly = true;
            this.txtSageUnitPrice.Size = new System.Drawing.Size(100, 20);
            this.txtSageUnitPrice.TabIndex = 5;
            // 
            // txtSageQuantity
            // 
            this.txtSageQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.txtSageQuantity.Location = new System.Drawing.Point(260, 53);
            this.txtSageQuantity.Name = "txtSageQuantity";
            this.txtSageQuantity.ReadOnly = true;
            this.txtSageQuantity.Size = new System.Drawing.Size(100, 20);
            this.txtSageQuantity.TabIndex = 5;
            // 
            // lblSagePrice
            // 
            this.lblSagePrice.Location = new System.Drawing.Point(360, 56);
            this.lblSagePrice.Name = "lblSagePrice";
            this.lblSagePrice.Size = new System.Drawing.Size(106, 13);
            this.lblSagePrice.TabIndex = 4;
            this.lblSagePrice.Text = "Special Price in EUR";
            this.lblSagePrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtProductCode
            // 
            this.txtProductCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductCode.Location = new System.Drawing.Point(80, 53);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.ReadOnly = true;
            this.txtProductCode.Size = new System.Drawing.Size(100, 20);
            this.txtProductCode.TabIndex = 5;
            // 
            // lblSageQuantity
            // 
            this.lblSageQuantity.AutoSize = true;
            this.lblSageQuantity.Location = new System.Drawing.Point(208, 56);
            this.lblSageQuantity.Name = "lblSageQuantity";
            this.lblSageQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblSageQuantity.TabIndex = 4;
            this.lblSageQuantity.Text = "Quantity";
            // 
            // lblProductMessage
            // 
            this.lblProductMessage.AutoSize = true;
            this.lblProductMessage.Location = new System.Drawing.Point(7, 35);
            this.lblProductMessage.Name = "lblProductMessage";
            this.lblProductMessage.Size = new System.Drawing.Size(563, 13);
            this.lblProductMessage.TabIndex = 4;
            this.lblProductMessage.Text = "Choose a product from your accounting system that matches the product displayed above, or choose a Nominal Code.";
            // 
            // lblProductCode
            // 
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.Location = new System.Drawing.Point(7, 56);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(72, 13);
            this.lblProductCode.TabIndex = 4;
            this.lblProductCode.Text = "Product Code";
            // 
            // pnlHeader2
            // 
            this.pnlHeader2.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader2.Controls.Add(this.lblHeader2);
            this.pnlHeader2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader2.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader2.Name = "pnlHeader2";
            this.pnlHeader2.Size = new System.Drawing.Size(572, 34);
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
            this.lblHeader2.Size = new System.Drawing.Size(337, 20);
            this.lblHeader2.TabIndex = 1;
            this.lblHeader2.Text = "Product Details From Accounting System";
            // 
            // pnlNominalDetails
            // 
            this.pnlNominalDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNominalDetails.Controls.Add(this.btnLookupNominal);
            this.pnlNominalDetails.Controls.Add(this.txtNominalLineValue);
            this.pnlNominalDetails.Controls.Add(this.txtNominalName);
            this.pnlNominalDetails.Controls.Add(this.lblNominalLineValue);
            this.pnlNominalDetails.Controls.Add(this.txtNominalCode);
            this.pnlNominalDetails.Controls.Add(this.lblNominalName);
            this.pnlNominalDetails.Controls.Add(this.lbNominalMessage);
            this.pnlNominalDetails.Controls.Add(this.lblNominalCode);
            this.pnlNominalDetails.Controls.Add(this.pnlHeader3);
            this.pnlNominalDetails.Location = new System.Drawing.Point(2, 420);
            this.pnlNominalDetails.Name = "pnlNominalDetails";
            this.pnlNominalDetails.Size = new System.Drawing.Size(574, 79);
            this.pnlNominalDetails.TabIndex = 5;
            // 
            // btnLookupNominal
            // 
            this.btnLookupNominal.Location = new System.Drawing.Point(180, 51);
            this.btnLookupNominal.Name = "btnLookupNominal";
            this.btnLookupNominal.Size = new System.Drawing.Size(26, 23);
            this.btnLookupNominal.TabIndex = 6;
            this.btnLookupNominal.Text = "...";
            this.btnLookupNominal.UseVisualStyleBackColor = true;
            this.btnLookupNominal.Click += new System.EventHandler(this.btnLookupNominal_Click);
            // 
            // txtNominalLineValue
            // 
            this.txtNominalLineValue.BackColor = System.Drawing.SystemColors.Window;
            this.txtNominalLineValue.Location = new System.Drawing.Point(470, 53);
            this.txtNominalLineValue.Name = "txtNominalLineValue";
            this.txtNominalLineValue.ReadOnly = true;
            this.txtNominalLineValue.Size = new System.Drawing.Size(100, 20);
            this.txtNominalLineValue.TabIndex = 5;
            // 
            // txtNominalName
            // 
            this.txtNominalName.BackColor = System.Drawing.SystemColors.Window;
            this.txtNominalName.Location = new System.Drawing.Point(243, 53);
            this.txtNominalName.Name = "txtNominalName";
            this.txtNominalName.ReadOnly = true;
            this.txtNominalName.Size = new System.Drawing.Size(153, 20);
            this.txtNominalName.TabIndex = 5;
            // 
            // lblNominalLineValue
            // 
            this.lblNominalLineValue.AutoSize = true;
            this.lblNominalLineValue.Location = new System.Drawing.Point(407, 56);
            this.lblNominalLineValue.Name = "lblNominalLineValue";
            this.lblNominalLineValue.Size = new System.Drawing.Size(57, 13);
            this.lblNominalLineValue.TabIndex = 4;
            this.lblNominalLineValue.Text = "Line Value";
            // 
            // txtNominalCode
            // 
            this.txtNominalCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtNominalCode.Location = new System.Drawing.Point(80, 53);
            this.txtNominalCode.Name = "txtNominalCode";
            this.txtNominalCode.ReadOnly = true;
            this.txtNominalCode.Size = new System.Drawing.Size(100, 20);
            this.txtNominalCode.TabIndex = 5;
            // 
            // lblNominalName
            // 
            this.lblNominalName.AutoSize = true;
            this.lblNominalName.Location = new System.Drawing.Point(208, 56);
            this.lblNominalName.Name = "lblNominalName";
            this.lblNominalName.Size = new System.Drawing.Size(35, 13);
            this.lblNominalName.TabIndex = 4;
            this.lblNominalName.Text = "Name";
            // 
            // lbNominalMessage
            // 
            this.lbNominalMessage.AutoSize = true;
            this.lbNominalMessage.Location = new System.Drawing.Point(7, 35);
            this.lbNominalMessage.Name = "lbNominalMessage";
            this.lbNominalMessage.Size = new System.Drawing.Size(368, 13);
            this.lbNominalMessage.TabIndex = 4;
            this.lbNominalMessage.Text = "Please choose a nominal code to post the details of this invoice line against. ";
            // 
            // lblNominalCode
            // 
            this.lblNominalCode.AutoSize = true;
            this.lblNominalCode.Location = new System.Drawing.Point(7, 56);
            this.lblNominalCode.Name = "lblNominalCode";
            this.lblNominalCode.Size = new System.Drawing.Size(73, 13);
            this.lblNominalCode.TabIndex = 4;
            this.lblNominalCode.Text = "Nominal Code";
            // 
            // pnlHeader3
            // 
            this.pnlHeader3.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader3.Controls.Add(this.lblHeader3);
            this.pnlHeader3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader3.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader3.Name = "pnlHeader3";
            this.pnlHeader3.Size = new System.Drawing.Size(572, 34);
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
            this.lblHeader3.Size = new System.Drawing.Size(339, 20);
            this.lblHeader3.TabIndex = 1;
            this.lblHeader3.Text = "Nominal Details From Accounting System";
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrevious.Location = new System.Drawing.Point(2, 505);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(93, 23);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "Previous Line";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNextLine
            // 
            this.btnNextLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextLine.Location = new System.Drawing.Point(101, 505);
            this.btnNextLine.Name = "btnNextLine";
            this.btnNextLine.Size = new System.Drawing.Size(93, 23);
            this.btnNextLine.TabIndex = 0;
            this.btnNextLine.Text = "Next Line";
            this.btnNextLine.UseVisualStyleBackColor = true;
            this.btnNextLine.Click += new System.EventHandler(this.btnNextLine_Click);
            // 
            // frmMapProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(578, 540);
            this.Controls.Add(this.pnlNominalDetails);
            this.Controls.Add(this.pnlSageProduct);
            this.Controls.Add(this.pnlCustomerMatch);
            this.Controls.Add(this.btnNextLine);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            // Set after the border style, which would otherwise shrink the client area under Mono.
            this.ControlBox = false;
            this.Name = "frmMapProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Match Product";
            this.Load += new System.EventHandler(this.frmMapProduct_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMapProduct_Paint);
            this.pnlCustomerMatch.ResumeLayout(false);
            this.pnlCustomerMatch.PerformLayout();
            this.pnlProductDetails.ResumeLayout(false);
            this.pnlProductDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlSageProduct.ResumeLayout(false);
            this.pnlSageProduct.PerformLayout();
            this.pnlForiegnPrice.ResumeLayout(false);
            this.pnlForiegnPrice.PerformLayout();
            this.pnlHeader2.ResumeLayout(false);
            this.pnlHeader2.PerformLayout();
            this.pnlNominalDetails.ResumeLayout(false);
            this.pnlNominalDetails.PerformLayout();
            this.pnlHeader3.ResumeLayout(false);
            this.pnlHeader3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlCustomerMatch;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.TextBox txtUnitPrice;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblUnitPrice;
        private System.Windows.Forms.Label lblOrderDetails;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblRecordNum;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Panel pnlSageProduct;
        private System.Windows.Forms.Button btnLookupProduct;
        private System.Windows.Forms.TextBox txtSageDescription;
        private System.Windows.Forms.Label lblSageDescription;
        private System.Windows.Forms.TextBox txtProductCode;
        private System.Windows.Forms.Label lblProductMessage;
        private System.Windows.Forms.Label lblProductCode;
        private System.Windows.Forms.Panel pnlHeader2;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.TextBox txtSageUnitPrice;
        private System.Windows.Forms.TextBox txtSageQuantity;
        private System.Windows.Forms.Label lblSagePrice;
        private System.Windows.Forms.Label lblSageQuantity;
        private System.Windows.Forms.Panel pnlSeperatorLine;
        private System.Windows.Forms.TextBox txtSageCategory;
        private System.Windows.Forms.Label lblSageCategory;
        private System.Windows.Forms.TextBox txtSageUnitOfSale;
        private System.Windows.Forms.Label lblSageUnitOfSale;
        private System.Windows.Forms.TextBox txtSageLineTotal;
        private System.Windows.Forms.Label lblSageLineTotal;
        private System.Windows.Forms.TextBox txtSageWeight;
        private System.Windows.Forms.Label lblSageWeigt;
        private System.Windows.Forms.TextBox txtSageItemType;
        private System.Windows.Forms.Label lblSageItemType;
        private System.Windows.Forms.Label lblFreeStock;
        private System.Windows.Forms.Panel pnlNominalDetails;
        private System.Windows.Forms.Button btnLookupNominal;
        private System.Windows.Forms.TextBox txtNominalLineValue;
        private System.Windows.Forms.TextBox txtNominalName;
        private System.Windows.Forms.Label lblNominalLineValue;
        private System.Windows.Forms.TextBox txtNominalCode;
        private System.Windows.Forms.Label lblNominalName;
        private System.Windows.Forms.Label lbNominalMessage;
        private System.Windows.Forms.Label lblNominalCode;
        private System.Windows.Forms.Panel pnlHeader3;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.Panel pnlProductDetails;
        private System.Windows.Forms.TextBox txtCustomerProductCode;
        private System.Windows.Forms.Label lblCustomerProductCode;
        private System.Windows.Forms.TextBox txtVAT;
        private System.Windows.Forms.Label lblPackSizeAnQuantity;
        private System.Windows.Forms.Label lblProductDimensions;
        private System.Windows.Forms.Label lblSizeAndColour;
        private System.Windows.Forms.Label lblVAT;
        private System.Windows.Forms.TextBox txtProductVolume;
        private System.Windows.Forms.TextBox txtProductPackSize;
        private System.Windows.Forms.TextBox txtProductWeight;
        private System.Windows.Forms.TextBox txtProductAmount;
        private System.Windows.Forms.Label lblProductAmount;
        private System.Windows.Forms.Label lblProductPackSize;
        private System.Windows.Forms.Label lblProductWeight;
        private System.Windows.Forms.Label lblProductVolume;
        private System.Windows.Forms.Label lblProductDepth;
        private System.Windows.Forms.Label lblProductWidth;
        private System.Windows.Forms.Label lblProductHeight;
        private System.Windows.Forms.Label lblProductLength;
        private System.Windows.Forms.Label lblProductColour;
        private System.Windows.Forms.Label lblProductSize;
        private System.Windows.Forms.TextBox txtProductSize;
        private System.Windows.Forms.TextBox txtProductLength;
        private System.Windows.Forms.TextBox txtProductWidth;
        private System.Windows.Forms.TextBox txtProductColour;
        private System.Windows.Forms.TextBox txtProductHeight;
        private System.Windows.Forms.TextBox txtProductDepth;
        private System.Windows.Forms.DataGridView dgvNotes;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNextLine;
        private System.Windows.Forms.ComboBox cboTaxCodes;
        private System.Windows.Forms.TextBox txtSageFreeStock;
        private System.Windows.Forms.TextBox txtBASDACode;
        private System.Windows.Forms.Label lblTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.Panel pnlForiegnPrice;
        private System.Windows.Forms.TextBox txtConvertedPrice;
        private System.Windows.Forms.Label lblConvertedPrice;
    }
}
