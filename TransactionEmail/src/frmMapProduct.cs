/*
 * Steps through the lines of an extracted order or invoice one at a time, showing each line's text
 * beside the matching product and nominal records from the accounts data, so the user can map a
 * product code, nominal code and tax code to each line. Load sets which controls are visible, then
 * BindData binds the boxes to the line list and takes its CurrencyManager, whose Position is the
 * current line. The Previous and Next buttons move that Position; PositionChanged updates the
 * counter, notes, property bindings and snapshot, and the click handlers then repeat the product
 * and nominal lookups. Each line's mappable values are snapshotted in currentData the first time
 * it becomes current, and Cancel writes them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sage.Data.Tmail;
using Sage.Business.SDO;

namespace Transaction_Email
{
    public partial class frmMapProduct : Form
    {
        /// <summary>
        /// The transaction whose Lines.Items list is the data source for every bound control;
        /// mapping choices are written into its line objects.
        /// </summary>
        private MsgTransaction _transactionDetails;
        /// <summary>
        /// Binding manager for Lines.Items, obtained in BindData and null before then; its Position
        /// is the zero-based index of the line on screen.
        /// </summary>
        private CurrencyManager currencyManger;
        private ConfigurationSettings _config;
        /// <summary>
        /// Zero-based line index to open at. BindData uses it as the first Position, and
        /// GetNominalDescription falls back to it while currencyManger is still null.
        /// </summary>
        private int _startIndex;
        /// <summary>
        /// Tax codes offered in cboTaxCodes for the current line; LoadTaxRates replaces it each
        /// time.
        /// </summary>
        private List<TaxRate> _taxCodes = new List<TaxRate>();
        /// <summary>
        /// Snapshot of the three values this form can change on a line, kept so Cancel can put them
        /// back.
        /// </summary>
        private struct OldData
        {
            public string SageNLCode;
            public string SageProductCode;
            public int TaxCode;
        }
        /// <summary>
        /// Base currency code read from the setup in BindData; used only in the price label texts.
        /// </summary>
        private string _baseCurrency;
        /// <summary>
        /// Snapshots keyed by LineNumber. Only the first snapshot for a key is kept, so it holds
        /// the values from before any edit made in this dialog.
        /// </summary>
        private Dictionary<int, OldData> currentData = new Dictionary<int, OldData>();
        /// <summary>
        /// Line is the index of the line to open at. The nominal pane is hidden here, before the
        /// form is shown, for every type except purchase orders.
        /// </summary>
        public frmMapProduct(ref MsgTransaction TransactionDetails, int Line, ConfigurationSettings Config)
        {
            InitializeComponent();
            _transactionDetails = TransactionDetails;
            _config = Config;
            _startIndex = Line;
            if (_transactionDetails.TransactionType != Sage.Data.Tmail.Enums.eMsgTypeID.eMsgPurchaseOrder)
            {
                ShowNominalPane(false);
            }
        }

        private void ShowNominalPane(bool ShowPane)
        {
            // The `!Visible` test is needed for the call from the constructor. Before the form is
            // shown, a child panel's Visible reads false, so the pane would never count as shown.
            // For example, with the pane at 79 high, the height becomes the form's height minus 79
            // (not PreferredSize, which Mono works out from the layout before scaling to the font).
            if (!ShowPane && (pnlNominalDetails.Visible || !Visible))
            {
                this.Height = this.Height - pnlNominalDetails.Height;
            }
            else if (ShowPane && !pnlNominalDetails.Visible)
            {
               this.Height = this.PreferredSize.Height + pnlNominalDetails.Height;
            }

            this.Width = this.PreferredSize.Width;
            pnlNominalDetails.Visible = ShowPane;
        }

        /// <summary>
        /// Binds the boxes, positions the manager and fills the looked-up fields for the first
        /// line. The order matters: the bindings must exist before the manager is taken and
        /// positioned, BindProductProperties needs the manager's Current, and GetSageProductDetails
        /// reads txtProductCode.Text, which shows the right line only after Position is set.
        /// </summary>
        private void BindData()
        {
            try
            {
                SDOSetup clsSetup = SDOSetupFactory.GetInstance(_config.AccountsLocation);  
                _baseCurrency = clsSetup.BaseCurrencyCode;
                // Every binding uses the same list object as its data source, so they all share
                // one CurrencyManager from the form's BindingContext and move together.
                txtProductName.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Description");
                txtQuantity.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Quantity.Amount");
                txtUnitPrice.DataBindings.Add("Text", _transactionDetails.Lines.Items, "UnitPrice");
                txtVAT.DataBindings.Add("Text", _transactionDetails.Lines.Items, "VATType");
                // Purchase orders show the supplier's product code for the line; all other types
                // show the buyer's.
                if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.eMsgPurchaseOrder)
                {
                    txtCustomerProductCode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.SuppliersProductCode");
                }
                else
                {
                    txtCustomerProductCode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.BuyersProductCode");
                }

                txtProductSize.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.SizeUnitOfMeasure");
                txtProductLength.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.LengthUnitofMeasure");
                txtProductWidth.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.WidthUnitofMeasure");
                txtProductVolume.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.VolumeUnitOfMeasure");
                txtProductPackSize.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Quantity.PackSize");

                txtProductColour.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.Colour");
                txtProductHeight.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.HeightUnitOfMeasure");
                txtProductDepth.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.DepthUnitofMeasure");
                txtProductWeight.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.Properties.WeightUnitOfMeasure");
                // Quantity.Amount is bound twice, to txtQuantity above and to this box in the
                // details panel.
                txtProductAmount.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Quantity.Amount");

                if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.eMsgPurchaseOrder)
                {
                    txtNominalCode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "SageNLCode");
                    txtNominalLineValue.DataBindings.Add("Text", _transactionDetails.Lines.Items, "NetLineTotal");
                    // Runs before currencyManger is assigned, so the nominal name is looked up for
                    // line _startIndex.
                    GetNominalDescription();
                }
                txtProductCode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Product.SageCode");
                txtSageQuantity.DataBindings.Add("Text", _transactionDetails.Lines.Items, "Quantity.SageQuantity");
                txtBASDACode.DataBindings.Add("Text", _transactionDetails.Lines.Items, "LineTax.BASDACode");
             
                // The combo's value is bound here, but its list is only supplied later by
                // LoadTaxRates.
                cboTaxCodes.DataBindings.Add("SelectedValue", _transactionDetails.Lines.Items, "LineTax.SageTaxRateCode");

                // Indexing BindingContext with the same list returns the manager that drives the
                // bindings above.
                currencyManger = (CurrencyManager)this.BindingContext[_transactionDetails.Lines.Items];
                // Moving Position here does not reach currencyManger_PositionChanged, because Load
                // subscribes that handler only after BindData returns.
                currencyManger.Position = _startIndex;
                BindProductProperties();

                dgvNotes.AutoGenerateColumns = true;
                if (currencyManger != null)
                {
                    dgvNotes.DataSource = ((MsgTransactionLine)currencyManger.Current).ExtendedDescriptions;
                }

                lblRecordNum.Text = string.Format("Line {0} of {1}", this.BindingContext[_transactionDetails.Lines.Items].Position + 1, _transactionDetails.Lines.Items.Count);
                GetSageProductDetails();
                LoadTaxRates();
                SetButtonAccess();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form opens with whatever was bound
                // before the failure.
                Errors.WriteLog("Error in frmMapProduct.BindData: " + ex.Message, Errors.eTraceLevel.eTraceError);
            }
        }

        private void GetNominalDescription()
        {
            SageMap clsMap = SageMapFactory.GetInstance(_config);     
            // Before the binding manager exists, the line the dialog opens at is the current one.
            int position = currencyManger == null ? _startIndex : currencyManger.Position;
         
            // Reads SageNLCode from the line itself rather than from txtNominalCode, so it does
            // not depend on the box being refreshed first; an unknown code clears the name.
            if (clsMap.GetNominal(_transactionDetails.Lines.Item(position).SageNLCode))
            {
                txtNominalName.Text = clsMap.Nominal.AccountName;
            }
            else
            {
                txtNominalName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Fills the accounts-side product fields for the current line from the code shown in
        /// txtProductCode, so it must run after the position change or Refresh that updates that
        /// box.
        /// </summary>
        private void GetSageProductDetails()
        {
            Boolean blnFound;
            string strPriceListBand = string.Empty;
            SageMap clsMap = SageMapFactory.GetInstance(_config);

            /* check to see if product is special */
            blnFound = clsMap.IsSpecialProductCode(txtProductCode.Text, false);
            // A special product code has its details set on the map object first, so the fields
            // below are filled even when the normal product lookup fails.
            if (blnFound)
            {
                clsMap.SetSpecialProductDetails(txtProductCode.Text);
            }
            /* now look up the real code */
            if (clsMap.GetProduct(txtProductCode.Text) || blnFound)
            {
                txtSageDescription.Text = clsMap.Product.Description;
                txtSageCategory.Text = clsMap.Product.StockCategoryStr;
                txtSageItemType.Text = clsMap.Product.ItemTypeStr;
                txtSageWeight.Text = clsMap.Product.UnitWeight.ToString("#,##0.00");
                txtSageUnitOfSale.Text = clsMap.Product.UnitOfSale;
            }
            else
            {
                txtSageDescription.Text = string.Empty;
                txtSageCategory.Text = string.Empty;
                txtSageItemType.Text = string.Empty;
                txtSageWeight.Text = string.Empty;
                txtSageUnitOfSale.Text = string.Empty;
            }
            // Prices are looked up only for a mapped code. With no code, the price boxes are
            // emptied, the band stays empty and the plain price labels are used.
            txtSageUnitPrice.Text = string.Empty;
            txtConvertedPrice.Text = string.Empty;
            txtSageFreeStock.Text = string.Empty;
            if (txtProductCode.Text != string.Empty)
            {
                // Sales orders price from the customer's sale price and show free stock; every
                // other type takes the supplier cost price branch.
                if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.eMsgSalesOrder)
                {                    
                    clsMap.GetCustomer(_transactionDetails.Buyer.SageCode);
                    txtSageUnitPrice.Text = clsMap.Customer.GetProductSalePrice(clsMap.Product, false, _transactionDetails.Header.TransactionCurrency, out strPriceListBand).ToString();
                    // The second call passes the transaction's ForeignCurrency flag; since
                    // strPriceListBand is an out argument, the band that picks the labels below
                    // comes from this call.
                    txtConvertedPrice.Text = clsMap.Customer.GetProductSalePrice(clsMap.Product, _transactionDetails.ForeignCurrency, _transactionDetails.Header.TransactionCurrency, out strPriceListBand).ToString();
                    txtSageFreeStock.Text = string.Format("{0:n}", clsMap.Product.QuantityFreeStock);
                }
                else
                {
                    clsMap.GetSupplier(_transactionDetails.Supplier.SageCode);
                    txtSageUnitPrice.Text = clsMap.Product.GetProductCostPrice(clsMap.Supplier, false, _transactionDetails.Header.TransactionCurrency, out strPriceListBand).ToString();
                    txtConvertedPrice.Text = clsMap.Product.GetProductCostPrice(clsMap.Supplier, _transactionDetails.ForeignCurrency, _transactionDetails.Header.TransactionCurrency, out strPriceListBand).ToString();
                }
                // Reloads the tax list for the line now shown, since the allowed codes follow the
                // line's BASDA code.
                LoadTaxRates();
            }
            // "S" gives special-price labels, "C" gives price-list labels; any other band,
            // including the empty one, gives the plain labels.
            if (strPriceListBand == "S")
            {
                lblSagePrice.Text = "Special Price in " + _baseCurrency;
                lblConvertedPrice.Text = "Special Price in " + _transactionDetails.Header.TransactionCurrency;
            }
            else if (strPriceListBand == "C")
            {
                lblSagePrice.Text = "Price List in " + _baseCurrency;
                lblConvertedPrice.Text = "Price List in " + _transactionDetails.Header.TransactionCurrency;
            }
            else
            {
                lblSagePrice.Text = "Price in " + _baseCurrency;
                lblConvertedPrice.Text = "Price converted to " + _transactionDetails.Header.TransactionCurrency;
                
            }
            /* Caclauate the line total so the user can compare with the order */
            try
            {
                // Multiplies the extracted order's unit price by the accounts quantity, both
                // parsed in the current culture: for example "2.50" and "4" give 10, shown in the
                // culture's currency format.
                txtSageLineTotal.Text = string.Format("{0:c}", double.Parse(txtUnitPrice.Text) * double.Parse(txtSageQuantity.Text));
            }
            catch (Exception ex)
            {
                // An empty or non-numeric box makes a parse throw, so the total shows zero in
                // currency format.
                Errors.WriteLog("Error calculating line total in frmMapProduct.GetSageProductDetails: " + ex.Message, Errors.eTraceLevel.eTraceError);
                txtSageLineTotal.Text = string.Format("{0:c}", 0);
            }
        }

        /// <summary>
        /// Opens the picker seeded with the current code; an empty result means nothing was chosen
        /// and the line is left alone.
        /// </summary>
        private void btnLookupProduct_Click(object sender, EventArgs e)
        {
            try
            {
                frmMapPickItem pickItem = new frmMapPickItem(_config.AccountsLocation);
                string ProductCode = pickItem.PickItem(frmMapPickItem.eItemsTypes.eproducts, txtProductCode.Text);
                
                if (ProductCode != string.Empty)
                {
                    ((MsgTransactionLine)currencyManger.Current).Product.SageCode = ProductCode;
                    // For purchase orders, a line with no nominal code yet takes the supplier's
                    // default nominal code when the supplier record is found; a nominal code
                    // already on the line is kept.
                    if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.eMsgPurchaseOrder && (string.IsNullOrEmpty(((MsgTransactionLine)currencyManger.Current).SageNLCode)
                        && _transactionDetails.Supplier != null))
                    {
                            SDOSuppliers sdoSupplier = new SDOSuppliers(_config.AccountsLocation);
                            if (sdoSupplier.Find(_transactionDetails.Supplier.SageCode, false))
                            {
                                ((MsgTransactionLine)currencyManger.Current).SageNLCode = sdoSupplier.Supplier.DefaultNLCode;
                                GetNominalDescription();
                            }
                    }                

                    // Refresh pushes the new codes from the line into the bound boxes; it has to
                    // run before GetSageProductDetails, which reads the code from txtProductCode.
                    currencyManger.Refresh();
                    GetSageProductDetails();
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapProduct.btnLookupProduct_Click: " + ex.Message, Errors.eTraceLevel.eTraceError);
            }
        }

        /// <summary>
        /// Same pattern as the product lookup: an empty pick changes nothing, otherwise the code
        /// goes into the line and the boxes and name are refreshed.
        /// </summary>
        private void btnLookupNominal_Click(object sender, EventArgs e)
        {
            try
            {
                frmMapPickItem pickItem = new frmMapPickItem(_config.AccountsLocation);
                string NominalCode = pickItem.PickItem(frmMapPickItem.eItemsTypes.enlaccounts, txtNominalCode.Text);
                if (NominalCode != string.Empty)
                {
                    ((MsgTransactionLine)currencyManger.Current).SageNLCode = NominalCode;
                    currencyManger.Refresh();
                    GetNominalDescription();
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapProduct.btnLookupNominal_Click: " + ex.Message, Errors.eTraceLevel.eTraceError);
            }
        }

        /// <summary>
        /// The free-stock box and the tax combo sit at the same spot, as do their labels, so
        /// exactly one pair is shown: free stock for sales orders, the tax combo for other types.
        /// </summary>
        private void frmMapProduct_Load(object sender, EventArgs e)
        {
            if (_transactionDetails.TransactionType == Sage.Data.Tmail.Enums.eMsgTypeID.eMsgSalesOrder)
            {
                cboTaxCodes.Visible = false;
                txtSageFreeStock.Visible = true;
            }
            else
            {
                cboTaxCodes.Visible = true;
                txtSageFreeStock.Visible = false;
            }
            lblFreeStock.Visible = txtSageFreeStock.Visible;
            lblTaxRate.Visible = cboTaxCodes.Visible;
            /* Show foreign prices?*/
            pnlForiegnPrice.Visible = _transactionDetails.ForeignCurrency;

            try
            {
                BindData();
                // Subscribed after BindData so the initial positioning is not handled twice; the
                // start line is then snapshotted directly.
                currencyManger.PositionChanged += new EventHandler(currencyManger_PositionChanged);
                StoreCurrentData();
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapProduct_Load: " + ex.Message, Errors.eTraceLevel.eTraceError);
            }
        }

        /// <summary>
        /// Runs on every Position change. The nominal and product lookups are not repeated here;
        /// the Previous and Next handlers call them after moving.
        /// </summary>
        private void currencyManger_PositionChanged(object sender, EventArgs e)
        {
            SetButtonAccess();
            lblRecordNum.Text = string.Format("Line {0} of {1}", this.BindingContext[_transactionDetails.Lines.Items].Position + 1, _transactionDetails.Lines.Items.Count);
            StoreCurrentData();
            // The notes grid is bound to the line's own ExtendedDescriptions list rather than
            // through the manager, so it must be pointed at the new line.
            dgvNotes.DataSource = ((MsgTransactionLine)currencyManger.Current).ExtendedDescriptions;
            BindProductProperties();
        }

        /// <summary>
        /// Binds the product property boxes to the current line's properties: under Mono, boxes bound two levels down
        /// (Product.Properties.*) keep the values of the line that was current when they were bound.
        /// </summary>
        private void BindProductProperties()
        {
            // Each box must already have a Text binding from BindData. BindingField is the last
            // part of the bound path, so "Product.Properties.Colour" becomes "Colour" bound on the
            // current line's Properties object, and later calls keep "Colour".
            foreach (TextBox box in new[] { txtProductSize, txtProductLength, txtProductWidth, txtProductVolume, txtProductColour, txtProductHeight, txtProductDepth, txtProductWeight })
            {
                string member = box.DataBindings["Text"].BindingMemberInfo.BindingField;
                box.DataBindings.Clear();
                box.DataBindings.Add("Text", ((MsgTransactionLine)currencyManger.Current).Product.Properties, member);
            }
        }

        private void SetButtonAccess()
        {
            // For example, with three lines at position 2, Previous is enabled and Next is
            // disabled because 3 < 3 is false.
            btnPrevious.Enabled = currencyManger.Position > 0;
            btnNextLine.Enabled = currencyManger.Position + 1 < _transactionDetails.Lines.Items.Count;
        }

        private void StoreCurrentData()
        {
            // A line already snapshotted is skipped, so returning to it does not overwrite its
            // pre-edit values with edited ones.
            if (currentData.ContainsKey(((MsgTransactionLine)currencyManger.Current).LineNumber))
            {
                return;
            }
            OldData X = new OldData();
            X.SageNLCode = ((MsgTransactionLine)currencyManger.Current).SageNLCode;
            X.SageProductCode = ((MsgTransactionLine)currencyManger.Current).Product.SageCode;
            X.TaxCode = ((MsgTransactionLine)currencyManger.Current).LineTax.SageTaxRateCode;
            currentData.Add(((MsgTransactionLine)currencyManger.Current).LineNumber, X);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The guard repeats SetButtonAccess's rule. Decrementing Position fires
            // PositionChanged first, then the lookups run for the new line.
            if (currencyManger.Position > 0)
            {
                currencyManger.Position--;
                GetNominalDescription();
                GetSageProductDetails();
            }
        }

        private void btnNextLine_Click(object sender, EventArgs e)
        {
            if (currencyManger.Position + 1 < _transactionDetails.Lines.Items.Count)
            {
                currencyManger.Position++;
                GetNominalDescription();
                GetSageProductDetails();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Offers only the tax codes whose BASDA entry matches the line's BASDA code, searching
        /// from index 0 and stopping outside 0 to 99; if the matches are at positions 1 and 5, the
        /// combo lists codes 1 and 5.
        /// </summary>
        private void LoadTaxRates()
        {
            // A new list each time: the combo would keep its position in a list refilled in place.
            _taxCodes = new List<TaxRate>();
            // With no binding manager there is no current line, so this returns with an empty list
            // and leaves the combo's source as it was.
            if (currencyManger == null)
            {
                return;
            }
            try
            {
                int i;
                SageMap clsMap = SageMapFactory.GetInstance(_config);
                SDOSetup setup = SDOSetupFactory.GetInstance(_config.AccountsLocation);

                /* find first occurance of BASDA code - code provides basic tax rate aka, Standard, Exempt etc*/
                i = clsMap.BASDATaxRates.IndexOf(((MsgTransactionLine)currencyManger.Current).LineTax.BASDACode);
                while (i >= 0 && i <= 99)
                {
                    _taxCodes.Add(new TaxRate(i, setup.TaxCodeStr(i)));
                    i = clsMap.BASDATaxRates.IndexOf(((MsgTransactionLine)currencyManger.Current).LineTax.BASDACode, i + 1);
                }
                /* add all remaining tax codes */
                if (_taxCodes.Count == 0)
                {
                    // When no entry matches the line's BASDA code, all 100 codes, 0 to 99, are
                    // offered instead.
                    for (i = 0; i < 100; i++)
                    {
                        _taxCodes.Add(new TaxRate(i, setup.TaxCodeStr(i)));
                    }
                }
                // DataSource is set before the members and the selection, and the line's stored
                // code is then selected.
                cboTaxCodes.DataSource = _taxCodes;
                cboTaxCodes.DisplayMember = "Description";
                cboTaxCodes.ValueMember = "Code";
                cboTaxCodes.SelectedValue = ((MsgTransactionLine)currencyManger.Current).LineTax.SageTaxRateCode;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in frmMapProduct.LoadTaxRates: " + ex.Message, Errors.eTraceLevel.eTraceError);
            }
        }

        /// <summary>
        /// Restores the snapshot to every line that was current at some point; lines never shown
        /// have no entry and keep their values. The button's Cancel DialogResult then closes the
        /// form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            foreach (MsgTransactionLine item in _transactionDetails.Lines.Items)
            {
                if (currentData.ContainsKey(item.LineNumber))
                {
                    item.SageNLCode = currentData[item.LineNumber].SageNLCode;
                    item.Product.SageCode = currentData[item.LineNumber].SageProductCode;
                    item.LineTax.SageTaxRateCode = currentData[item.LineNumber].TaxCode;
                }
            }          
        }

        private void cboTaxCodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on the user's choice only (not when the list or line changes). The choice is
            // written into the line first: under Mono, Refresh only reads the line back.
            if (cboTaxCodes.SelectedValue is int) { cboTaxCodes.DataBindings["SelectedValue"].WriteValue(); }
            // Refresh re-reads the line into all bound controls, so the other boxes agree with the
            // tax code now stored.
            currencyManger.Refresh();
        }

        /// <summary>
        /// Repaints the gradient behind the three header panels, whose white labels have
        /// transparent backgrounds, every time the form paints.
        /// </summary>
        private void frmMapProduct_Paint(object sender, PaintEventArgs e)
        {
            GradientBackground.PaintGradient(pnlHeader);
            GradientBackground.PaintGradient(pnlHeader2);
            GradientBackground.PaintGradient(pnlHeader3);
        }
    }
}
