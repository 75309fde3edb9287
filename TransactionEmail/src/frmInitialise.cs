/*
 * Opens both data sources once at start-up, from the Shown handler rather than the constructor so
 * the dialog and its label are on screen first; setting DialogResult closes the modal form, and OK
 * or Cancel tells the caller whether start-up may go on.
 */
using System;
using System.Windows.Forms;
using Sage.Business.SDO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Transaction_Email
{
    /// <summary>
    /// Shown while the program starts: it opens the company's accounts connection and the message
    /// database, then closes itself with OK, or with Cancel when either cannot be opened.
    /// </summary>
    public class frmInitialise : Form
    {
        private readonly ConfigurationSettings _config;

        public frmInitialise(ConfigurationSettings config)
        {
            _config = config;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(340, 60);
            Label lblInitialising = new Label();
            lblInitialising.Text = "Opening the accounts data and the message database...";
            lblInitialising.SetBounds(12, 22, 320, 20);
            Controls.Add(lblInitialising);
            Shown += new EventHandler(frmInitialise_Shown);
        }

        private void frmInitialise_Shown(object sender, EventArgs e)
        {
            // Paints the label now, since the opening below holds the UI thread until it returns.
            Refresh();
            try
            {
                SDOConnectionFactory.GetInstance(_config.AccountsLocation);
                // Reading the inbox rows shows that the message database opens and answers a
                // query; the rows themselves are not kept.
                new MessageTableAdapterExtender(TmailConstants.ConnectionStringNoDb + _config.DatabasePath).GetDataByLocation((int)eLocation.Inbox);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // If either open fails the result is Cancel, and the reason goes only to the log.
                Errors.WriteLog("Initialisation failed: " + ex.Message, Errors.eTraceLevel.IError);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
