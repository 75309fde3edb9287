/*
 * Builds a read-only view of one MsgTransaction in code. Three captioned text boxes sit side by
 * side for the header summary and the buyer and supplier addresses, above a grid bound to the
 * transaction's line items. Nothing is written back.
 */
using System.Windows.Forms;
using Sage.Business.SDO;
using Sage.Data.Tmail.Enums;

namespace Transaction_Email
{
    /// <summary>
    /// Shows the details supplied with a message, read only: its header, its buyer and supplier,
    /// and its lines.
    /// </summary>
    public class frmMapViewItemDetails : Form
    {
        public frmMapViewItemDetails(MsgTransaction transaction)
        {
            Text = "Message Details";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(620, 420);

            // Any type other than Invoice is labelled Order. N2 shows the total with two decimals
            // and group separators, so 1234.5 appears as 1,234.50 under an English culture.
            AddText("txtHeader", "Header", string.Format("{0} {1}\r\nCurrency: {2}\r\nTotal: {3:N2}",
                transaction.TransactionType == eMsgTypeID.Invoice ? "Invoice" : "Order", transaction.Header.Number, transaction.Header.TransactionCurrency,
                transaction.Total.LineValueTotal), 6);
            // Left edges of 6, 210 and 414 leave 4 pixels between the 200-wide boxes.
            AddText("txtBuyer", "Buyer", transaction.Buyer.AddressString, 210);
            AddText("txtSupplier", "Supplier", transaction.Supplier.AddressString, 414);

            DataGridView dgvLines = new DataGridView();
            dgvLines.Name = "dgvLines";
            dgvLines.ReadOnly = true;
            dgvLines.AllowUserToAddRows = false;
            dgvLines.AllowUserToDeleteRows = false;
            dgvLines.RowHeadersVisible = false;
            // Only the six columns added below appear; each property name must match a public
            // property of the line items for its cells to fill.
            dgvLines.AutoGenerateColumns = false;
            AddColumn(dgvLines, "LineNumber", "Line", 40, null);
            AddColumn(dgvLines, "Description", "Description", 228, null);
            AddColumn(dgvLines, "QuantityAmount", "Quantity", 70, "N2");
            AddColumn(dgvLines, "UnitPrice", "Unit Price", 80, "N2");
            AddColumn(dgvLines, "LineTotal", "Total", 80, "N2");
            AddColumn(dgvLines, "VATType", "VAT", 90, null);
            dgvLines.DataSource = transaction.Lines.Items;
            dgvLines.SetBounds(6, 128, 608, 256);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(539, 390, 75, 23);

            Controls.AddRange(new Control[] { dgvLines, btnClose });
            CancelButton = btnClose;
            // Focus starts on Close, so Enter or Space closes the form at once.
            ActiveControl = btnClose;
        }

        /// <summary>
        /// Places a caption and a 200-wide multiline read-only box at the given left edge; the
        /// boxes end at 122, just above the grid at 128.
        /// </summary>
        private void AddText(string name, string caption, string text, int left)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(left, 6, 200, 16);
            TextBox box = new TextBox();
            box.Name = name;
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Text = text;
            box.SetBounds(left, 24, 200, 98);
            Controls.AddRange(new Control[] { label, box });
        }

        private static void AddColumn(DataGridView grid, string property, string header, int width, string format)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            column.Width = width;
            // A null format shows the value unformatted.
            column.DefaultCellStyle.Format = format;
            grid.Columns.Add(column);
        }
    }
}
