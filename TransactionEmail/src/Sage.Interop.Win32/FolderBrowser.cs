using System.ComponentModel;
using System.Windows.Forms;

namespace Sage.Interop.Win32
{
    /// <summary>
    /// A folder picker component: shows the framework's folder dialog and keeps the chosen path.
    /// </summary>
    public class FolderBrowser : Component
    {
        /// <summary>
        /// The folder chosen by the last ShowDialog that returned OK.
        /// </summary>
        public string DirectoryPath { get; private set; } = string.Empty;

        /// <summary>
        /// Shows the folder dialog; OK means a folder was chosen.
        /// </summary>
        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = DirectoryPath;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    DirectoryPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
