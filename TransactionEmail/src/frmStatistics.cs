/*
 * Counts the messages of each folder when the form is built. LoadCounts queries the message
 * database once per location from Inbox to Sent. For each it adds a total line and then one line
 * per type and status pair found, ordered by their numeric values. A single MessageRecord is
 * reused only to turn each pair into descriptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Transaction_Email
{
    /// <summary>
    /// Tools › Statistics: how many messages each folder holds, in all and by type and status,
    /// read from the message database.
    /// </summary>
    public class frmStatistics : Form
    {
        /// <summary>
        /// Indexed directly by the location value in LoadCounts, so the entries must follow the
        /// numeric values of eLocation; the empty first entry fills index 0.
        /// </summary>
        private static readonly string[] _folderNames = { string.Empty, "Incoming Items", "Processed Items", "Outgoing Items", "Sent Items" };

        private readonly ListView _lvwCounts = new ListView();

        public frmStatistics(ConfigurationSettings config)
        {
            Text = "Statistics";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(520, 320);

            _lvwCounts.View = View.Details;
            _lvwCounts.FullRowSelect = true;
            _lvwCounts.SetBounds(10, 10, 500, 265);
            // Anchored on all sides so the list grows with the form, while Close keeps to the
            // bottom-right corner.
            _lvwCounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lvwCounts.Columns.Add("Folder", 120);
            _lvwCounts.Columns.Add("Type", 110);
            _lvwCounts.Columns.Add("Status", 180);
            _lvwCounts.Columns.Add("Messages", 70, HorizontalAlignment.Right);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.OK;
            btnClose.SetBounds(435, 285, 75, 23);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { _lvwCounts, btnClose });
            AcceptButton = btnClose;
            CancelButton = btnClose;

            // Counts are read once, here, and are not refreshed while the form stays open.
            LoadCounts(config);
        }

        /// <summary>
        /// One line per folder with its total, followed by a line for each type and status found
        /// in it.
        /// </summary>
        private void LoadCounts(ConfigurationSettings config)
        {
            MessageTableAdapterExtender messages = new MessageTableAdapterExtender(TmailConstants.ConnectionStringNoDb + config.DatabasePath);
            // A record only lends its descriptions of a type and a status.
            MessageRecord describer = new MessageRecord(config);
            for (int location = (int)eLocation.Inbox; location <= (int)eLocation.Sent; location++)
            {
                Tmail.MessageDataTable rows = messages.GetDataByLocation(location);
                _lvwCounts.Items.Add(new ListViewItem(new[] { _folderNames[location], string.Empty, string.Empty, rows.Rows.Count.ToString() }));
                // Gives one line per type and status pair present; a folder with no messages gets
                // only its total line, showing 0.
                var groups = rows.Rows.Cast<Tmail.MessageRow>()
                    .GroupBy(r => new { r.MessageType, r.Status })
                    .OrderBy(g => g.Key.MessageType).ThenBy(g => g.Key.Status);
                foreach (var g in groups)
                {
                    // The keys are stored as numbers and are cast back to the enums so the record
                    // can describe them.
                    describer.MessageType = (eMsgTypeID)g.Key.MessageType;
                    describer.Status = (eStatus)g.Key.Status;
                    _lvwCounts.Items.Add(new ListViewItem(new[] { string.Empty, describer.MessageTypeDescription, describer.StatusDescription, g.Count().ToString() }));
                }
            }
        }
    }
}
