namespace Transaction_Email
{
    partial class frmPickList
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

        private void InitializeComponent()
        {
            this.dgvPickList = new System.Windows.Forms.DataGridView();
            this.colMapId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransmissionString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNominalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSageCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPostCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.bgwLoadGrid = new System.ComponentModel.BackgroundWorker();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearchRef = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPickList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPickList
            // 
            this.dgvPickList.AllowUserToAddRows = false;
            this.dgvPickList.AllowUserToDeleteRows = false;
            this.dgvPickList.AllowUserToResizeRows = false;
            this.dgvPickList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPickList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPickList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapId,
            this.colTransmissionString,
            this.colNominalCode,
            this.colSageCode,
            this.colName,
            this.colPostCode});
            this.dgvPickList.Location = new System.Drawing.Point(-1, 2);
            this.dgvPickList.MultiSelect = false;
            this.dgvPickList.Name = "dgvPickList";
            this.dgvPickList.ReadOnly = true;
            this.dgvPickList.RowHeadersVisible = false;
            this.dgvPickList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvPickList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPickList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPickList.Size = new System.Drawing.Size(426, 154);
            this.dgvPickList.TabIndex = 3;
            this.dgvPickList.DoubleClick += new System.EventHandler(this.dgvPickList_DoubleClick);
            this.dgvPickList.SelectionChanged += new System.EventHandler(this.dgvPickList_SelectionChanged);
            // 
            // colMapId
            // 
            this.colMapId.DataPropertyName = "MapId";
            this.colMapId.HeaderText = "MapId";
            this.colMapId.Name = "colMapId";
            this.colMapId.ReadOnly = true;
            this.colMapId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapId.Visible = false;
            // 
            // colTransmissionString
            // 
            this.colTransmissionString.DataPropertyName = "Transmission";
            this.colTransmissionString.HeaderText = "Transmission";
            this.colTransmissionString.Name = "colTransmissionString";
            this.colTransmissionString.ReadOnly = true;
            this.colTransmissionString.Visible = false;
            // 
            // colNominalCode
            // 
            this.colNominalCode.DataPropertyName = "SageNLCode";
            this.colNominalCode.HeaderText = "NominalCode";
            this.colNominalCode.Name = "colNominalCode";
            this.colNominalCode.ReadOnly = true;
            this.colNominalCode.Visible = false;
            // 
            // colSageCode
            // 
            this.colSageCode.DataPropertyName = "AcctCode";
            this.colSageCode.HeaderText = "Sage Code";
            this.colSageCode.Name = "colSageCode";
            this.colSageCode.ReadOnly = true;
            this.colSageCode.Visible = false;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 300;
            // 
            // colPostCode
            // 
            this.colPostCode.DataPropertyName = "PostCode";
            this.colPostCode.HeaderText = "Post Code";
            this.colPostCode.Name = "colPostCode";
            this.colPostCode.ReadOnly = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(266, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bgwLoadGrid
            // 
            this.bgwLoadGrid.WorkerSupportsCancellation = true;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(1, 167);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(41, 13);
            this.lblSearch.TabIndex = 23;
            this.lblSearch.Text = "Search";
            // 
            // txtSearchRef
            // 
            this.txtSearchRef.Location = new System.Drawing.Point(48, 164);
            this.txtSearchRef.Name = "txtSearchRef";
            this.txtSearchRef.Size = new System.Drawing.Size(137, 20);
            this.txtSearchRef.TabIndex = 0;
            this.txtSearchRef.TextChanged += new System.EventHandler(this.txtSearchRef_TextChanged);
            // 
            // frmPickList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(425, 186);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.txtSearchRef);
            this.Controls.Add(this.dgvPickList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            // Set after the border style, which would otherwise shrink the client area under Mono.
            this.ControlBox = false;
            this.Name = "frmPickList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Item";
            this.Load += new System.EventHandler(this.frmPickList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPickList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvPickList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.BackgroundWorker bgwLoadGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransmissionString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNominalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSageCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPostCode;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearchRef;
    }
}
