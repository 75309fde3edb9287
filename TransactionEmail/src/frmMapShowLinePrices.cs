/*
 * Shows a read-only comparison for one line of a message transaction: the line's unit price
 * against the price the accounts data gives for the same product and trading partner. The
 * constructor only stores the transaction, the starting line and the configuration. The Load event
 * runs BindData, which binds three text boxes to the line list through a CurrencyManager, moves it
 * to the starting line and then calls GetPriceDetails. GetPriceDetails reads the current line from
 * that manager, so it depends on BindData having created and positioned it first. GetPriceDetails
 * is called only from BindData, so the computed price boxes describe the starting line.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Transaction_Email
{
	public class frmMapShowLinePrices : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnlCustomerMatch;
		private System.Windows.Forms.TextBox txtProductName;
		private System.Windows.Forms.TextBox txtProductCode;
		private System.Windows.Forms.Label lblProductCode;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblHeader1;
		private System.Windows.Forms.TextBox txtDifference;
		private System.Windows.Forms.TextBox txtSageUnitPrice;
		private System.Windows.Forms.Label lblDifference;
		private System.Windows.Forms.Label lblSalePrice;
		private System.Windows.Forms.TextBox txtUnitPrice;
		private System.Windows.Forms.Label lblUnitPrice;
		private System.Windows.Forms.Label lblCurrencyWarn;
		private System.Windows.Forms.Label lblTolerance;
		private System.Windows.Forms.Panel pnlForeign;
		private System.Windows.Forms.TextBox txtSageSalePrice;
		private System.Windows.Forms.Label lblSageSalePrice;
		private Sage.Data.Tmail.ConfigurationSettings _config;
		private Sage.Business.SDO.MsgTransaction _transactionDetails;
		/// <summary>
		/// Created in BindData and null until Load has run; GetPriceDetails reads its Current line.
		/// </summary>
		private CurrencyManager _currencyManger;
		/// <summary>
		/// Handed to the CurrencyManager's Position in BindData, so it is expected to index an
		/// existing item of Lines.Items.
		/// </summary>
		private int _startIndex;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Line is the index into Lines.Items that the dialog starts on.
		/// </summary>
		public frmMapShowLinePrices(ref Sage.Business.SDO.MsgTransaction TranactionDetails, int Line, Sage.Data.Tmail.ConfigurationSettings Config)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the object reference is kept, so assigning this field later does not change the
			// caller's variable.
			_transactionDetails = TranactionDetails;
			_config = Config;
			_startIndex = Line;
		}

		private void frmMapShowLinePrices_Load(object sender, System.EventArgs e)
		{
			BindData();
		}

		private void BindData()
		{
			try
			{
				//Bind transaction line details
				this.txtProductCode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.SageCode");
				this.txtProductName.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Description");
				this.txtUnitPrice.DataBindings.Add("Text", _transactionDetails.Lines.Items, "UnitPrice");
				// The bindings above and this manager come from the form's BindingContext for the
				// same list object, so they share one position.
				this._currencyManger = (CurrencyManager)this.BindingContext[_transactionDetails.Lines.Items];
				// Position must be set before GetPriceDetails, which reads Current; moving it also
				// moves the three bound text boxes to the chosen line.
				this._currencyManger.Position = _startIndex;
				this.GetPriceDetails();
				// The tolerance is only displayed here; the colour given to the difference in
				// GetPriceDetails does not use it.
				lblTolerance.Text = string.Format("Acceptable tolerance is set to {0}%", _config.PriceTolerance);
			}
			catch (Exception ex)
			{
				// Failures are only logged, so the dialog still opens with whatever was bound
				// before the error.
				Sage.Data.Tmail.Errors.WriteLog("Error in frmMapShowLinePrices.BindData: " + ex.Message, Sage.Data.Tmail.Errors.eTraceLevel.eError);
			}
		}

		private void GetPriceDetails()
		{
			string priceBand = string.Empty;
			double _sagePrice, _sageSalePrice, _diff = 0.0;

			// The product is looked up by the SageCode of the current line, so the accounts prices
			// match the product shown in the bound text boxes.
			Sage.Business.SDO.SageMap _actSage = new Sage.Business.SDO.SageMap(_config);
			_actSage.GetProduct(((Sage.Business.SDO.MsgTransactionLine)_currencyManger.Current).Product.SageCode);
			// Invoices compare against the supplier cost price, and all other types against the
			// customer sale price.
			if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.TMAILID_INVOICE)
			{
				_actSage.GetSupplier(_transactionDetails.Supplier.SageCode);
				// The foreign flag decides which price is fetched for the main comparison; the
				// invoice branch never changes lblSalePrice.
				_sagePrice = _actSage.Product.GetProductCostPrice(_actSage.Supplier, _transactionDetails.ForeignCurrency, _transactionDetails.Header.TransactionCurrency, out priceBand);
				// Passing false as the foreign flag gives the comparison price shown in
				// pnlForeign, which is visible only for foreign-currency messages.
				_sageSalePrice = _actSage.Product.GetProductCostPrice(_actSage.Supplier, false, _transactionDetails.Header.TransactionCurrency, out priceBand);
			}
			else
			{
				// Non-invoice messages look up the buyer, not the supplier, to get
				// customer-specific sale prices.
				_actSage.GetCustomer(_transactionDetails.Buyer.SageCode);
				_sagePrice = _actSage.Customer.GetProductSalePrice(_actSage.Product, _transactionDetails.ForeignCurrency, _transactionDetails.Header.TransactionCurrency, out priceBand);
				_sageSalePrice = _actSage.Customer.GetProductSalePrice(_actSage.Product, false, _transactionDetails.Header.TransactionCurrency, out priceBand);

				// priceBand holds the value from the second call only, so the label follows that call;
				// any other value leaves the designer text "Sale/Cost Price".
				if(priceBand == "S")
				{
					lblSalePrice.Text = "Special Sale Price";
				}
				else if(priceBand == "C")
				{
					lblSalePrice.Text = "Price List Price";
				}
			}
			// The {0:c} format uses the current culture's currency symbol, not the transaction
			// currency.
			this.txtSageUnitPrice.Text = string.Format("{0:c}", _sagePrice);
			this.txtSageSalePrice.Text = string.Format("{0:c}", _sageSalePrice);
			// Message price minus accounts price, e.g. 12.50 - 10.00 = 2.50 is shown red, while
			// 9.00 - 10.00 = -1.00 is shown black.
			_diff = ((Sage.Business.SDO.MsgTransactionLine)_currencyManger.Current).UnitPrice - _sagePrice;
			txtDifference.Text = string.Format("{0:c}", _diff);
			// A zero difference also stays black.
			if (_diff <= 0.0) //if the different is negative, SAGE price is higher!
				txtDifference.ForeColor = Color.Black;
			else
				txtDifference.ForeColor = Color.Red;

			// Both foreign-only controls follow the same flag, so for home-currency messages the
			// second price is computed but stays hidden.
			lblCurrencyWarn.Visible = _transactionDetails.ForeignCurrency;
			pnlForeign.Visible = _transactionDetails.ForeignCurrency;
		}

		private void frmMapShowLinePrices_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Runs on every form paint; lblHeader1 has a transparent back colour, so the gradient
			// shows behind it.
			GradientBackground.PaintGradient(this.pnlHeader);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true; the base Dispose is called in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlCustomerMatch = new System.Windows.Forms.Panel();
			this.pnlForeign = new System.Windows.Forms.Panel();
			this.txtSageSalePrice = new System.Windows.Forms.TextBox();
			this.lblSageSalePrice = new System.Windows.Forms.Label();
			this.lblTolerance = new System.Windows.Forms.Label();
			this.txtDifference = new System.Windows.Forms.TextBox();
			this.txtSageUnitPrice = new System.Windows.Forms.TextBox();
			this.lblDifference = new System.Windows.Forms.Label();
			this.txtProductName = new System.Windows.Forms.TextBox();
			this.lblSalePrice = new System.Windows.Forms.Label();
			this.txtUnitPrice = new System.Windows.Forms.TextBox();
			this.lblUnitPrice = new System.Windows.Forms.Label();
			this.txtProductCode = new System.Windows.Forms.TextBox();
			this.lblProductCode = new System.Windows.Forms.Label();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblHeader1 = new System.Windows.Forms.Label();
			this.lblCurrencyWarn = new System.Windows.Forms.Label();
			this.pnlCustomerMatch.SuspendLayout();
			this.pnlForeign.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(475, 127);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Close";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlCustomerMatch
			// 
			this.pnlCustomerMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlCustomerMatch.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.pnlForeign,
																							this.lblTolerance,
																							this.txtDifference,
																							this.txtSageUnitPrice,
																							this.lblDifference,
																							this.txtProductName,
																							this.lblSalePrice,
																							this.txtUnitPrice,
																							this.lblUnitPrice,
																							this.txtProductCode,
																							this.lblProductCode,
																							this.pnlHeader});
			this.pnlCustomerMatch.Location = new System.Drawing.Point(0, 0);
			this.pnlCustomerMatch.Name = "pnlCustomerMatch";
			this.pnlCustomerMatch.Size = new System.Drawing.Size(558, 121);
			this.pnlCustomerMatch.TabIndex = 5;
			// 
			// pnlForeign
			// 
			this.pnlForeign.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtSageSalePrice,
																					 this.lblSageSalePrice});
			this.pnlForeign.Location = new System.Drawing.Point(209, 90);
			this.pnlForeign.Name = "pnlForeign";
			this.pnlForeign.Size = new System.Drawing.Size(196, 24);
			this.pnlForeign.TabIndex = 9;
			// 
			// txtSageSalePrice
			// 
			this.txtSageSalePrice.BackColor = System.Drawing.SystemColors.Control;
			this.txtSageSalePrice.Location = new System.Drawing.Point(97, 1);
			this.txtSageSalePrice.Name = "txtSageSalePrice";
			this.txtSageSalePrice.ReadOnly = true;
			this.txtSageSalePrice.Size = new System.Drawing.Size(94, 20);
			this.txtSageSalePrice.TabIndex = 7;
			// 
			// lblSageSalePrice
			// 
			this.lblSageSalePrice.AutoSize = true;
			this.lblSageSalePrice.Location = new System.Drawing.Point(9, 4);
			this.lblSageSalePrice.Name = "lblSageSalePrice";
			this.lblSageSalePrice.Size = new System.Drawing.Size(88, 13);
			this.lblSageSalePrice.TabIndex = 6;
			this.lblSageSalePrice.Text = "Actual Sale Price";
			// 
			// lblTolerance
			// 
			this.lblTolerance.Location = new System.Drawing.Point(7, 95);
			this.lblTolerance.Name = "lblTolerance";
			this.lblTolerance.Size = new System.Drawing.Size(187, 13);
			this.lblTolerance.TabIndex = 7;
			this.lblTolerance.Text = "Acceptable tolerance is set to 0%";
			// 
			// txtDifference
			// 
			this.txtDifference.BackColor = System.Drawing.SystemColors.Control;
			this.txtDifference.Location = new System.Drawing.Point(458, 66);
			this.txtDifference.Name = "txtDifference";
			this.txtDifference.ReadOnly = true;
			this.txtDifference.Size = new System.Drawing.Size(94, 20);
			this.txtDifference.TabIndex = 5;
			// 
			// txtSageUnitPrice
			// 
			this.txtSageUnitPrice.BackColor = System.Drawing.SystemColors.Control;
			this.txtSageUnitPrice.Location = new System.Drawing.Point(306, 66);
			this.txtSageUnitPrice.Name = "txtSageUnitPrice";
			this.txtSageUnitPrice.ReadOnly = true;
			this.txtSageUnitPrice.Size = new System.Drawing.Size(94, 20);
			this.txtSageUnitPrice.TabIndex = 5;
			// 
			// lblDifference
			// 
			this.lblDifference.AutoSize = true;
			this.lblDifference.Location = new System.Drawing.Point(403, 69);
			this.lblDifference.Name = "lblDifference";
			this.lblDifference.Size = new System.Drawing.Size(56, 13);
			this.lblDifference.TabIndex = 4;
			this.lblDifference.Text = "Difference";
			// 
			// txtProductName
			// 
			this.txtProductName.BackColor = System.Drawing.SystemColors.Control;
			this.txtProductName.Location = new System.Drawing.Point(251, 40);
			this.txtProductName.Name = "txtProductName";
			this.txtProductName.ReadOnly = true;
			this.txtProductName.Size = new System.Drawing.Size(301, 20);
			this.txtProductName.TabIndex = 5;
			// 
			// lblSalePrice
			// 
			this.lblSalePrice.AutoSize = true;
			this.lblSalePrice.Location = new System.Drawing.Point(219, 69);
			this.lblSalePrice.Name = "lblSalePrice";
			this.lblSalePrice.Size = new System.Drawing.Size(81, 13);
			this.lblSalePrice.TabIndex = 4;
			this.lblSalePrice.Text = "Sale/Cost Price";
			// 
			// txtUnitPrice
			// 
			this.txtUnitPrice.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitPrice.Location = new System.Drawing.Point(90, 66);
			this.txtUnitPrice.Name = "txtUnitPrice";
			this.txtUnitPrice.ReadOnly = true;
			this.txtUnitPrice.Size = new System.Drawing.Size(100, 20);
			this.txtUnitPrice.TabIndex = 5;
			// 
			// lblUnitPrice
			// 
			this.lblUnitPrice.AutoSize = true;
			this.lblUnitPrice.Location = new System.Drawing.Point(7, 69);
			this.lblUnitPrice.Name = "lblUnitPrice";
			this.lblUnitPrice.Size = new System.Drawing.Size(50, 13);
			this.lblUnitPrice.TabIndex = 4;
			this.lblUnitPrice.Text = "List Price";
			// 
			// txtProductCode
			// 
			this.txtProductCode.BackColor = System.Drawing.SystemColors.Control;
			this.txtProductCode.Location = new System.Drawing.Point(90, 40);
			this.txtProductCode.Name = "txtProductCode";
			this.txtProductCode.ReadOnly = true;
			this.txtProductCode.Size = new System.Drawing.Size(155, 20);
			this.txtProductCode.TabIndex = 5;
			// 
			// lblProductCode
			// 
			this.lblProductCode.AutoSize = true;
			this.lblProductCode.Location = new System.Drawing.Point(7, 43);
			this.lblProductCode.Name = "lblProductCode";
			this.lblProductCode.Size = new System.Drawing.Size(44, 13);
			this.lblProductCode.TabIndex = 4;
			this.lblProductCode.Text = "Product";
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
			this.pnlHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblHeader1});
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(558, 34);
			this.pnlHeader.TabIndex = 2;
			// 
			// lblHeader1
			// 
			this.lblHeader1.AutoSize = true;
			this.lblHeader1.BackColor = System.Drawing.Color.Transparent;
			this.lblHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader1.ForeColor = System.Drawing.Color.White;
			this.lblHeader1.Location = new System.Drawing.Point(6, 7);
			this.lblHeader1.Name = "lblHeader1";
			this.lblHeader1.Size = new System.Drawing.Size(273, 20);
			this.lblHeader1.TabIndex = 1;
			this.lblHeader1.Text = "View Price Tolerance Information";
			// 
			// lblCurrencyWarn
			// 
			this.lblCurrencyWarn.Location = new System.Drawing.Point(2, 124);
			this.lblCurrencyWarn.Name = "lblCurrencyWarn";
			this.lblCurrencyWarn.Size = new System.Drawing.Size(389, 30);
			this.lblCurrencyWarn.TabIndex = 6;
			this.lblCurrencyWarn.Text = "Currency comparisons are for information only. The value in the currency of the m" +
				"essage will be posted into the accounts system.";
			// 
			// frmMapShowLinePrices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(559, 156);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblCurrencyWarn,
																		  this.pnlCustomerMatch,
																		  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMapShowLinePrices";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Line Prices";
			this.Load += new System.EventHandler(this.frmMapShowLinePrices_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMapShowLinePrices_Paint);
			this.pnlCustomerMatch.ResumeLayout(false);
			this.pnlCustomerMatch.PerformLayout();
			this.pnlForeign.ResumeLayout(false);
			this.pnlForeign.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
