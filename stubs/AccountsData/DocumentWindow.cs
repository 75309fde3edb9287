// Stand-in for the accounts program's document screen, in its plainest form: a read-only window that lists
// one document of Company.xml (its type, number, account and lines). Show() opens it without blocking.
using System.Globalization;
using System.Windows.Forms;

namespace AccountsData
{
    public class DocumentWindow : Form
    {
        public DocumentWindow(Document document)
        {
            Text = document.Type + " " + document.Number;
            Width = 640;
            ListView lines = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Product", "Nominal", "Description", "Tax code", "Quantity", "Unit price" })
            {
                lines.Columns.Add(column, 100);
            }
            foreach (DocumentLine line in document.Lines)
            {
                lines.Items.Add(new ListViewItem(new[] { line.ProductCode, line.NominalCode, line.Description, "T" + line.TaxCode,
                    line.Quantity.ToString(CultureInfo.CurrentCulture), line.UnitPrice.ToString("0.00", CultureInfo.CurrentCulture) }));
            }
            Controls.Add(lines);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = document.Type + " " + document.Number + ", account " + document.AccountRef });
        }
    }
}
