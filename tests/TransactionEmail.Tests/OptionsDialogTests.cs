using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MailStore;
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
    public class OptionsDialogTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "optionstests-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigurationSettings _config;

        public OptionsDialogTests()
        {
            string source = Path.GetDirectoryName(SourcePath());
            Copy(Path.Combine(source, "../../stubs/AccountsData/Demo"), Path.Combine(_root, "Company"));
            Copy(Path.Combine(source, "../../stubs/MailStore/Sample"), Path.Combine(_root, "Mail"));
            Environment.SetEnvironmentVariable(MailSession.RootVariable, Path.Combine(_root, "Mail"));
            _config = new ConfigurationSettings(Path.Combine(_root, "Company"));
            CheckConfig.SetDefaults(_config.INIFilePath);
            _config.MAPIProfile = "Demo";
            _config.MAPIPassword = "demo";
            _config.MailFolder = _config.MailFolderID = "Inbox";
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(MailSession.RootVariable, null);
            Directory.Delete(_root, true);
        }

        private ConfigurationSettings Stored
        {
            get { return new ConfigurationSettings(_config.AccountsLocation); }
        }

        [Fact]
        public void OptionsShowStoredSettingsAndOkStoresChanges()
        {
            _config.PollForMessages = false;
            _config.SendRejectStatusMsg = ConfigurationSettings.StatusMsgAction.CreateOnly;
            _config.UsePriceTolerance = true;
            _config.PriceTolerance = 2.5f;
            _config.HTMLFormat = ConfigurationSettings.HTMLView.BothLink;
            using (frmOptions options = Open(new frmOptions(_config)))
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
                Press(options, "btnOK");
                Assert.Equal(DialogResult.OK, options.DialogResult);
            }
            Assert.True(Stored.HasConfiguration && Stored.PollForMessages);
            Assert.Equal(20, Stored.InboxPollDelay);
            Assert.Equal(ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend, Stored.SendAcceptStatusMsg);
            Assert.Equal(ConfigurationSettings.HTMLView.NoLink, Stored.HTMLFormat);
        }

        [Fact]
        public void OptionsCancelRestoresTheStoredSettings()
        {
            using (frmOptions options = Open(new frmOptions(_config)))
            {
                Find<RadioButton>(options, "rbPollOff").Checked = true;
                Find<RadioButton>(options, "rbFolderOutGoing").Checked = true;
                Find<RadioButton>(options, "rbDeletedCreate").Checked = true;
                Press(options, "btnCancel");
            }
            Assert.True(Stored.PollForMessages);
            Assert.Equal(ConfigurationSettings.TransmissionMethod.Email, Stored.TransmissionOutgoing);
            Assert.Equal(ConfigurationSettings.StatusMsgAction.CreateAndSend, Stored.SendDeleteStatusMsg);
        }

        [Fact]
        public void OptionsTaxPageListsTheCompanyTaxCodesAndStoresTheMapping()
        {
            using (frmOptions options = Open(new frmOptions(_config)))
            {
                DataGridView grid = Find<DataGridView>(options, "dgvTaxMappings");
                for (int wait = 0; wait < 100 && !grid.Visible; wait++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.Equal(100, grid.Rows.Count);
                Assert.Equal("Standard rate", grid.Rows[1].Cells["Description"].Value);
                Assert.Equal(true, grid.Rows[8].Cells["IsECPurch"].Value);
                grid.Rows[1].Cells["RateType"].Value = Sage.Business.SDO.TaxCodeMap.eMappingType.Zero;
                Press(options, "btnOK");
            }
            Assert.Equal("ZZZ", Stored.VATMapping.Substring(0, 3));
            Assert.Equal('S', Stored.VATMapping[5]);
            Assert.Equal(100, Stored.VATMapping.Length);
        }

        [Fact]
        public void MailSetupListsProfilesBrowsesToFoldersAndStoresThem()
        {
            using (frmOutlookSetup wizard = Open(new frmOutlookSetup(_config)))
            {
                Press(wizard, "btnNext");
                ListBox profiles = Find<ListBox>(wizard, "lstProfiles");
                Assert.Equal(new[] { "Demo", "Partner" }, profiles.Items.Cast<string>());
                profiles.SelectedItem = "Partner";
                Press(wizard, "btnNext");
                TextBox password = Find<TextBox>(wizard, "txtPassword");
                password.Focus();
                password.Text = "partner";
                Press(wizard, "btnNext");
                Answer(dialog => Choose(dialog, "Sent Items"));
                Press(wizard, "btnSelectMAPIFolder");
                Assert.Equal("Sent Items", Find<TextBox>(wizard, "txtMAPIFolder").Text);
                Press(wizard, "btnNext");
                Find<RadioButton>(wizard, "rbMessageMove").Checked = true;
                Answer(dialog => Choose(dialog, "Deleted Items"));
                Press(wizard, "btnSelectMAPIFolderForMove");
                Press(wizard, "btnNext");
                Press(wizard, "btnFinish");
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
            string[] folders = { "In", "Done", "Out" };
            foreach (string folder in folders)
            {
                Directory.CreateDirectory(Path.Combine(_root, folder));
            }
            using (frmFolderSetup wizard = Open(new frmFolderSetup(_config)))
            {
                Press(wizard, "btnNext");
                Browse(wizard, "btnSelectFolder", Path.Combine(_root, "In"));
                Press(wizard, "btnNext");
                Find<RadioButton>(wizard, "rbMessageMove").Checked = true;
                Browse(wizard, "btnSelectFolderForMove", Path.Combine(_root, "Done"));
                Press(wizard, "btnNext");
                Browse(wizard, "btnSelectFolderForExport", Path.Combine(_root, "Out"));
                Press(wizard, "btnNext");
                Press(wizard, "btnFinish");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            Assert.Equal(Path.Combine(_root, "In"), Stored.ImportFolder);
            Assert.Equal(Path.Combine(_root, "Done"), Stored.ImportMoveToFolder);
            Assert.Equal(Path.Combine(_root, "Out"), Stored.ExportFolder);
            Assert.Equal(ConfigurationSettings.OnRetrievalAction.MoveToFolder, Stored.ActionOnRetrieval);
        }

        [Fact]
        public void InvalidSettingsKeepEachDialogOpenWithAWarning()
        {
            _config.MailFolderID = string.Empty;
            _config.ExportFolder = Path.Combine(_root, "Missing");
            Form[] dialogs = { new frmOptions(_config), new frmOutlookSetup(_config), new frmFolderSetup(_config) };
            foreach (Form dialog in dialogs)
            {
                string shown = null;
                bool stayedOpen = false;
                using (dialog)
                {
                    ShowDialog(dialog, () =>
                    {
                        for (int page = 0; page < 5 && dialog.Controls.Find("btnNext", true).Length > 0; page++)
                        {
                            Press(dialog, "btnNext");
                        }
                        Answer(box => { shown = box.Text; box.Close(); });
                        Press(dialog, dialog is frmOptions ? "btnOK" : "btnFinish");
                    }, () =>
                    {
                        stayedOpen = true;
                        Press(dialog, "btnCancel");
                    });
                }
                Assert.Equal("Error", shown);
                Assert.True(stayedOpen, dialog.Name + " closed on invalid settings");
            }
            Assert.False(Stored.HasConfiguration);
        }

        private static T Open<T>(T dialog) where T : Form
        {
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        /// <summary>
        /// Shows the dialog modally and runs each step from its message loop in turn, while no
        /// other modal dialog is open.
        /// </summary>
        private static void ShowDialog(Form dialog, params Action[] steps)
        {
            Queue<Action> queue = new Queue<Action>(steps);
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    if (queue.Count > 0 && Application.OpenForms.Cast<Form>().Last() == dialog)
                    {
                        timer.Stop();
                        queue.Dequeue()();
                        timer.Start();
                    }
                };
                timer.Start();
                dialog.ShowDialog();
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Presses a button as a user would: focus moves to it first, so the box left behind writes
        /// its value through its binding.
        /// </summary>
        private static void Press(Form dialog, string name)
        {
            Button button = Find<Button>(dialog, name);
            button.Focus();
            Application.DoEvents();
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Hands the next modal dialog that opens to answer, from inside its message loop.
        /// </summary>
        private static void Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Dispose();
                    answer(modal);
                }
            };
            timer.Start();
        }

        private static void Choose(Form dialog, string folder)
        {
            dialog.Controls.OfType<ListBox>().Single().SelectedItem = folder;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        /// <summary>
        /// Opens the wizard's folder browser at folder, and the user presses OK.
        /// </summary>
        private static void Browse(Form wizard, string button, string folder)
        {
            object browser = wizard.GetType().GetField("folderBrowser1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wizard);
            browser.GetType().GetProperty("DirectoryPath").SetValue(browser, folder);
            Answer(dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
            Press(wizard, button);
        }

        private static string SourcePath([CallerFilePath] string path = "")
        {
            return path;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }
    }
}
