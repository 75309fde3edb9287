/*
 * Edits one account's product matches. The constructor loads that account's rows from the customer
 * or supplier mapping table and binds them through a BindingSource to the grid. It also keeps a
 * delegate that writes the same table back through the adapter that filled it. Product and Delete
 * change the row the binding source holds as current. Nothing reaches the database until OK ends
 * pending edits and runs that delegate; Cancel just closes and leaves the loaded table unsaved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Transaction_Email
{
    /// <summary>
    /// Lists a customer's or supplier's product codes with the products (and, for a supplier, the
    /// nominal codes) they are matched to in the accounts. Matches can be changed or deleted; OK
    /// stores the changes in the product mapping tables.
    /// </summary>
    public class frmMaintainProductMatch : Form
    {
        private readonly ConfigurationSettings _config;
        private readonly DataTable _matches;
        /// <summary>
        /// Set in the constructor to the update of whichever adapter loaded _matches, so OK need
        /// not know which mapping table is in use.
        /// </summary>
        private readonly Func<int> _save;
        private readonly bool _supplier;
        private readonly BindingSource _bsMatches = new BindingSource();
        private readonly DataGridView _dgvMatches = new DataGridView();

        public frmMaintainProductMatch(string sageAccountRef, eMapType mapType, ConfigurationSettings config)
        {
            _config = config;
            // Any map type other than Customer is taken as a supplier, which also adds the Nominal
            // column.
            _supplier = mapType != eMapType.Customer;
            string connection = TmailConstants.ConnectionStringNoDb + config.DatabasePath;
            if (_supplier)
            {
                SupplierProdMappingTableAdapterExtender adapter = new SupplierProdMappingTableAdapterExtender(connection);
                Tmail.SupplierProdMappingDataTable table = adapter.GetDataBySupplierCode(sageAccountRef);
                _matches = table;
                // The lambda captures this adapter and this table, so the save writes back exactly
                // the rows the grid shows, with their changes and deletions.
                _save = () => adapter.Update(table);
            }
            else
            {
                CustomerProdMappingTableAdapterExtender adapter = new CustomerProdMappingTableAdapterExtender(connection);
                Tmail.CustProdMappingDataTable table = adapter.GetDataByCustomerCode(sageAccountRef);
                _matches = table;
                _save = () => adapter.Update(table);
            }

            Text = "Product Matching - " + sageAccountRef;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 260);

            _dgvMatches.Name = "dgvMatches";
            _dgvMatches.AutoGenerateColumns = false;
            // Rows can be neither added nor deleted in the grid itself, so deletions only come
            // through btnDelete.
            _dgvMatches.AllowUserToAddRows = false;
            _dgvMatches.AllowUserToDeleteRows = false;
            _dgvMatches.RowHeadersVisible = false;
            _dgvMatches.MultiSelect = false;
            _dgvMatches.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvMatches.SetBounds(0, 0, 480, 225);
            // The account's own code identifies the row and stays read only; only what it is
            // matched to may be edited.
            AddColumn("ProductCode", "Their Code", true);
            AddColumn("SageProductCode", "Product", false);
            if (_supplier)
            {
                AddColumn("SageNLCode", "Nominal", false);
            }
            _bsMatches.DataSource = _matches;
            _dgvMatches.DataSource = _bsMatches;

            Button btnProduct = new Button();
            btnProduct.Name = "btnProduct";
            btnProduct.Text = "Product...";
            btnProduct.SetBounds(3, 231, 75, 23);
            btnProduct.Click += new EventHandler(btnProduct_Click);
            Button btnDelete = new Button();
            btnDelete.Name = "btnDelete";
            btnDelete.Text = "Delete";
            btnDelete.SetBounds(84, 231, 75, 23);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.SetBounds(321, 231, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(402, 231, 75, 23);

            Controls.AddRange(new Control[] { _dgvMatches, btnProduct, btnDelete, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        private void AddColumn(string property, string header, bool readOnly)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "col" + property;
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.ReadOnly = readOnly;
            column.Width = 150;
            _dgvMatches.Columns.Add(column);
        }

        /// <summary>
        /// Matches the selected code to a product picked from the accounts.
        /// </summary>
        private void btnProduct_Click(object sender, EventArgs e)
        {
            DataRowView current = _bsMatches.Current as DataRowView;
            if (current == null) return;

            frmMapPickItem pickItem = new frmMapPickItem(_config.AccountsLocation);
            string code = pickItem.PickItem(frmMapPickItem.eItemsTypes.eproducts, current["SageProductCode"].ToString());
            // The picker returns string.Empty when it is cancelled or closed with nothing
            // selected, and the row is then left as it was.
            if (code != string.Empty)
            {
                current["SageProductCode"] = code;
                // Commits the new value to the row at once, so the grid shows it and OK saves it
                // as a change.
                current.EndEdit();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With a DataTable behind the binding source, this marks the row deleted, so OK
            // removes it from the database.
            if (_bsMatches.Current != null) _bsMatches.RemoveCurrent();
        }

        /// <summary>
        /// Stores the changes in the product mapping tables.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Ends the grid's cell edit and then the row edit first, so a value still being typed
            // becomes part of the save.
            _dgvMatches.EndEdit();
            _bsMatches.EndEdit();
            try
            {
                _save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult is not set, so the form stays open with the changes in place for
                // another try or for Cancel.
                Errors.WriteLog("Error in frmMaintainProductMatch.btnOK_Click: " + ex.Message, Errors.eTraceLevel.Normal);
                MessageBox.Show("Unable to save the product matches. See the application log for further details.");
            }
        }
    }
}
