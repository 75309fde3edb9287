/*
 * Picks one item from the accounts data. PickItem titles the form, fills the list for the type
 * asked and preselects the entry nearest the caller's code through SelectCode. It then shows the
 * form modally and returns the code of the selected row. OK, Enter and a double-click on a row all
 * close it with OK. The list is never cleared, so each pick uses a new instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Business.SDO;

namespace Transaction_Email
{
    /// <summary>
    /// Lists the customers, suppliers, nominal accounts or products of the accounts data for the
    /// user to pick one.
    /// </summary>
    public class frmMapPickItem : Form
    {
        /// <summary>
        /// What the list holds; the callers name each kind in more than one way.
        /// </summary>
        public enum eItemsTypes
        {
            /// <summary>
            /// Each alias has the value of the name before it, so the callers' different names land
            /// on the same switch case.
            /// </summary>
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
        private readonly ListView _lvwItems = new ListView();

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
            // Keeps the preselected row highlighted while another control, such as OK, has the
            // focus.
            _lvwItems.HideSelection = false;
            _lvwItems.MultiSelect = false;
            _lvwItems.Columns.Add("Code", 100);
            _lvwItems.Columns.Add("Name", 300);
            _lvwItems.SetBounds(0, 0, 425, 225);
            _lvwItems.DoubleClick += new EventHandler(lvwItems_DoubleClick);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            // OK closes the form even when no row is selected; PickItem then returns string.Empty.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(266, 230, 75, 23);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(347, 230, 75, 23);

            Controls.AddRange(new Control[] { _lvwItems, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Shows the list of the type given, starting at the current code (or the first code that
        /// starts with it), and returns the code picked, or string.Empty when nothing was picked.
        /// </summary>
        public string PickItem(eItemsTypes type, string currentCode)
        {
            List<SDOListItem> items;
            switch (type)
            {
                case eItemsTypes.Customer:
                    Text = "Select Customer";
                    items = new SDOCustomers(_accountsLocation).GetList();
                    break;
                case eItemsTypes.Supplier:
                    Text = "Select Supplier";
                    items = new SDOSuppliers(_accountsLocation).GetList();
                    break;
                case eItemsTypes.NominalAll:
                    Text = "Select Nominal Account";
                    items = new SDONominalAccounts(_accountsLocation).GetList();
                    break;
                // Any value but the three named kinds, eproducts included, lists products.
                default:
                    Text = "Select Product";
                    items = new SDOProducts(_accountsLocation).GetList();
                    break;
            }
            foreach (SDOListItem item in items)
            {
                _lvwItems.Items.Add(new ListViewItem(new string[] { item.Code, item.Name }));
            }
            // A null code is treated as empty, which every code starts with, so the first item is
            // selected.
            SelectCode(currentCode ?? string.Empty);

            if (ShowDialog() != DialogResult.OK || _lvwItems.SelectedItems.Count == 0)
            {
                return string.Empty;
            }
            // A ListViewItem's Text is its first column, the code.
            return _lvwItems.SelectedItems[0].Text;
        }

        /// <summary>
        /// Selects the code, else the first code starting with it, else the first item.
        /// </summary>
        private void SelectCode(string code)
        {
            ListViewItem found = null;
            foreach (ListViewItem item in _lvwItems.Items)
            {
                // An exact match, ignoring case, ends the search; until then the first prefix
                // match is kept. With ABC, ABCD, AB and the code "ab", ABC is kept first, then AB
                // matches exactly and wins.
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
            // With no match the first item is taken, so any non-empty list opens with a selection.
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

        private void lvwItems_DoubleClick(object sender, EventArgs e)
        {
            // A double-click that leaves nothing selected keeps the form open.
            if (_lvwItems.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
