/*
 * Shows the memo given to the constructor in a read-only scrolling box; Close is also the cancel
 * button, so Escape closes the form too.
 */
using System.Windows.Forms;

namespace Transaction_Email
{
    /// <summary>
    /// Shows an account's memo, read only.
    /// </summary>
    public class frmMapViewMemo : Form
    {
        public frmMapViewMemo(string memo)
        {
            Text = "Memo";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 230);

            TextBox txtMemo = new TextBox();
            txtMemo.Name = "txtMemo";
            txtMemo.Multiline = true;
            txtMemo.ReadOnly = true;
            txtMemo.ScrollBars = ScrollBars.Vertical;
            // A null memo shows an empty box.
            txtMemo.Text = memo;
            txtMemo.SetBounds(6, 6, 348, 185);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(279, 199, 75, 23);

            Controls.AddRange(new Control[] { txtMemo, btnClose });
            CancelButton = btnClose;
        }
    }
}
