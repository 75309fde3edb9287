using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Business.SDO;

namespace Transaction_Email
{
    /// <summary>
    /// Lists the customers, suppliers, nominal accounts or products of the accounts data for the
    /// user to pick one. Typing in the search box keeps the items whose code or name starts with it.
    /// </summary>
    public class frmMapPickItem : Form
    {
        /// <summary>
        /// What the list holds; the callers name each kind in more than one way.
        /// </summary>
        public enum eItemsTypes
        {
            Customer,
            eCustomerAccount = Customer,
            Supplier,
            eSupplierAccount = Supplier,
            NominalAll,
            eLedger = NominalAll,
            enlaccounts = NominalAll,
            eproducts
        }

        private readonly string _accountsLocation;
        private List<SDOListItem> _items = new List<SDOListItem>();
        private readonly ListView _lvwItems = new ListView();
        private readonly TextBox _txtSearch = new TextBox();

        public frmMapPickItem(string accountsLocation)
        {
            _accountsLocation = accountsLocation;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(425, 260);

            _lvwItems.Name = "lvwItems";
            _lvwItems.View = View.Details;
            _lvwItems.FullRowSelect = true;
            _lvwItems.HideSelection = false;
            _lvwItems.MultiSelect = false;
            _lvwItems.Columns.Add("Code", 100);
            _lvwItems.Columns.Add("Name", 300);
            _lvwItems.SetBounds(0, 0, 425, 225);
            _lvwItems.DoubleClick += new EventHandler(lvwItems_DoubleClick);

            Label lblSearch = new Label();
            lblSearch.Text = "Search";
            lblSearch.SetBounds(1, 234, 45, 20);
            _txtSearch.Name = "txtSearch";
            _txtSearch.SetBounds(48, 231, 137, 20);
            _txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(266, 230, 75, 23);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(347, 230, 75, 23);

            // The search box comes first so that it has the focus when the list opens.
            Controls.AddRange(new Control[] { _txtSearch, _lvwItems, lblSearch, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the list of the type given, starting at the current code (or the first code that
        /// starts with it), and returns the code picked, or string.Empty when nothing was picked.
        /// </summary>
        public string PickItem(eItemsTypes type, string currentCode)
        {
            switch (type)
            {
                case eItemsTypes.Customer:
                    Text = "Select Customer";
                    _items = new SDOCustomers(_accountsLocation).GetList();
                    break;
                case eItemsTypes.Supplier:
                    Text = "Select Supplier";
                    _items = new SDOSuppliers(_accountsLocation).GetList();
                    break;
                case eItemsTypes.NominalAll:
                    Text = "Select Nominal Account";
                    _items = new SDONominalAccounts(_accountsLocation).GetList();
                    break;
                default:
                    Text = "Select Product";
                    _items = new SDOProducts(_accountsLocation).GetList();
                    break;
            }
            FillList();
            SelectCode(currentCode ?? string.Empty);

            if (ShowDialog() != DialogResult.OK || _lvwItems.SelectedItems.Count == 0)
            {
                return string.Empty;
            }
            return _lvwItems.SelectedItems[0].Text;
        }

        /// <summary>
        /// Lists the items whose code or name starts with the search text.
        /// </summary>
        private void FillList()
        {
            string search = _txtSearch.Text;
            _lvwItems.BeginUpdate();
            _lvwItems.Items.Clear();
            foreach (SDOListItem item in _items)
            {
                if (item.Code.StartsWith(search, StringComparison.OrdinalIgnoreCase)
                    || (item.Name ?? string.Empty).StartsWith(search, StringComparison.OrdinalIgnoreCase))
                {
                    _lvwItems.Items.Add(new ListViewItem(new string[] { item.Code, item.Name }));
                }
            }
            _lvwItems.EndUpdate();
        }

        /// <summary>
        /// Selects the code, else the first code starting with it, else the first item.
        /// </summary>
        private void SelectCode(string code)
        {
            ListViewItem found = null;
            foreach (ListViewItem item in _lvwItems.Items)
            {
                if (string.Equals(item.Text, code, StringComparison.OrdinalIgnoreCase))
                {
                    found = item;
                    break;
                }
                if (found == null && item.Text.StartsWith(code, StringComparison.OrdinalIgnoreCase))
                {
                    found = item;
                }
            }
            if (found == null && _lvwItems.Items.Count > 0)
            {
                found = _lvwItems.Items[0];
            }
            if (found != null)
            {
                found.Selected = true;
                found.Focused = true;
                found.EnsureVisible();
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillList();
            SelectCode(string.Empty);
        }

        private void lvwItems_DoubleClick(object sender, EventArgs e)
        {
            if (_lvwItems.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
