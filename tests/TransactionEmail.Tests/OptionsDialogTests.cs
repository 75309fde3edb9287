/*
 * Drives the options dialog and its two setup wizards through their controls, as a user would, and
 * then checks what OK, Finish or Cancel left in storage. Each test first adjusts _config, opens a
 * form on it, sets controls and presses buttons. Modal windows that a form opens, such as folder
 * pickers and message boxes, are handled by Drive with a callback that acts on them. Results are
 * read through Stored rather than _config. The MailStore collection keeps these tests from running
 * in parallel with others in that collection, because they share one mail store.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Transaction_Email;
using Xunit;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// The options dialog and its mail and folder setup wizards, used through their own controls on
    /// a copy of the sample company and mail store.
    /// </summary>
    [Collection("MailStore")]
    public class OptionsDialogTests : FormTestSupport
    {
        /// <summary>
        /// Builds a fresh ConfigurationSettings from the accounts location on every access,
        /// separate from the _config object the forms edit. Cancel can then be told apart from OK.
        /// </summary>
        private ConfigurationSettings Stored
        {
            get { return new ConfigurationSettings(_config.AccountsLocation); }
        }

        /// <summary>
        /// Waits until the tax codes, which load in the background, are in the grid: only then does OK store the
        /// tax mapping that the settings need to be valid.
        /// </summary>
        private static DataGridView WaitForTaxCodes(frmOptions options)
        {
            System.ComponentModel.BackgroundWorker worker = Field<System.ComponentModel.BackgroundWorker>(options, "bgwLoadTaxCodes");
            // Polls at most 100 times at 50 ms, about five seconds, pumping messages so the
            // worker's completion work can reach the UI thread. If the worker is still busy after
            // that, the loop just stops; nothing fails here.
            for (int wait = 0; wait < 100 && worker.IsBusy; wait++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            // One more pump after the worker ends lets anything it queued for the UI thread run
            // before the grid is read.
            Application.DoEvents();
            return Find<DataGridView>(options, "dgvTaxMappings");
        }

        [Fact]
        public void OptionsShowStoredSettingsAndOkStoresChanges()
        {
            // These values are set before the form opens so that its initial state can be checked
            // against them; for example, PriceTolerance 2.5f must show as 2.5 in
            // nudPriceTolerance.
            _config.PollForMessages = false;
            _config.SendRejectStatusMsg = ConfigurationSettings.StatusMsgAction.CreateOnly;
            _config.UsePriceTolerance = true;
            _config.PriceTolerance = 2.5f;
            _config.HTMLFormat = ConfigurationSettings.HTMLView.BothLink;
            using (frmOptions options = Show(new frmOptions(_config)))
            {
                Assert.True(Find<CheckBox>(options, "chkEmailIncoming").Checked && Find<RadioButton>(options, "rbEmailOutGoing").Checked);
                Assert.Contains("Collect mail from Inbox.", Find<TextBox>(options, "txtTransmissionSummary").Text);
                Assert.True(Find<RadioButton>(options, "rbPollOff").Checked);
                Assert.True(Find<RadioButton>(options, "rbRejectedCreate").Checked && Find<RadioButton>(options, "rbAcceptedCreateSend").Checked);
                Assert.True(Find<RadioButton>(options, "rbPriceWarnOn").Checked);
                Assert.Equal(2.5m, Find<NumericUpDown>(options, "nudPriceTolerance").Value);
                Assert.True(Find<RadioButton>(options, "rbProductCodeShowBoth").Checked);

                Find<ListBox>(options, "lstPageSelector").SelectedIndex = 2;
                Find<RadioButton>(options, "rbPollOn").Checked = true;
                NumericUpDown poll = Find<NumericUpDown>(options, "nudPollInterval");
                poll.Focus();
                poll.Value = 20;
                Find<RadioButton>(options, "rbAcceptedNotCreate").Checked = true;
                Find<RadioButton>(options, "rbProductCodeShowNone").Checked = true;
                WaitForTaxCodes(options);
                Click(options, "btnOK");
                Assert.Equal(DialogResult.OK, options.DialogResult);
            }
            // The changes made on the form are expected back as stored values. rbAcceptedNotCreate
            // becomes NeitherCreateNorSend and rbProductCodeShowNone becomes NoLink.
            Assert.True(Stored.HasConfiguration && Stored.PollForMessages);
            Assert.Equal(20, Stored.InboxPollDelay);
            Assert.Equal(ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend, Stored.SendAcceptStatusMsg);
            Assert.Equal(ConfigurationSettings.HTMLView.NoLink, Stored.HTMLFormat);
        }

        [Fact]
        public void OptionsCancelRestoresTheStoredSettings()
        {
            // The assertions below require that the stored sample settings have polling on, Email
            // outgoing and CreateAndSend for deletes. Each control set here moves away from one of
            // those values, so only Cancel can keep them.
            using (frmOptions options = Show(new frmOptions(_config)))
            {
                Find<RadioButton>(options, "rbPollOff").Checked = true;
                Find<RadioButton>(options, "rbFolderOutGoing").Checked = true;
                Find<RadioButton>(options, "rbDeletedCreate").Checked = true;
                Click(options, "btnCancel");
            }
            Assert.True(Stored.PollForMessages);
            Assert.Equal(ConfigurationSettings.TransmissionMethod.Email, Stored.TransmissionOutgoing);
            Assert.Equal(ConfigurationSettings.StatusMsgAction.CreateAndSend, Stored.SendDeleteStatusMsg);
        }

        [Fact]
        public void OptionsTaxPageListsTheCompanyTaxCodesAndStoresTheMapping()
        {
            using (frmOptions options = Show(new frmOptions(_config)))
            {
                DataGridView grid = WaitForTaxCodes(options);
                // The sample company gives 100 tax code rows: row 1 is the standard rate and row 8
                // is flagged as an EC purchase.
                Assert.Equal(100, grid.Rows.Count);
                Assert.Equal("Standard rate", grid.Rows[1].Cells["Description"].Value);
                Assert.Equal(true, grid.Rows[8].Cells["IsECPurch"].Value);
                grid.Rows[1].Cells["RateType"].Value = Sage.Business.SDO.TaxCodeMap.eMappingType.Zero;
                Click(options, "btnOK");
            }
            // The stored mapping has one character per grid row, 100 in all. The first three
            // characters and the sixth are checked after row 1 was changed to Zero.
            Assert.Equal("ZZZ", Stored.VATMapping.Substring(0, 3));
            Assert.Equal('S', Stored.VATMapping[5]);
            Assert.Equal(100, Stored.VATMapping.Length);
        }

        [Fact]
        public void MailSetupListsProfilesBrowsesToFoldersAndStoresThem()
        {
            using (frmOutlookSetup wizard = Show(new frmOutlookSetup(_config)))
            {
                Click(wizard, "btnNext");
                ListBox profiles = Find<ListBox>(wizard, "lstProfiles");
                // The mail store offers exactly these two profiles, in this order. The password
                // entered next is the one the Partner profile is set up with.
                Assert.Equal(new[] { "Demo", "Partner" }, profiles.Items.Cast<string>());
                profiles.SelectedItem = "Partner";
                Click(wizard, "btnNext");
                TextBox password = Find<TextBox>(wizard, "txtPassword");
                password.Focus();
                password.Text = "partner";
                Click(wizard, "btnNext");
                // Clicking the browse button opens a modal folder list, and Choose picks the
                // folder there and presses OK; the chosen name then appears in txtMAPIFolder.
                Drive(() => Click(wizard, "btnSelectMAPIFolder"), dialog => Choose(dialog, "Sent Items"));
                Assert.Equal("Sent Items", Find<TextBox>(wizard, "txtMAPIFolder").Text);
                Click(wizard, "btnNext");
                // Move has to be chosen before the move folder is browsed to, and it is what makes
                // ActionOnRetrieval come back as MoveToFolder.
                Find<RadioButton>(wizard, "rbMessageMove").Checked = true;
                Drive(() => Click(wizard, "btnSelectMAPIFolderForMove"), dialog => Choose(dialog, "Deleted Items"));
                Click(wizard, "btnNext");
                Click(wizard, "btnFinish");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            Assert.Equal("Partner", Stored.MAPIProfile);
            Assert.Equal("Sent Items", Stored.MailFolderID);
            Assert.Equal("Deleted Items", Stored.MoveToFolder);
            Assert.Equal(ConfigurationSettings.OnRetrievalAction.MoveToFolder, Stored.ActionOnRetrieval);
        }

        [Fact]
        public void FolderSetupBrowsesToImportMoveAndExportFoldersAndStoresThem()
        {
            // The folders are created first so the stored paths name real directories; the
            // invalid-settings test treats a missing export folder as invalid.
            string[] folders = { "In", "Done", "Out" };
            foreach (string folder in folders)
            {
                Directory.CreateDirectory(Path.Combine(_temp, folder));
            }
            // Keep, chosen in the mail setup, is no choice here: Cancel puts it back after a switch to Move.
            _config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.KeepOriginal;
            using (frmFolderSetup wizard = Show(new frmFolderSetup(_config)))
            {
                Click(wizard, "btnNext");
                Click(wizard, "btnNext");
                Find<RadioButton>(wizard, "rbMessageMove").Checked = true;
                Click(wizard, "btnCancel");
            }
            // Cancel after switching to Move keeps the stored KeepOriginal.
            Assert.Equal(ConfigurationSettings.OnRetrievalAction.KeepOriginal, Stored.ActionOnRetrieval);
            // A second run of the wizard chooses every folder through the folder browser and
            // accepts with Finish.
            using (frmFolderSetup wizard = Show(new frmFolderSetup(_config)))
            {
                Click(wizard, "btnNext");
                Browse(wizard, "btnSelectFolder", Path.Combine(_temp, "In"));
                Click(wizard, "btnNext");
                Find<RadioButton>(wizard, "rbMessageMove").Checked = true;
                Browse(wizard, "btnSelectFolderForMove", Path.Combine(_temp, "Done"));
                Click(wizard, "btnNext");
                Browse(wizard, "btnSelectFolderForExport", Path.Combine(_temp, "Out"));
                Click(wizard, "btnNext");
                Click(wizard, "btnFinish");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            Assert.Equal(Path.Combine(_temp, "In"), Stored.ImportFolder);
            Assert.Equal(Path.Combine(_temp, "Done"), Stored.ImportMoveToFolder);
            Assert.Equal(Path.Combine(_temp, "Out"), Stored.ExportFolder);
            Assert.Equal(ConfigurationSettings.OnRetrievalAction.MoveToFolder, Stored.ActionOnRetrieval);
        }

        [Fact]
        public void InvalidSettingsKeepEachDialogOpenWithAWarning()
        {
            // An empty mail folder and a missing export folder are meant to make all three dialogs
            // refuse their settings.
            _config.MailFolderID = string.Empty;
            _config.ExportFolder = Path.Combine(_temp, "Missing");
            Form[] dialogs = { new frmOptions(_config), new frmOutlookSetup(_config), new frmFolderSetup(_config) };
            foreach (Form dialog in dialogs)
            {
                string shown = null;
                bool open = true, stayedOpen = false;
                // The FormClosing handler sets open to false, so stayedOpen can record whether the
                // rejected OK or Finish started closing the dialog.
                dialog.FormClosing += (sender, e) => open = false;
                using (dialog)
                {
                    Drive(() => dialog.ShowDialog(), modal =>
                    {
                        // Presses Next up to five times while a Next button exists, so a wizard
                        // reaches its last page with the values it started from; frmOptions has no
                        // Next and skips this.
                        for (int page = 0; page < 5 && modal.Controls.Find("btnNext", true).Length > 0; page++)
                        {
                            Click(modal, "btnNext");
                        }
                        // The message box from OK or Finish is captured by its title and closed,
                        // and the test expects the title "Error".
                        Drive(() => Click(modal, modal is frmOptions ? "btnOK" : "btnFinish"), box => { shown = box.Text; box.Close(); });
                        stayedOpen = open;
                        // Cancel then closes the still-open dialog so ShowDialog can return.
                        Click(modal, "btnCancel");
                    });
                }
                Assert.Equal("Error", shown);
                Assert.True(stayedOpen, dialog.Name + " closed on invalid settings");
            }
            // None of the three dialogs accepted its settings, so the store must still report no
            // configuration.
            Assert.False(Stored.HasConfiguration);
        }

        private static void Choose(Form dialog, string folder)
        {
            // Single throws unless the folder dialog holds exactly one ListBox. Setting
            // SelectedItem to a name that is not in the list selects nothing.
            dialog.Controls.OfType<ListBox>().Single().SelectedItem = folder;
            Click(dialog, "OK");
        }

        /// <summary>
        /// Opens the wizard's folder browser at folder, and the user presses OK.
        /// </summary>
        private static void Browse(Form wizard, string button, string folder)
        {
            // DirectoryPath is set by reflection on the field's runtime type, so the browser opens
            // at the given folder and its OK accepts that folder.
            object browser = Field<object>(wizard, "folderBrowser1");
            browser.GetType().GetProperty("DirectoryPath").SetValue(browser, folder);
            Drive(() => Click(wizard, button), dialog => Click(dialog, "OK"));
        }
    }
}
