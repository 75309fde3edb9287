/*
 * Runs a five-page wizard that edits the import folder, the move-to folder, the action on
 * retrieval and the export folder of a ConfigurationSettings object that the caller passes in. The
 * pages are panels named pnlPage1 to pnlPage5, stacked inside pnlAllPages. Back and Next change an
 * index, and only the panel whose name holds that index is made visible. Text-box bindings and the
 * radio buttons write edits straight into the configuration, so Load first copies the current
 * values, and Cancel writes those copies back. Finish checks only the folder settings and closes
 * with OK once they pass.
 */
using Sage.Business.Tmail;

using Sage.Data.Tmail;
using Sage.Interop.Win32;

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transaction_Email.Properties;

namespace Transaction_Email
{
    /// <summary>
    /// Folder setup wizard for Transaction Email application.
    /// </summary>
    public class frmFolderSetup : Form
    {
        #region Variables

        /// <summary>
        /// Holds one entry per page panel. Only its Count is read, as the last valid page number,
        /// because the page shown is found by name instead.
        /// </summary>
        private SortedList _pages;
        /// <summary>
        /// One-based number of the visible page, matching the digit in the pnlPageN names. It is
        /// set to 1 once the pages are loaded.
        /// </summary>
        private int _currentPage;

        /// <summary>
        /// The caller's settings object, edited in place. The caller therefore sees changes as they
        /// are made, unless Cancel restores the stored copies.
        /// </summary>
        private ConfigurationSettings _config;
        /// <summary>
        /// Selected folder 
        /// </summary>
        private string _selectedFolder = string.Empty;

        /// <summary>
        /// Import folder for rollback option
        /// </summary>
        private string _importFolder;
        /// <summary>
        /// Move to folder for rollback option
        /// </summary>
        private string _importMoveFolder;
        /// <summary>
        /// Export folder for rollback option
        /// </summary>
        private string _exportFolder;
        /// <summary>
        /// Retrieval option for rollback option
        /// </summary>
        private ConfigurationSettings.OnImportAction _actionOnRetreival;

        private IContainer components;
        private Button btnBack;
        private Button btnNext;
        private Button btnFinish;
        private Button btnCancel;
        private Panel pnlAllPages;
        private Panel pnlPage1;
        private Label lblWelcomeMessage2;
        private Label lblWelcomeMessage;
        private Panel pnlPage3;
        private GroupBox groupBox1;
        private Button btnSelectFolderForMove;
        private TextBox txtFolderForMove;
        private RadioButton rbMessageMove;
        private RadioButton rbMessageDelete;
        private Label lblActionMessage;
        private Panel pnlPage2;
        private Button btnSelectFolder;
        private TextBox txtFolder;
        private Label lblCollectFrom;
        private Label lblFolderHeading;
        private Label lblFolderMessage;
        private Panel pnlPage4;
        private Button btnSelectFolderForExport;
        private TextBox txtExportToFolder;
        private Label lblSendMessagesTo;
        private Label lblExportHeading;
        private Label lblExportMessage;
        private Panel pnlPage5;
        private Label lblFinishMessage;
        /// <summary>
        /// Folder picker whose result and DirectoryPath are read only by ShowFolderBrowse.
        /// </summary>
        private FolderBrowser folderBrowser1;

        #endregion Variables

        /// <summary>
        /// Only keeps the settings object and builds the controls. Pages and bindings are set up in
        /// the Load handler, so nothing is bound until the form is shown.
        /// </summary>
        public frmFolderSetup(ConfigurationSettings Config)
        {
            _config = Config;

            InitializeComponent();
        }

        #region Wizard Controls
        /// <summary>
        /// Loads all the available pages in a sorted list object
        /// </summary>
        private void LoadWizardPages()
        {
            _pages = new SortedList();
            try
            {
                // Only direct children of pnlAllPages whose exact type is Panel count as pages.
                // Controls inside a page, such as groupBox1, are not visited.
                foreach (Control ctl in pnlAllPages.Controls)
                {
                    if (ctl.GetType() == typeof(Panel))
                    {
                        ctl.Visible = false;
                        // Each key must be unique, or Add throws and the remaining panels are
                        // skipped. Only the count is used for navigation. For example, TabIndex 2
                        // and "pnlPage3" give "2pnlPage3".
                        _pages.Add(ctl.TabIndex.ToString() + ctl.Name, ctl.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, and the wizard still opens with whatever pages were added
                // before it.
                Errors.WriteLog("Error in LoadWizardPages: " + ex.Message, Errors.eTraceLevel.Information);
            }

            // Navigation always starts on the welcome page, whatever page was last visible in the
            // designer.
            _currentPage = 1;
            GoToPage(_currentPage);
        }

        /// <summary>
        /// Goes to the specified pane same as one must pass. Also changes the Back and Next buttons state to match the wizard state
        /// </summary>
        /// <param name="PageIndex">Index to display</param>
        private void GoToPage(int PageIndex)
        {
            // A number above the page count is ignored. The visible page and the button states
            // then stay as they were.
            if ((PageIndex <= _pages.Count) && (PageIndex >= 0))
            {
                _currentPage = PageIndex;
                foreach (Control ctl in pnlAllPages.Controls)
                {
                    if (ctl.GetType() == typeof(Panel))
                    {
                        ctl.Visible = false;
                    }
                }

                // Locate the page to disply via the name pnlPage
                Control[] pages = pnlAllPages.Controls.Find("pnlPage" + _currentPage.ToString(), false);
                // The search is not recursive. If no direct child has the name, for example
                // "pnlPage6", every page stays hidden.
                if (pages.Length > 0)
                    pages[0].Visible = true;

                // With five pages: on page 1, Back is off and Next is on. On page 5, Next is off
                // and Finish is on. Every page in between has Back and Next on and Finish off.
                btnBack.Enabled = (_currentPage == 1) ? false : true;
                btnNext.Enabled = (_currentPage == _pages.Count) ? false : true;
                // Next and Finish trade places only on the last page, so validation can only start
                // from the final summary page.
                btnFinish.Enabled = (_currentPage == _pages.Count) ? true : false;
            }
        }

        /// <summary>
        /// Goes to next pane
        /// </summary>
        private void GoToNextPage()
        {
            // Next is disabled on the last page, so in normal use this is entered with a page
            // number below the count.
            if (_currentPage <= _pages.Count)
            {
                _currentPage++;
                GoToPage(_currentPage);
            }
        }

        /// <summary>
        /// Goes to previous pane
        /// </summary>
        private void GoToPreviousPage()
        {
            // Page 1 is the lower limit, so Back cannot move before the welcome page.
            if (_currentPage > 1)
            {
                _currentPage--;
                GoToPage(_currentPage);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            GoToPreviousPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoToNextPage();
        }

        /// <summary>
        /// Validation reads what has already been written into _config by the bindings and by
        /// SetRetrievalView. Nothing on the pages is copied across here.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            CheckConfig.ValidationReturn result = CheckConfig.ValidateConfig(_config, Sage.Data.Tmail.Enums.ValidationType.Folder);
            // Only folder settings are checked here.
            if (!result.IsFolderValid)
            {
                // Message and caption text come from the project's resource strings.
                MessageBox.Show(Resources.InvalidFolderConfig, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Finish sets DialogResult.OK only once the folders are valid, so the wizard stays
                // open after an invalid-folder warning.
                DialogResult = DialogResult.None;
            }
            else
            {
                // Assigning a result other than None to a modal form closes it and returns OK to
                // the caller.
                DialogResult = DialogResult.OK;
            }
        }
        #endregion Wizard Controls

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel, so a modal caller receives Cancel after the
        /// settings are restored.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // restore the original values
            RecoverConfiguration();

            // Escape also routes here through CancelButton, and the control box is hidden. Every
            // way out other than Finish therefore restores the stored settings first.
            Close();
        }

        #region Folder Select

        /// <summary>
        /// Show Browse folder dialog
        /// </summary>
        private void ShowFolderBrowse()
        {
            // Clearing the field on cancel stops a folder chosen earlier, for a different box,
            // from being applied again.
            if (folderBrowser1.ShowDialog() == DialogResult.OK)
                _selectedFolder = folderBrowser1.DirectoryPath;
            else
                _selectedFolder = string.Empty;
        }
        #endregion Folder Select


        /// <summary>
        /// Load all settings
        /// </summary>
        private void frmFolderSetup_Load(object sender, EventArgs e)
        {
            // Pages are hidden and page 1 is shown before the data is bound.
            LoadWizardPages();

            // store the current setting to recover from cancel command, before BindData writes an action
            // this wizard does not offer back as Delete
            StoreCurrentSettings();
            BindData();
        }


        /// <summary>
        /// Create the data bindings.
        /// </summary>
        private void BindData()
        {
            //Import
            this.txtFolder.DataBindings.Clear();
            // Read-only text boxes are bound to the configuration, so folders change only through
            // the Change buttons.
            this.txtFolder.DataBindings.Add("Text", _config, "ImportFolder");

            // The move-to path stays visible while Delete is selected. Only its Change button is
            // disabled.
            this.txtFolderForMove.DataBindings.Clear();
            this.txtFolderForMove.DataBindings.Add("Text", _config, "ImportMoveToFolder");

            // Export
            this.txtExportToFolder.DataBindings.Clear();
            // Bound like the import folder, so a new export path reaches the configuration only
            // when the text box is validated.
            this.txtExportToFolder.DataBindings.Add("Text", _config, "ExportFolder");


           // The radio buttons are set from the stored action. Their CheckedChanged handlers then
           // write the action straight back.
           switch (_config.ActionOnRetrieval)
            {
                case ConfigurationSettings.OnRetrievalAction.MoveMessage:
                    // Setting Checked raises CheckedChanged, which calls SetRetrievalView. The
                    // explicit call below covers the case where the button was already checked and
                    // no event fires.
                    rbMessageMove.Checked = true;
                    break;

                case ConfigurationSettings.OnRetrievalAction.DeleteMessage:
                    rbMessageDelete.Checked = true;
                    break;

                // Any other stored action is shown as Delete. SetRetrievalView then writes Delete
                // back to the configuration.
                default:
                    rbMessageDelete.Checked = true;
                    break;
            }
            SetRetrievalView();
        }

        /// <summary>
        /// Store current settings to rollback on cancel
        /// </summary>
        private void StoreCurrentSettings()
        {
            // Strings cannot be changed in place, so these copies keep the load-time paths even
            // after the bindings assign new ones.
            _importFolder = _config.ImportFolder;
            _importMoveFolder = _config.ImportMoveToFolder;
            _actionOnRetreival = _config.ImportActionOnRetrieval;
            _exportFolder = _config.ExportFolder;

        }

        /// <summary>
        /// Recover the original settings on cancel
        /// </summary>
        private void RecoverConfiguration()
        {
            // Every stored value is written back, including paths picked with the Change buttons.
            // The caller's object is left as it was when the wizard loaded.
            _config.ImportFolder = _importFolder;
            _config.ImportMoveToFolder = _importMoveFolder;
            _config.ImportActionOnRetrieval = _actionOnRetreival;
            _config.ExportFolder = _exportFolder;
        }

        #region Import

        /// <summary>
        /// The import, move-to and export Change buttons all follow the same pattern: browse, then
        /// on a non-empty result set the text and focus the bound box.
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            ShowFolderBrowse();

            // An empty value means the dialog was cancelled, so the current path is kept.
            if (_selectedFolder != string.Empty)
            {
                txtFolder.Text = _selectedFolder;
                // The binding writes back to the configuration on validation by default. Focusing
                // the box brings it into that cycle so the new path reaches the configuration.
                txtFolder.Focus();
            }
        }

        private void btnSelectFolderForMove_Click(object sender, EventArgs e)
        {
            ShowFolderBrowse();

            if (_selectedFolder != string.Empty)
            {
                // Setting the text alone does not update ImportMoveToFolder. The focus step that
                // follows brings the box into the validation that writes it back.
                txtFolderForMove.Text = _selectedFolder;
                txtFolderForMove.Focus();
            }
        }

        /// <summary>
        /// Switching between the two options raises CheckedChanged on both buttons, one unchecking
        /// and one checking. SetRetrievalView therefore runs twice, and the second call sees the
        /// final state.
        /// </summary>
        private void rbMessageDelete_CheckedChanged(object sender, EventArgs e)
        {
            SetRetrievalView();
        }

        private void rbMessageMove_CheckedChanged(object sender, EventArgs e)
        {
            SetRetrievalView();
        }

        /// <summary>
        /// The action depends only on rbMessageDelete. If neither button is checked, MoveMessage is
        /// written.
        /// </summary>
        private void SetRetrievalView()
        {
            // The configuration is updated as soon as the choice changes, not on Finish. Cancel
            // relies on the stored copy to undo it.
            if (rbMessageDelete.Checked)
                _config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.DeleteMessage;
            else
                _config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.MoveMessage;

            // A move folder can only be picked while Move is selected.
            btnSelectFolderForMove.Enabled = rbMessageMove.Checked;
        }

        #endregion Import

        #region Export
        /// <summary>
        /// Select the Export folder
        /// </summary>
        private void btnSelectFolderForExport_Click(object sender, EventArgs e)
        {
            // Same browse pattern as on the import page, but the result goes to the ExportFolder
            // binding.
            ShowFolderBrowse();

            if (_selectedFolder != string.Empty)
            {
                txtExportToFolder.Text = _selectedFolder;
                txtExportToFolder.Focus();
            }
        }


        #endregion Export

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are released by base.Dispose. Only the separate components container
            // is handled here, and only when it exists and disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five page panels share one location and size, so they overlap and visibility alone
        /// decides which one shows. They are added in the order 3, 4, 1, 5, 2, so the Controls
        /// order does not match the page order. Their TabIndex values of 0 to 4 give keys
        /// "0pnlPage1" to "4pnlPage5", and each name ends in its page number.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFolderSetup));
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnFinish = new Button();
            this.btnCancel = new Button();
            this.pnlAllPages = new Panel();
            this.pnlPage1 = new Panel();
            this.lblWelcomeMessage2 = new Label();
            this.lblWelcomeMessage = new Label();
            this.pnlPage3 = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnSelectFolderForMove = new Button();
            this.txtFolderForMove = new TextBox();
            this.rbMessageMove = new RadioButton();
            this.rbMessageDelete = new RadioButton();
            this.lblActionMessage = new Label();
            this.pnlPage4 = new Panel();
            this.btnSelectFolderForExport = new Button();
            this.txtExportToFolder = new TextBox();
            this.lblSendMessagesTo = new Label();
            this.lblExportHeading = new Label();
            this.lblExportMessage = new Label();
            this.pnlPage5 = new Panel();
            this.lblFinishMessage = new Label();
            this.pnlPage2 = new Panel();
            this.btnSelectFolder = new Button();
            this.txtFolder = new TextBox();
            this.lblCollectFrom = new Label();
            this.lblFolderHeading = new Label();
            this.lblFolderMessage = new Label();
            this.folderBrowser1 = new FolderBrowser();
            this.pnlAllPages.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.pnlPage3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlPage4.SuspendLayout();
            this.pnlPage5.SuspendLayout();
            this.pnlPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBack.Location = new Point(154, 282);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.Location = new Point(235, 282);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnFinish.Location = new Point(316, 282);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(75, 23);
            this.btnFinish.TabIndex = 5;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(73, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlAllPages
            // 
            this.pnlAllPages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlAllPages.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAllPages.Controls.Add(this.pnlPage3);
            this.pnlAllPages.Controls.Add(this.pnlPage4);
            this.pnlAllPages.Controls.Add(this.pnlPage1);
            this.pnlAllPages.Controls.Add(this.pnlPage5);
            this.pnlAllPages.Controls.Add(this.pnlPage2);
            this.pnlAllPages.Location = new Point(13, 13);
            this.pnlAllPages.Name = "pnlAllPages";
            this.pnlAllPages.Size = new Size(376, 263);
            this.pnlAllPages.TabIndex = 7;
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.lblWelcomeMessage2);
            this.pnlPage1.Controls.Add(this.lblWelcomeMessage);
            this.pnlPage1.Location = new Point(3, 3);
            this.pnlPage1.Name = "pnlPage1";
            this.pnlPage1.Size = new Size(369, 257);
            this.pnlPage1.TabIndex = 0;
            // 
            // lblWelcomeMessage2
            // 
            this.lblWelcomeMessage2.Location = new Point(3, 104);
            this.lblWelcomeMessage2.Name = "lblWelcomeMessage2";
            this.lblWelcomeMessage2.Size = new Size(354, 48);
            this.lblWelcomeMessage2.TabIndex = 0;
            this.lblWelcomeMessage2.Text = resources.GetString("lblWelcomeMessage2.Text");
            // 
            // lblWelcomeMessage
            // 
            this.lblWelcomeMessage.Location = new Point(3, 22);
            this.lblWelcomeMessage.Name = "lblWelcomeMessage";
            this.lblWelcomeMessage.Size = new Size(355, 51);
            this.lblWelcomeMessage.TabIndex = 0;
            this.lblWelcomeMessage.Text = "Transaction Email can import messages downloaded from a web shop or online marketplace. This assistant will guide you through the various configuration options available.";
            // 
            // pnlPage3
            // 
            this.pnlPage3.Controls.Add(this.groupBox1);
            this.pnlPage3.Controls.Add(this.lblActionMessage);
            this.pnlPage3.Location = new Point(3, 3);
            this.pnlPage3.Name = "pnlPage3";
            this.pnlPage3.Size = new Size(369, 257);
            this.pnlPage3.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectFolderForMove);
            this.groupBox1.Controls.Add(this.txtFolderForMove);
            this.groupBox1.Controls.Add(this.rbMessageMove);
            this.groupBox1.Controls.Add(this.rbMessageDelete);
            this.groupBox1.Location = new Point(6, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(356, 89);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // btnSelectFolderForMove
            // 
            this.btnSelectFolderForMove.Location = new Point(275, 60);
            this.btnSelectFolderForMove.Name = "btnSelectFolderForMove";
            this.btnSelectFolderForMove.Size = new Size(75, 23);
            this.btnSelectFolderForMove.TabIndex = 6;
            this.btnSelectFolderForMove.Text = "Change";
            this.btnSelectFolderForMove.UseVisualStyleBackColor = true;
            this.btnSelectFolderForMove.Click += new EventHandler(this.btnSelectFolderForMove_Click);
            // 
            // txtFolderForMove
            // 
            this.txtFolderForMove.Location = new Point(6, 62);
            this.txtFolderForMove.Name = "txtFolderForMove";
            this.txtFolderForMove.ReadOnly = true;
            this.txtFolderForMove.Size = new Size(262, 20);
            this.txtFolderForMove.TabIndex = 5;
            // 
            // rbMessageMove
            // 
            this.rbMessageMove.AutoSize = true;
            this.rbMessageMove.Location = new Point(6, 39);
            this.rbMessageMove.Name = "rbMessageMove";
            this.rbMessageMove.Size = new Size(327, 17);
            this.rbMessageMove.TabIndex = 2;
            this.rbMessageMove.TabStop = true;
            this.rbMessageMove.Text = "Move the original message to another folder, as specified below.";
            this.rbMessageMove.UseVisualStyleBackColor = true;
            this.rbMessageMove.CheckedChanged += new EventHandler(this.rbMessageMove_CheckedChanged);
            // 
            // rbMessageDelete
            // 
            this.rbMessageDelete.AutoSize = true;
            this.rbMessageDelete.Location = new Point(6, 16);
            this.rbMessageDelete.Name = "rbMessageDelete";
            this.rbMessageDelete.Size = new Size(196, 17);
            this.rbMessageDelete.TabIndex = 2;
            this.rbMessageDelete.TabStop = true;
            this.rbMessageDelete.Text = "Delete the original file from the folder";
            this.rbMessageDelete.UseVisualStyleBackColor = true;
            this.rbMessageDelete.CheckedChanged += new EventHandler(this.rbMessageDelete_CheckedChanged);
            // 
            // lblActionMessage
            // 
            this.lblActionMessage.Location = new Point(3, 22);
            this.lblActionMessage.Name = "lblActionMessage";
            this.lblActionMessage.Size = new Size(364, 42);
            this.lblActionMessage.TabIndex = 0;
            this.lblActionMessage.Text = "A copy of every file that is received will automatically be kept. Choose what you want to do with the original file.";
            // 
            // pnlPage4
            // 
            this.pnlPage4.Controls.Add(this.btnSelectFolderForExport);
            this.pnlPage4.Controls.Add(this.txtExportToFolder);
            this.pnlPage4.Controls.Add(this.lblSendMessagesTo);
            this.pnlPage4.Controls.Add(this.lblExportHeading);
            this.pnlPage4.Controls.Add(this.lblExportMessage);
            this.pnlPage4.Location = new Point(3, 3);
            this.pnlPage4.Name = "pnlPage4";
            this.pnlPage4.Size = new Size(369, 257);
            this.pnlPage4.TabIndex = 3;
            // 
            // btnSelectFolderForExport
            // 
            this.btnSelectFolderForExport.Location = new Point(282, 87);
            this.btnSelectFolderForExport.Name = "btnSelectFolderForExport";
            this.btnSelectFolderForExport.Size = new Size(75, 23);
            this.btnSelectFolderForExport.TabIndex = 4;
            this.btnSelectFolderForExport.Text = "Change";
            this.btnSelectFolderForExport.UseVisualStyleBackColor = true;
            this.btnSelectFolderForExport.Click += new EventHandler(this.btnSelectFolderForExport_Click);
            // 
            // txtExportToFolder
            // 
            this.txtExportToFolder.Location = new Point(6, 89);
            this.txtExportToFolder.Name = "txtExportToFolder";
            this.txtExportToFolder.ReadOnly = true;
            this.txtExportToFolder.Size = new Size(270, 20);
            this.txtExportToFolder.TabIndex = 3;
            // 
            // lblSendMessagesTo
            // 
            this.lblSendMessagesTo.AutoSize = true;
            this.lblSendMessagesTo.Location = new Point(3, 73);
            this.lblSendMessagesTo.Name = "lblSendMessagesTo";
            this.lblSendMessagesTo.Size = new Size(97, 13);
            this.lblSendMessagesTo.TabIndex = 2;
            this.lblSendMessagesTo.Text = "Send messages to:";
            // 
            // lblExportHeading
            // 
            this.lblExportHeading.AutoSize = true;
            this.lblExportHeading.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblExportHeading.Location = new Point(3, 9);
            this.lblExportHeading.Name = "lblExportHeading";
            this.lblExportHeading.Size = new Size(130, 13);
            this.lblExportHeading.TabIndex = 1;
            this.lblExportHeading.Text = "Export - Select Folder";
            // 
            // lblExportMessage
            // 
            this.lblExportMessage.Location = new Point(3, 36);
            this.lblExportMessage.Name = "lblExportMessage";
            this.lblExportMessage.Size = new Size(354, 28);
            this.lblExportMessage.TabIndex = 0;
            this.lblExportMessage.Text = "Messages will be sent to a specified folder. You can use the 'Change' option to select an alternative location.";
            // 
            // pnlPage5
            // 
            this.pnlPage5.Controls.Add(this.lblFinishMessage);
            this.pnlPage5.Location = new Point(3, 3);
            this.pnlPage5.Name = "pnlPage5";
            this.pnlPage5.Size = new Size(369, 257);
            this.pnlPage5.TabIndex = 4;
            // 
            // lblFinishMessage
            // 
            this.lblFinishMessage.Location = new Point(17, 22);
            this.lblFinishMessage.Name = "lblFinishMessage";
            this.lblFinishMessage.Size = new Size(340, 61);
            this.lblFinishMessage.TabIndex = 1;
            this.lblFinishMessage.Text = "The system now has enough information about your folders, to send and receive messages. Please click the Finish button to return to the main options.";
            // 
            // pnlPage2
            // 
            this.pnlPage2.Controls.Add(this.btnSelectFolder);
            this.pnlPage2.Controls.Add(this.txtFolder);
            this.pnlPage2.Controls.Add(this.lblCollectFrom);
            this.pnlPage2.Controls.Add(this.lblFolderHeading);
            this.pnlPage2.Controls.Add(this.lblFolderMessage);
            this.pnlPage2.Location = new Point(3, 3);
            this.pnlPage2.Name = "pnlPage2";
            this.pnlPage2.Size = new Size(369, 257);
            this.pnlPage2.TabIndex = 1;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new Point(282, 87);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new Size(75, 23);
            this.btnSelectFolder.TabIndex = 4;
            this.btnSelectFolder.Text = "Change";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new EventHandler(this.btnSelectFolder_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new Point(6, 89);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new Size(270, 20);
            this.txtFolder.TabIndex = 3;
            // 
            // lblCollectFrom
            // 
            this.lblCollectFrom.AutoSize = true;
            this.lblCollectFrom.Location = new Point(3, 73);
            this.lblCollectFrom.Name = "lblCollectFrom";
            this.lblCollectFrom.Size = new Size(115, 13);
            this.lblCollectFrom.TabIndex = 2;
            this.lblCollectFrom.Text = "Collect messages from:";
            // 
            // lblFolderHeading
            // 
            this.lblFolderHeading.AutoSize = true;
            this.lblFolderHeading.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFolderHeading.Location = new Point(3, 9);
            this.lblFolderHeading.Name = "lblFolderHeading";
            this.lblFolderHeading.Size = new Size(129, 13);
            this.lblFolderHeading.TabIndex = 1;
            this.lblFolderHeading.Text = "Import - Select Folder";
            // 
            // lblFolderMessage
            // 
            this.lblFolderMessage.Location = new Point(3, 36);
            this.lblFolderMessage.Name = "lblFolderMessage";
            this.lblFolderMessage.Size = new Size(354, 28);
            this.lblFolderMessage.TabIndex = 0;
            this.lblFolderMessage.Text = "Messages will be collected from a specified folder. You can use the 'Change' option to select an alternative location.";
            // 
            // frmFolderSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(401, 317);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAllPages);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFolderSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Folder Setup";
            this.Load += new EventHandler(this.frmFolderSetup_Load);
            this.pnlAllPages.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlPage4.ResumeLayout(false);
            this.pnlPage4.PerformLayout();
            this.pnlPage5.ResumeLayout(false);
            this.pnlPage2.ResumeLayout(false);
            this.pnlPage2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
