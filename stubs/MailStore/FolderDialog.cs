// Stand-in for the user's mail client: its folder picker, a plain dialog listing a profile's folders.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MailStore
{
    /// <summary>
    /// Lists folder EntryIDs and returns the chosen one.
    /// </summary>
    public class FolderDialog : Form
    {
        private readonly ListBox _folders = new ListBox();

        private FolderDialog(string profile, IEnumerable<string> folders)
        {
            Text = "Select Folder - " + profile;
            ClientSize = new Size(300, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;

            _folders.SetBounds(10, 10, 280, 265);
            foreach (string folder in folders)
            {
                _folders.Items.Add(folder);
            }
            _folders.DoubleClick += (s, e) => { if (_folders.SelectedItem != null) DialogResult = DialogResult.OK; };

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 285, 75, 25);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 285, 75, 25);
            Controls.AddRange(new Control[] { _folders, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the dialog; returns the chosen EntryID, or string.Empty on cancel or no choice.
        /// </summary>
        public static string Choose(string profile, IEnumerable<string> folders)
        {
            using (FolderDialog dialog = new FolderDialog(profile, folders))
            {
                if (dialog.ShowDialog() == DialogResult.OK && dialog._folders.SelectedItem != null)
                {
                    return (string)dialog._folders.SelectedItem;
                }
                return string.Empty;
            }
        }
    }
}
