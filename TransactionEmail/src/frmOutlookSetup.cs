/*
 * Runs a page-by-page setup dialog that edits a shared ConfigurationSettings object for reading
 * mail through Outlook. On load, the panels inside pnlAllPages are hidden and counted as pages,
 * controls are bound to the settings object, and a snapshot of selected settings is taken so
 * Cancel can restore them. Back and Next show one panel at a time by matching the page number to a
 * panel named pnlPage plus that number. Radio buttons and folder browsing write straight into the
 * settings object. Finish sets DialogResult to OK only when validation reports the email
 * configuration as valid.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Sage.Business;
using Sage.Data.Tmail;
using Sage.Business.Tmail;
using Sage.Data.Tmail.Enums;
namespace Transaction_Email
{
	/// <summary>
	/// Summary description for frmOutlookSetup.
	/// </summary>
	public class frmOutlookSetup : System.Windows.Forms.Form
	{
		#region Declarations

		/// <summary>
		/// Pages keyed by TabIndex text plus panel name, for example "4pnlPage5"; navigation only
		/// reads its Count, so it bounds the page numbers.
		/// </summary>
		private SortedList		_pages;
		/// <summary>
		/// One-based page number that matches the numeric suffix of the panel shown, so pnlPage1 is
		/// page 1.
		/// </summary>
		private int				_currentPage;
		private ConfigurationSettings _config;
		/// <summary>
		/// These fields hold the values taken by StoreCurrentSettings and written back by
		/// RecoverConfiguration when the user cancels.
		/// </summary>
		private string			_mapiProfile;
		private string			_mailFolder;
		private string			_mailFolderID;
		private string			_moveToFolder;
		private string			_moveToFolderID;
		private ConfigurationSettings.OnRetrievalAction _actionOnRetreival;
		private bool			_nonXMLWarn;

		private System.Windows.Forms.Button		btnCancel;
		private System.Windows.Forms.Button		btnFinish;
		private System.Windows.Forms.Button		btnBack;
		private System.Windows.Forms.Button		btnNext;
		private System.Windows.Forms.Panel		pnlAllPages;
		private System.Windows.Forms.Panel		pnlPage1;
		private System.Windows.Forms.Label		lblWelcomeMessage2;
		private System.Windows.Forms.Label		lblWelcomeMessage;
		private System.Windows.Forms.Panel		pnlPage2;
		private System.Windows.Forms.Label		lblProfileMessage;
		private System.Windows.Forms.Label		lblProfileHeading;
		private System.Windows.Forms.Label		lblDefaultProfile;
		private System.Windows.Forms.ListBox	lstProfiles;
		private System.Windows.Forms.TextBox	txtDefaultProfile;
		private System.Windows.Forms.Panel		pnlPage3;
		private System.Windows.Forms.TextBox	txtPassword;
		private System.Windows.Forms.Label		lblPassword;
		private System.Windows.Forms.Label		lblPasswordHEading;
		private System.Windows.Forms.Label		lblPasswordMessage;
		private System.Windows.Forms.Panel		pnlPage4;
		private System.Windows.Forms.Button		btnSelectMAPIFolder;
		private System.Windows.Forms.TextBox	txtMAPIFolder;
		private System.Windows.Forms.Label		lblCollectFrom;
		private System.Windows.Forms.Label		lblFolderHeading;
		private System.Windows.Forms.Label		lblFolderMessage2;
		private System.Windows.Forms.Label		lblFolderMessage;
		private System.Windows.Forms.GroupBox	gbxXMLWarning;
		private System.Windows.Forms.RadioButton rbWarnOn;
		private System.Windows.Forms.RadioButton rbWarnOff;
		private System.Windows.Forms.Panel		pnlPage5;
		private System.Windows.Forms.GroupBox	groupBox1;
		private System.Windows.Forms.RadioButton rbMessageMove;
		private System.Windows.Forms.RadioButton rbMessageDelete;
		private System.Windows.Forms.RadioButton rbMessageKeep;
		private System.Windows.Forms.Label		lblHeading;
		private System.Windows.Forms.Button		btnSelectMAPIFolderForMove;
		private System.Windows.Forms.TextBox	txtMAPIFolderForMove;
		private System.Windows.Forms.TextBox	txtMAPIFolderId;
		private System.Windows.Forms.TextBox	txtMAPIFolderForMoveId;
		private System.Windows.Forms.Panel		pnlPage6;
		private System.Windows.Forms.Label		lblFinishMessage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion Declarations

		/// <summary>
		/// Constructor
		/// </summary>
		public frmOutlookSetup(ConfigurationSettings Config) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			_config	= Config;
			InitializeComponent();
		}

		// ************************** Event Handlers ***************************
		/// <summary>
		/// private void frmOutlookSetup_Load(object sender, System.EventArgs e)
		/// </summary>
		private void frmOutlookSetup_Load(object sender, System.EventArgs e)
		{
			// Pages are hidden before binding, and the snapshot is taken last, so it holds the
			// values that binding and the radio handlers have already written into _config.
			LoadWizardPages();
			BindData();
			StoreCurrentSettings();
		}

		// ******************* Utility Methods **********************************

		/// <summary>
		/// private void BindData()
		/// </summary>
		private void BindData()
		{
			// Any exception is logged and the remaining bindings and the profile list are skipped,
			// so the form still opens, partly bound.
			try
			{
				// Each binding pushes the text box value back into the named _config property in
				// the default OnValidation mode, which runs when focus leaves the control.
				txtDefaultProfile.DataBindings.Add("Text", _config, "MAPIProfile");
				txtPassword.DataBindings.Add("Text", _config, "MAPIPassword");
				txtMAPIFolder.DataBindings.Add("Text", _config, "MailFolder");
				txtMAPIFolderId.DataBindings.Add("Text", _config, "MailFolderID");

				//set NonXML Warning option
				rbWarnOff.Checked = !_config.WarnIfNonXMLInProfile;
				// Setting Checked fires the CheckedChanged handlers, which write into _config. For
				// example, with the setting true and both buttons unchecked, the first line
				// changes nothing, and the second checks rbWarnOn, which stores true again.
				rbWarnOn.Checked = _config.WarnIfNonXMLInProfile;

				txtMAPIFolderForMove.DataBindings.Add("Text", _config, "MoveToFolder");
				txtMAPIFolderForMoveId.DataBindings.Add("Text", _config, "MoveToFolderID");

				// If ActionOnRetrieval matches none of these cases, no radio button is checked,
				// SetRetrievalView leaves the setting unchanged, and the move-folder button is
				// disabled.
				switch(_config.ActionOnRetrieval)
				{
					case ConfigurationSettings.OnRetrievalAction.DeleteOriginal:
						rbMessageDelete.Checked = true;
						break;
					case ConfigurationSettings.OnRetrievalAction.KeepOriginal:
						rbMessageKeep.Checked = true; 
						break;
					case ConfigurationSettings.OnRetrievalAction.MoveToFolder:
						rbMessageMove.Checked = true;
						break;
				}
				// Called directly as well as from the handlers, so the Change button's state is
				// also set when no radio button changed.
				SetRetrievalView();

				// Bind the list box of Outlook mail profiles
				foreach(string profile in _config.GetProfiles())
				{
					// Items are appended without clearing, so the list is filled only once, on
					// load.
					lstProfiles.Items.Add(profile);
				}

			}
			catch(Exception ex)
			{
				Errors.WriteLog("Error in frmOutlookSetup.BindData: " + ex.Message, Errors.eTraceLevel.Error);
			}

		}

		/// <summary>
		/// private void SetRetrievalView
		/// </summary>
		private void SetRetrievalView()
		{
			// Reads all three buttons rather than the sender, so the stored action is the same
			// whichever handler calls it during a change.
			if(rbMessageDelete.Checked)
			{
				_config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.DeleteOriginal;
			}
			else if(rbMessageKeep.Checked)
			{
				_config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.KeepOriginal; 
			}
			else if(rbMessageMove.Checked)
			{
				_config.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.MoveToFolder;
			}

			btnSelectMAPIFolderForMove.Enabled = rbMessageMove.Checked;
		}

		/// <summary>
		/// private void LoadWizardPages()
		/// </summary>
		private void LoadWizardPages()
		{
			//SortedList uses a binary search to find items that are quite quick
			_pages = new SortedList();
			try
			{
				//load all PAGES ids into an arraylist
				foreach(Control ctrl in pnlAllPages.Controls)
				{
					// The exact type comparison counts only plain Panel children as pages. Other
					// controls in pnlAllPages do not change the page count.
					if(ctrl.GetType()==typeof(System.Windows.Forms.Panel))
					{
						ctrl.Visible = false;
						// A duplicate key throws. The catch below logs it and leaves _pages short,
						// which lowers the last page number.
						_pages.Add(ctrl.TabIndex.ToString()+ctrl.Name, ctrl.Name);
					}
				}
			}
			catch(Exception ex)
			{
				Errors.WriteLog("Error in LoadWizardPages: " + ex.Message, Errors.eTraceLevel.Error);
			}
			// Starts at 1 because no panel is named pnlPage0.
			_currentPage=1;

			// show the default page
			GoToPage(_currentPage);
		}

		/// <summary>
		/// private void GoToPage(int PageIndex)
		/// </summary>
		private void GoToPage(int PageIndex)
		{
			// Accepts 0 through Count and ignores other values. With six page panels, 1 through 6
			// each show a page, and 0 hides them all.
			if(PageIndex<=_pages.Count && PageIndex>=0)
			{
				_currentPage = PageIndex;
			
				foreach(Control ctrl in pnlAllPages.Controls)
				{
					if(ctrl.GetType()==typeof(System.Windows.Forms.Panel))
					{
						ctrl.Visible = false;
					}
				}

				// unhide the panel for this page
				Control[] page = pnlAllPages.Controls.Find("pnlPage" + _currentPage.ToString(), false);
				// Find searches only the direct children of pnlAllPages. If no name matches, every
				// page stays hidden.
				if(page.Length > 0)
				{
					page[0].Visible = true;
				}
					 
				//set nav buttons
				btnBack.Enabled=(_currentPage!=1);
				// The last page is the one whose number equals the page count, so Next is disabled
				// there and Finish is enabled only there.
				btnNext.Enabled=(_currentPage!=_pages.Count);
				btnFinish.Enabled=(_currentPage==_pages.Count);
			}
		}

		/// <summary>
		/// private void GoToNextPage()
		/// </summary>
		private void GoToNextPage()
		{
			// GoToPage ignores any number above the page count. Next is disabled on the last page,
			// so this normally runs only below it.
			if(_currentPage<=_pages.Count)
			{
				_currentPage++;
				GoToPage(_currentPage);
			}
		}

		/// <summary>
		/// private void GoToPreviousPage()
		/// </summary>
		private void GoToPreviousPage()
		{
			// Stops at page 1, so the page number never drops below the first page.
			if(_currentPage >1)
			{
				_currentPage--;
				GoToPage(_currentPage);
			}
		}

		/// <summary>
		/// private void btnBack_Click(object sender, System.EventArgs e)
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			GoToPreviousPage();
		}

		/// <summary>
		/// private void btnNext_Click(object sender, System.EventArgs e)
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			GoToNextPage();
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			// Validates every area, but only the email result decides whether the wizard may
			// close.
			if (!CheckConfig.ValidateConfig(_config, ValidationType.All).IsEmailValid)
			{
				//we have a problem! something isnt right. inform the user.
				MessageBox.Show(Properties.Resources.InvalidEmailConfig, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// btnFinish is the AcceptButton and sets DialogResult.OK only once the
				// configuration is valid, so the wizard stays open while it is invalid.
				DialogResult = System.Windows.Forms.DialogResult.None;
			}
			else
			{
				// The caller receives OK only after a valid email configuration.
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// private void btnCancel_Click(object sender, System.EventArgs e)
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// if the user cancels, revert all values to those that existed prior to starting the wizard
			RecoverConfiguration();
			// Restoring before closing means the caller sees the settings as they were on load,
			// except for the values the snapshot does not hold.
			this.Close();
		}

		/// <summary>
		/// private void lstProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		/// </summary>
		private void lstProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when the selection is cleared, which leaves
			// SelectedItem null.
			if(lstProfiles.SelectedItem==null)
				return;

			if(txtDefaultProfile.Text!=lstProfiles.SelectedItem.ToString() 
				&& lstProfiles.SelectedItem.ToString() != string.Empty)
			{
				// The box is read-only, so only this code changes it. Giving it focus means the
				// OnValidation binding copies the profile into MAPIProfile once focus moves on.
				txtDefaultProfile.Text =  lstProfiles.SelectedItem.ToString();
				txtDefaultProfile.Focus();
			}
		}

		/// <summary>
		/// Checking one warning button unchecks the other, so a change fires both handlers, and
		/// each stores the same final state.
		/// </summary>
		private void rbWarnOff_CheckedChanged(object sender, EventArgs e)
		{
			SaveXMLWarnStatus();
		}

		private void rbWarnOn_CheckedChanged(object sender, EventArgs e)
		{
			SaveXMLWarnStatus();
		}

		/// <summary>
		/// private void SaveXMLWarnStatus()
		/// </summary>
		private void SaveXMLWarnStatus()
		{
			// Only rbWarnOn is read. If the box is unchecked, the stored value is false.
			_config.WarnIfNonXMLInProfile = rbWarnOn.Checked; 
		}


		/// <summary>
		/// private void btnSelectMAPIFolder_Click(object sender, System.EventArgs e)
		/// </summary>
		private void btnSelectMAPIFolder_Click(object sender, System.EventArgs e)
		{
			SelectOutlookFolder(false);
		}

		/// <summary>
		/// private void btnSelectMAPIFolderForMove_Click(object sender, System.EventArgs e)
		/// </summary>
		private void btnSelectMAPIFolderForMove_Click(object sender, System.EventArgs e)
		{
			SelectOutlookFolder(true);
		}

		/// <summary>
		/// private void SelectOutlookFolder(bool IsMoveToFolder)
		/// </summary>
		/// <param name="IsMoveToFolder"></param>
		private void SelectOutlookFolder(bool IsMoveToFolder)
		{
			string newFolderId = string.Empty;

			try
			{
				// open OOM connection to select a folder ID
				Sage.Interop.OutlookInterop objOutlook = new Sage.Interop.OutlookInterop(_config.MAPIProfile, _config.MAPIPassword);
				newFolderId = objOutlook.BrowseForFolder();
				// An empty ID means no folder was chosen, and neither folder setting changes.
				if(newFolderId != string.Empty)
				{
					//update the screen to reflect the selection
					if(objOutlook.IsFolderType(newFolderId, Sage.Interop.OutlookInterop.OlItemType.olMailItem))
					{
						// The same browse flow serves both the source folder on page 4 and the
						// move-to folder on page 5. The flag picks which pair of ID and name
						// properties receives the result.
						if(IsMoveToFolder)
						{
							_config.MoveToFolderID = newFolderId;
							_config.MoveToFolder = objOutlook.GetFolderNameFromID(newFolderId);
						}
						else
						{
							_config.MailFolderID = newFolderId;
							_config.MailFolder = objOutlook.GetFolderNameFromID(newFolderId);
						}
						// Values assigned directly to _config do not reach bound controls by
						// themselves. ReadValue pulls every binding's current value back into its
						// text box, including the hidden ID boxes.
						foreach(Binding binding in this.BindingContext[_config].Bindings) binding.ReadValue();
						objOutlook.Dispose();
					}
					else
					{
						// user is trying to select a folder with the wrong type of item (not mail)
						MessageBox.Show("Please select a mail folder only.");
						objOutlook.Dispose();
						// Returns early, so the Dispose after this block is skipped on the
						// non-mail path.
						return;
					}
				}
				objOutlook.Dispose();
			}
			catch(Exception ex)
			{
				// Any failure, including a failure to create the Outlook connection, is logged and
				// reported to the user, and the folder settings are left as they were.
				Errors.WriteLog("Error in SelectOutlookFolder: " + ex.Message, Errors.eTraceLevel.Error);
				MessageBox.Show("There was a problem seleting an Outlook folder. Please ensure Microsoft Outlook is correctly installed/configured and try again.");
			}
		}

		private void rbMessageKeep_CheckedChanged(object sender, EventArgs e)
		{
			// All three retrieval buttons share SetRetrievalView, so the stored action and the
			// Change button follow whichever option ends up checked.
			SetRetrievalView();
		}

		private void rbMessageDelete_CheckedChanged(object sender, EventArgs e)
		{
			SetRetrievalView();
		}

		private void rbMessageMove_CheckedChanged(object sender, EventArgs e)
		{
			SetRetrievalView();
		}

		#region Store/recover settings

		//So that users can cancel out and revert back to their original settings

		/// <summary>
		/// private void StoreCurrentSettings()
		/// </summary>
		private void StoreCurrentSettings()
		{
			// Only these seven settings are saved. Any other change made in the wizard remains in
			// _config after Cancel.
			_mapiProfile			= _config.MAPIProfile;
			_mailFolder				= _config.MailFolder;
			_mailFolderID			= _config.MailFolderID;
			_nonXMLWarn				= _config.WarnIfNonXMLInProfile;
			_moveToFolder			= _config.MoveToFolder;
			_moveToFolderID			= _config.MoveToFolderID;
			_actionOnRetreival		= _config.ActionOnRetrieval;
		}

		/// <summary>
		/// private void RecoverConfiguration()
		/// </summary>
		private void RecoverConfiguration()
		{
			// Writes the snapshot back into the shared object that the caller passed to the
			// constructor.
			_config.MAPIProfile				= _mapiProfile;
			_config.MailFolder				= _mailFolder;
			_config.MailFolderID			= _mailFolderID;
			_config.WarnIfNonXMLInProfile	= _nonXMLWarn;
			_config.MoveToFolder			= _moveToFolder;
			_config.MoveToFolderID			= _moveToFolderID;
			_config.ActionOnRetrieval		= _actionOnRetreival;
		}
		#endregion Store/recover settings

		#region Generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called through Dispose rather
			// than a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transaction_Email.frmOutlookSetup));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.pnlAllPages = new System.Windows.Forms.Panel();
			this.pnlPage5 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelectMAPIFolderForMove = new System.Windows.Forms.Button();
			this.txtMAPIFolderForMoveId = new System.Windows.Forms.TextBox();
			this.txtMAPIFolderForMove = new System.Windows.Forms.TextBox();
			this.rbMessageMove = new System.Windows.Forms.RadioButton();
			this.rbMessageDelete = new System.Windows.Forms.RadioButton();
			this.rbMessageKeep = new System.Windows.Forms.RadioButton();
			this.lblHeading = new System.Windows.Forms.Label();
			this.pnlPage4 = new System.Windows.Forms.Panel();
			this.gbxXMLWarning = new System.Windows.Forms.GroupBox();
			this.rbWarnOn = new System.Windows.Forms.RadioButton();
			this.rbWarnOff = new System.Windows.Forms.RadioButton();
			this.btnSelectMAPIFolder = new System.Windows.Forms.Button();
			this.txtMAPIFolderId = new System.Windows.Forms.TextBox();
			this.txtMAPIFolder = new System.Windows.Forms.TextBox();
			this.lblCollectFrom = new System.Windows.Forms.Label();
			this.lblFolderHeading = new System.Windows.Forms.Label();
			this.lblFolderMessage2 = new System.Windows.Forms.Label();
			this.lblFolderMessage = new System.Windows.Forms.Label();
			this.pnlPage3 = new System.Windows.Forms.Panel();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblPasswordHEading = new System.Windows.Forms.Label();
			this.lblPasswordMessage = new System.Windows.Forms.Label();
			this.pnlPage2 = new System.Windows.Forms.Panel();
			this.lstProfiles = new System.Windows.Forms.ListBox();
			this.txtDefaultProfile = new System.Windows.Forms.TextBox();
			this.lblDefaultProfile = new System.Windows.Forms.Label();
			this.lblProfileMessage = new System.Windows.Forms.Label();
			this.lblProfileHeading = new System.Windows.Forms.Label();
			this.pnlPage6 = new System.Windows.Forms.Panel();
			this.lblFinishMessage = new System.Windows.Forms.Label();
			this.pnlPage1 = new System.Windows.Forms.Panel();
			this.lblWelcomeMessage2 = new System.Windows.Forms.Label();
			this.lblWelcomeMessage = new System.Windows.Forms.Label();
			this.pnlAllPages.SuspendLayout();
			this.pnlPage5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlPage4.SuspendLayout();
			this.gbxXMLWarning.SuspendLayout();
			this.pnlPage3.SuspendLayout();
			this.pnlPage2.SuspendLayout();
			this.pnlPage6.SuspendLayout();
			this.pnlPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(76, 285);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.Location = new System.Drawing.Point(319, 285);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = true;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(157, 285);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Location = new System.Drawing.Point(238, 285);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// pnlAllPages
			// 
			this.pnlAllPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAllPages.Controls.Add(this.pnlPage2);
			this.pnlAllPages.Controls.Add(this.pnlPage3);
			this.pnlAllPages.Controls.Add(this.pnlPage5);
			this.pnlAllPages.Controls.Add(this.pnlPage4);
			this.pnlAllPages.Controls.Add(this.pnlPage6);
			this.pnlAllPages.Controls.Add(this.pnlPage1);
			this.pnlAllPages.Location = new System.Drawing.Point(11, 9);
			this.pnlAllPages.Name = "pnlAllPages";
			this.pnlAllPages.Size = new System.Drawing.Size(384, 270);
			this.pnlAllPages.TabIndex = 3;
			// 
			// pnlPage5
			// 
			this.pnlPage5.Controls.Add(this.groupBox1);
			this.pnlPage5.Controls.Add(this.lblHeading);
			this.pnlPage5.Location = new System.Drawing.Point(6, 7);
			this.pnlPage5.Name = "pnlPage5";
			this.pnlPage5.Size = new System.Drawing.Size(369, 257);
			this.pnlPage5.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSelectMAPIFolderForMove);
			this.groupBox1.Controls.Add(this.txtMAPIFolderForMoveId);
			this.groupBox1.Controls.Add(this.txtMAPIFolderForMove);
			this.groupBox1.Controls.Add(this.rbMessageMove);
			this.groupBox1.Controls.Add(this.rbMessageDelete);
			this.groupBox1.Controls.Add(this.rbMessageKeep);
			this.groupBox1.Location = new System.Drawing.Point(6, 89);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 112);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// btnSelectMAPIFolderForMove
			// 
			this.btnSelectMAPIFolderForMove.Location = new System.Drawing.Point(275, 81);
			this.btnSelectMAPIFolderForMove.Name = "btnSelectMAPIFolderForMove";
			this.btnSelectMAPIFolderForMove.Size = new System.Drawing.Size(75, 23);
			this.btnSelectMAPIFolderForMove.TabIndex = 6;
			this.btnSelectMAPIFolderForMove.Text = "Change";
			this.btnSelectMAPIFolderForMove.UseVisualStyleBackColor = true;
			this.btnSelectMAPIFolderForMove.Click += new System.EventHandler(this.btnSelectMAPIFolderForMove_Click);
			// 
			// txtMAPIFolderForMoveId
			// 
			this.txtMAPIFolderForMoveId.BackColor = System.Drawing.Color.Red;
			this.txtMAPIFolderForMoveId.Location = new System.Drawing.Point(313, 37);
			this.txtMAPIFolderForMoveId.Name = "txtMAPIFolderForMoveId";
			this.txtMAPIFolderForMoveId.ReadOnly = true;
			this.txtMAPIFolderForMoveId.Size = new System.Drawing.Size(32, 20);
			this.txtMAPIFolderForMoveId.TabIndex = 5;
			this.txtMAPIFolderForMoveId.Visible = false;
			// 
			// txtMAPIFolderForMove
			// 
			this.txtMAPIFolderForMove.Location = new System.Drawing.Point(6, 83);
			this.txtMAPIFolderForMove.Name = "txtMAPIFolderForMove";
			this.txtMAPIFolderForMove.ReadOnly = true;
			this.txtMAPIFolderForMove.Size = new System.Drawing.Size(262, 20);
			this.txtMAPIFolderForMove.TabIndex = 5;
			// 
			// rbMessageMove
			// 
			this.rbMessageMove.AutoSize = true;
			this.rbMessageMove.Location = new System.Drawing.Point(6, 60);
			this.rbMessageMove.Name = "rbMessageMove";
			this.rbMessageMove.Size = new System.Drawing.Size(349, 17);
			this.rbMessageMove.TabIndex = 2;
			this.rbMessageMove.TabStop = true;
			this.rbMessageMove.Text = "Move the original email to another Outlook folder, as specified below.";
			this.rbMessageMove.UseVisualStyleBackColor = true;
			this.rbMessageMove.CheckedChanged += new System.EventHandler(this.rbMessageMove_CheckedChanged);
			// 
			// rbMessageDelete
			// 
			this.rbMessageDelete.AutoSize = true;
			this.rbMessageDelete.Location = new System.Drawing.Point(6, 37);
			this.rbMessageDelete.Name = "rbMessageDelete";
			this.rbMessageDelete.Size = new System.Drawing.Size(247, 17);
			this.rbMessageDelete.TabIndex = 2;
			this.rbMessageDelete.TabStop = true;
			this.rbMessageDelete.Text = "Delete the original email from the Outlook folder";
			this.rbMessageDelete.UseVisualStyleBackColor = true;
			this.rbMessageDelete.CheckedChanged += new System.EventHandler(this.rbMessageDelete_CheckedChanged);
			// 
			// rbMessageKeep
			// 
			this.rbMessageKeep.AutoSize = true;
			this.rbMessageKeep.Location = new System.Drawing.Point(6, 14);
			this.rbMessageKeep.Name = "rbMessageKeep";
			this.rbMessageKeep.Size = new System.Drawing.Size(288, 17);
			this.rbMessageKeep.TabIndex = 1;
			this.rbMessageKeep.TabStop = true;
			this.rbMessageKeep.Text = "Do nothing, leave the original email in the Outlook folder";
			this.rbMessageKeep.UseVisualStyleBackColor = true;
			this.rbMessageKeep.CheckedChanged += new System.EventHandler(this.rbMessageKeep_CheckedChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Location = new System.Drawing.Point(3, 22);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(364, 42);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "A copy of every message that is received from Outlook will automatically be kept" +
	". Choose what you want to do with the original message in Outlook.";
			// 
			// pnlPage4
			// 
			this.pnlPage4.Controls.Add(this.gbxXMLWarning);
			this.pnlPage4.Controls.Add(this.btnSelectMAPIFolder);
			this.pnlPage4.Controls.Add(this.txtMAPIFolderId);
			this.pnlPage4.Controls.Add(this.txtMAPIFolder);
			this.pnlPage4.Controls.Add(this.lblCollectFrom);
			this.pnlPage4.Controls.Add(this.lblFolderHeading);
			this.pnlPage4.Controls.Add(this.lblFolderMessage2);
			this.pnlPage4.Controls.Add(this.lblFolderMessage);
			this.pnlPage4.Location = new System.Drawing.Point(6, 7);
			this.pnlPage4.Name = "pnlPage4";
			this.pnlPage4.Size = new System.Drawing.Size(369, 257);
			this.pnlPage4.TabIndex = 3;
			// 
			// gbxXMLWarning
			// 
			this.gbxXMLWarning.Controls.Add(this.rbWarnOn);
			this.gbxXMLWarning.Controls.Add(this.rbWarnOff);
			this.gbxXMLWarning.Location = new System.Drawing.Point(13, 184);
			this.gbxXMLWarning.Name = "gbxXMLWarning";
			this.gbxXMLWarning.Size = new System.Drawing.Size(345, 65);
			this.gbxXMLWarning.TabIndex = 5;
			this.gbxXMLWarning.TabStop = false;
			// 
			// rbWarnOn
			// 
			this.rbWarnOn.AutoSize = true;
			this.rbWarnOn.Location = new System.Drawing.Point(6, 37);
			this.rbWarnOn.Name = "rbWarnOn";
			this.rbWarnOn.Size = new System.Drawing.Size(273, 17);
			this.rbWarnOn.TabIndex = 2;
			this.rbWarnOn.TabStop = true;
			this.rbWarnOn.Text = "Yes, warn me of any non-XML messages in my Inbox";
			this.rbWarnOn.UseVisualStyleBackColor = true;
			this.rbWarnOn.CheckedChanged += new System.EventHandler(this.rbWarnOn_CheckedChanged);
			// 
			// rbWarnOff
			// 
			this.rbWarnOff.AutoSize = true;
			this.rbWarnOff.Location = new System.Drawing.Point(6, 14);
			this.rbWarnOff.Name = "rbWarnOff";
			this.rbWarnOff.Size = new System.Drawing.Size(338, 17);
			this.rbWarnOff.TabIndex = 1;
			this.rbWarnOff.TabStop = true;
			this.rbWarnOff.Text = "No, don\'t warn me of any non-XML messages in my Inbox (Default)";
			this.rbWarnOff.UseVisualStyleBackColor = true;
			this.rbWarnOff.CheckedChanged += new System.EventHandler(this.rbWarnOff_CheckedChanged);
			// 
			// btnSelectMAPIFolder
			// 
			this.btnSelectMAPIFolder.Location = new System.Drawing.Point(282, 120);
			this.btnSelectMAPIFolder.Name = "btnSelectMAPIFolder";
			this.btnSelectMAPIFolder.Size = new System.Drawing.Size(75, 23);
			this.btnSelectMAPIFolder.TabIndex = 4;
			this.btnSelectMAPIFolder.Text = "Change";
			this.btnSelectMAPIFolder.UseVisualStyleBackColor = true;
			this.btnSelectMAPIFolder.Click += new System.EventHandler(this.btnSelectMAPIFolder_Click);
			// 
			// txtMAPIFolderId
			// 
			this.txtMAPIFolderId.BackColor = System.Drawing.Color.Red;
			this.txtMAPIFolderId.Location = new System.Drawing.Point(248, 9);
			this.txtMAPIFolderId.Name = "txtMAPIFolderId";
			this.txtMAPIFolderId.ReadOnly = true;
			this.txtMAPIFolderId.Size = new System.Drawing.Size(26, 20);
			this.txtMAPIFolderId.TabIndex = 3;
			this.txtMAPIFolderId.Visible = false;
			// 
			// txtMAPIFolder
			// 
			this.txtMAPIFolder.Location = new System.Drawing.Point(6, 122);
			this.txtMAPIFolder.Name = "txtMAPIFolder";
			this.txtMAPIFolder.ReadOnly = true;
			this.txtMAPIFolder.Size = new System.Drawing.Size(270, 20);
			this.txtMAPIFolder.TabIndex = 3;
			// 
			// lblCollectFrom
			// 
			this.lblCollectFrom.AutoSize = true;
			this.lblCollectFrom.Location = new System.Drawing.Point(3, 106);
			this.lblCollectFrom.Name = "lblCollectFrom";
			this.lblCollectFrom.Size = new System.Drawing.Size(115, 13);
			this.lblCollectFrom.TabIndex = 2;
			this.lblCollectFrom.Text = "Collect messages from:";
			// 
			// lblFolderHeading
			// 
			this.lblFolderHeading.AutoSize = true;
			this.lblFolderHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFolderHeading.Location = new System.Drawing.Point(3, 9);
			this.lblFolderHeading.Name = "lblFolderHeading";
			this.lblFolderHeading.Size = new System.Drawing.Size(194, 13);
			this.lblFolderHeading.TabIndex = 1;
			this.lblFolderHeading.Text = "Microsoft Outlook - Select Folder";
			// 
			// lblFolderMessage2
			// 
			this.lblFolderMessage2.Location = new System.Drawing.Point(3, 151);
			this.lblFolderMessage2.Name = "lblFolderMessage2";
			this.lblFolderMessage2.Size = new System.Drawing.Size(354, 28);
			this.lblFolderMessage2.TabIndex = 0;
			this.lblFolderMessage2.Text = resources.GetString("lblFolderMessage2.Text");
			// 
			// lblFolderMessage
			// 
			this.lblFolderMessage.Location = new System.Drawing.Point(2, 32);
			this.lblFolderMessage.Name = "lblFolderMessage";
			this.lblFolderMessage.Size = new System.Drawing.Size(354, 68);
			this.lblFolderMessage.TabIndex = 0;
			this.lblFolderMessage.Text = resources.GetString("lblFolderMessage.Text");
			// 
			// pnlPage3
			// 
			this.pnlPage3.Controls.Add(this.txtPassword);
			this.pnlPage3.Controls.Add(this.lblPassword);
			this.pnlPage3.Controls.Add(this.lblPasswordHEading);
			this.pnlPage3.Controls.Add(this.lblPasswordMessage);
			this.pnlPage3.Location = new System.Drawing.Point(6, 7);
			this.pnlPage3.Name = "pnlPage3";
			this.pnlPage3.Size = new System.Drawing.Size(369, 257);
			this.pnlPage3.TabIndex = 2;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(6, 89);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(245, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(3, 73);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 13);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "Password:";
			// 
			// lblPasswordHEading
			// 
			this.lblPasswordHEading.AutoSize = true;
			this.lblPasswordHEading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPasswordHEading.Location = new System.Drawing.Point(3, 9);
			this.lblPasswordHEading.Name = "lblPasswordHEading";
			this.lblPasswordHEading.Size = new System.Drawing.Size(173, 13);
			this.lblPasswordHEading.TabIndex = 1;
			this.lblPasswordHEading.Text = "Microsoft Outlook - Password";
			// 
			// lblPasswordMessage
			// 
			this.lblPasswordMessage.Location = new System.Drawing.Point(3, 36);
			this.lblPasswordMessage.Name = "lblPasswordMessage";
			this.lblPasswordMessage.Size = new System.Drawing.Size(355, 28);
			this.lblPasswordMessage.TabIndex = 0;
			this.lblPasswordMessage.Text = "If you use a password to access your email, please enter this in the box below.";
			// 
			// pnlPage2
			// 
			this.pnlPage2.Controls.Add(this.lstProfiles);
			this.pnlPage2.Controls.Add(this.txtDefaultProfile);
			this.pnlPage2.Controls.Add(this.lblDefaultProfile);
			this.pnlPage2.Controls.Add(this.lblProfileMessage);
			this.pnlPage2.Controls.Add(this.lblProfileHeading);
			this.pnlPage2.Location = new System.Drawing.Point(6, 7);
			this.pnlPage2.Name = "pnlPage2";
			this.pnlPage2.Size = new System.Drawing.Size(369, 257);
			this.pnlPage2.TabIndex = 0;
			// 
			// lstProfiles
			// 
			this.lstProfiles.FormattingEnabled = true;
			this.lstProfiles.Location = new System.Drawing.Point(182, 36);
			this.lstProfiles.Name = "lstProfiles";
			this.lstProfiles.Size = new System.Drawing.Size(180, 173);
			this.lstProfiles.TabIndex = 2;
			this.lstProfiles.SelectedIndexChanged += new System.EventHandler(this.lstProfiles_SelectedIndexChanged);
			// 
			// txtDefaultProfile
			// 
			this.txtDefaultProfile.Location = new System.Drawing.Point(18, 168);
			this.txtDefaultProfile.Name = "txtDefaultProfile";
			this.txtDefaultProfile.ReadOnly = true;
			this.txtDefaultProfile.Size = new System.Drawing.Size(158, 20);
			this.txtDefaultProfile.TabIndex = 1;
			// 
			// lblDefaultProfile
			// 
			this.lblDefaultProfile.AutoSize = true;
			this.lblDefaultProfile.Location = new System.Drawing.Point(15, 152);
			this.lblDefaultProfile.Name = "lblDefaultProfile";
			this.lblDefaultProfile.Size = new System.Drawing.Size(76, 13);
			this.lblDefaultProfile.TabIndex = 0;
			this.lblDefaultProfile.Text = "Default Profile:";
			// 
			// lblProfileMessage
			// 
			this.lblProfileMessage.Location = new System.Drawing.Point(15, 37);
			this.lblProfileMessage.Name = "lblProfileMessage";
			this.lblProfileMessage.Size = new System.Drawing.Size(161, 87);
			this.lblProfileMessage.TabIndex = 0;
			this.lblProfileMessage.Text = "You have multiple mail profiles defined on your computer. To ensure that email f" +
	"rom the correct mail profile is read, please select a profile from the list oppo" +
	"site.";
			// 
			// lblProfileHeading
			// 
			this.lblProfileHeading.AutoSize = true;
			this.lblProfileHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProfileHeading.Location = new System.Drawing.Point(15, 9);
			this.lblProfileHeading.Name = "lblProfileHeading";
			this.lblProfileHeading.Size = new System.Drawing.Size(212, 13);
			this.lblProfileHeading.TabIndex = 1;
			this.lblProfileHeading.Text = "Microsoft Outlook - Profile Selection";
			// 
			// pnlPage6
			// 
			this.pnlPage6.Controls.Add(this.lblFinishMessage);
			this.pnlPage6.Location = new System.Drawing.Point(6, 7);
			this.pnlPage6.Name = "pnlPage6";
			this.pnlPage6.Size = new System.Drawing.Size(369, 257);
			this.pnlPage6.TabIndex = 5;
			// 
			// lblFinishMessage
			// 
			this.lblFinishMessage.Location = new System.Drawing.Point(17, 22);
			this.lblFinishMessage.Name = "lblFinishMessage";
			this.lblFinishMessage.Size = new System.Drawing.Size(340, 61);
			this.lblFinishMessage.TabIndex = 1;
			this.lblFinishMessage.Text = "The system now has enough information about your email system, to send and receiv" +
	"e email messages. Please click the Finish button to return to the main options.";
			// 
			// pnlPage1
			// 
			this.pnlPage1.Controls.Add(this.lblWelcomeMessage2);
			this.pnlPage1.Controls.Add(this.lblWelcomeMessage);
			this.pnlPage1.Location = new System.Drawing.Point(6, 7);
			this.pnlPage1.Name = "pnlPage1";
			this.pnlPage1.Size = new System.Drawing.Size(369, 257);
			this.pnlPage1.TabIndex = 0;
			// 
			// lblWelcomeMessage2
			// 
			this.lblWelcomeMessage2.Location = new System.Drawing.Point(3, 104);
			this.lblWelcomeMessage2.Name = "lblWelcomeMessage2";
			this.lblWelcomeMessage2.Size = new System.Drawing.Size(354, 48);
			this.lblWelcomeMessage2.TabIndex = 0;
			this.lblWelcomeMessage2.Text = resources.GetString("lblWelcomeMessage2.Text");
			// 
			// lblWelcomeMessage
			// 
			this.lblWelcomeMessage.Location = new System.Drawing.Point(3, 22);
			this.lblWelcomeMessage.Name = "lblWelcomeMessage";
			this.lblWelcomeMessage.Size = new System.Drawing.Size(355, 51);
			this.lblWelcomeMessage.TabIndex = 0;
			this.lblWelcomeMessage.Text = "Transaction Email uses Microsoft Outlook to send and receive messages. This assis" +
	"tant will guide you through the various configuration options available.";
			// 
			// frmOutlookSetup
			// 
			this.AcceptButton = this.btnFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(403, 314);
			this.ControlBox = false;
			this.Controls.Add(this.pnlAllPages);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOutlookSetup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Outlook Setup";
			this.Load += new System.EventHandler(this.frmOutlookSetup_Load);
			this.pnlAllPages.ResumeLayout(false);
			this.pnlPage5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlPage4.ResumeLayout(false);
			this.pnlPage4.PerformLayout();
			this.gbxXMLWarning.ResumeLayout(false);
			this.gbxXMLWarning.PerformLayout();
			this.pnlPage3.ResumeLayout(false);
			this.pnlPage3.PerformLayout();
			this.pnlPage2.ResumeLayout(false);
			this.pnlPage2.PerformLayout();
			this.pnlPage6.ResumeLayout(false);
			this.pnlPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
