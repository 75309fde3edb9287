/*
 * Options dialog that edits a shared ConfigurationSettings object while the user works, and undoes
 * those edits on Cancel. The constructor fills the controls in BindData, whose radio-button
 * assignments fire change handlers that write straight back into the settings, and it starts a
 * background worker that builds 100 tax-code rows for the grid. Load builds the page list, checks
 * the mail profile and then snapshots the settings with StoreCurrentSettings, which
 * RecoverConfiguration writes back when Cancel is clicked. OK folds the tax grid into the VAT
 * mapping string, validates the settings and closes only when validation passes. The email and
 * folder links open child setup dialogs on the same settings object and rebind the controls when
 * those dialogs return OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Sage.Data.Tmail;
using Sage.Business.Tmail;
using Sage.Business.SDO;
using Transaction_Email.Properties;


namespace Transaction_Email
{
    public partial class frmOptions : Form
    {

        #region Constructor

        /// <summary>
        /// BindData must follow InitializeComponent because it assigns to designer-created controls
        /// and their bindings, and it needs _config set first because every binding and handler
        /// reads or writes it.
        /// </summary>
        public frmOptions(Sage.Data.Tmail.ConfigurationSettings Config)
        {
            InitializeComponent();
            this._config = Config;
            BindData();
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Settings under edit; bindings and handlers write into it as the user changes controls,
        /// not only when OK is clicked.
        /// </summary>
        private ConfigurationSettings _config;

        /// <summary>
        /// Set true by the background worker once all 100 tax-code rows are built.
        /// RunWorkerCompleted and SaveOptions read it on the UI thread, and only then is the grid
        /// shown or VATMapping rebuilt.
        /// </summary>
        private bool _taxCodesLoaded = false;

        /// <summary>
        /// Grid rows, one per tax code from 0 to 99 in that order; bound to the grid only in
        /// RunWorkerCompleted and read back by SaveOptions.
        /// </summary>
        private BindingList<TaxCodeMap> _taxCodes = new BindingList<TaxCodeMap>();

        private string _accountsLocation;
        /// <summary>
        /// These fields, down to _outgoingTransmission, hold the values taken by
        /// StoreCurrentSettings during Load, which RecoverConfiguration copies back into _config on
        /// Cancel.
        /// </summary>
        private string _mailFolder;
        private string _mailFolderID;
        private string _mapiProfile;
        private string _moveToFolder;
        private string _moveToFolderID;
        private string _msgBody;
        private string _msgSubject;
        private string _sdoPassword;
        private string _sdoUser;
        private string _vatMapping;
        private string _importMoveToFolder;
        private string _importFolder;
        private string _exportFolder;
        
        private ConfigurationSettings.StatusMsgAction uStoredSendAcceptStatusMsg;
        private ConfigurationSettings.StatusMsgAction uStoredSendReceiptStatusMsg;
        private ConfigurationSettings.StatusMsgAction uStoredSendRejectStatusMsg;
        private ConfigurationSettings.StatusMsgAction uStoredSendDeleteStatusMsg;

        private float _priceTolerance;

        private bool _usePriceTolerance;
        private bool _automaticallyReleaseMessageReceipts;
        private bool _autoReleaseOutgoingMessages;
        private bool _hideDeletedItems;
        private bool _pollForMessages;
        private bool _warnIfNonXMLInProfile;
        private bool _gettingMessages;
        private bool _emailBasic;
        private bool _folderBasic;

        private int _inboxPollDelay;

        private ConfigurationSettings.HTMLView _htmlStyle;
        private ConfigurationSettings.OnRetrievalAction _actionOnRetrieval;
        private ConfigurationSettings.TransmissionMethod _outgoingTransmission;

        /// <summary>
        /// Chooses which of the four status-message properties SaveStatusAction writes; each member
        /// carries the name of the ConfigurationSettings property it selects.
        /// </summary>
        private enum eStatusActionType
        {
            SendAcceptStatusMsg,
            SendReceiptStatusMsg,
            SendRejectStatusMsg,
            SendDeleteStatusMsg
        }

        #endregion



        #region Events

        /// <summary>
        /// Undoes everything the handlers and bindings wrote into _config since Load. The designer
        /// gives this button DialogResult.Cancel and makes it the form's CancelButton, so Escape
        /// also runs this handler and the dialog then closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.RecoverConfiguration();
        }



        private void btnOK_Click(object sender, EventArgs e)
        {
            // The grid is folded into VATMapping before validation, so ValidateConfig checks the
            // edited mapping.
            this.SaveOptions();

            CheckConfig.CheckConfigResults myValid = CheckConfig.ValidateConfig(_config);

            // Failure of either flag rejects the settings; ValidationErrorsMessage is inserted
            // into the InvalidConfigurationMessage format.
            if ((!(myValid.IsEmailValid) || !(myValid.IsAllValid)))
            {
                MessageBox.Show(string.Format(Resources.InvalidConfigurationMessage, myValid.ValidationErrorsMessage), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // btnOK sets DialogResult.OK only once the settings are valid, so the dialog stays
                // open with the errors.
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                // btnOK has no DialogResult of its own in the designer, so setting it here is what
                // closes the dialog with OK.
                _config.HasConfiguration = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Rebuilds VATMapping by appending each row's MappingCode in list order, code 0 first and
        /// code 99 last. While the worker is still running, or if loading failed, VATMapping keeps
        /// its current value, so a grid that never loaded does not replace the stored mapping with
        /// an empty string.
        /// </summary>
        private void SaveOptions()
        {
            if (!(this.bgwLoadTaxCodes.IsBusy) && this._taxCodesLoaded)
            {   
                StringBuilder newVatMap = new StringBuilder();
                
                foreach (TaxCodeMap mapLine in this._taxCodes)
                {
                    newVatMap.Append(mapLine.MappingCode);
                }

                this._config.VATMapping = newVatMap.ToString();
            }
        }

        /// <summary>
        /// Collects every eMappingType value in declaration order as the Rate Type combo column's
        /// data source, so the column's choices are the enum values held in each row's MapType
        /// property.
        /// </summary>
        private BindingList<TaxCodeMap.eMappingType> FindMappingTypes()
        {
            BindingList<TaxCodeMap.eMappingType> mappingTypes = new BindingList<TaxCodeMap.eMappingType>();

            foreach (TaxCodeMap.eMappingType rateType in Enum.GetValues(typeof(TaxCodeMap.eMappingType)))
            {
                mappingTypes.Add(rateType);
            }

            return mappingTypes;
        }

        /// <summary>
        /// Pushes _config into the controls. It runs from the constructor and again after either
        /// setup dialog returns OK. Setting Checked on a radio button raises its CheckedChanged
        /// handler, which writes straight back into _config, and the Set...View calls also write,
        /// so this method alone already changes the settings.
        /// </summary>
        private void BindData()
        {
            
            // Each binding is cleared before it is added because adding a second binding for the
            // same control property throws when BindData runs again.
            this.chkEmailIncoming.DataBindings.Clear();
            this.chkEmailIncoming.DataBindings.Add("Checked", this._config, "TransmissionIncomingEMailBasic");

            this.chkFoderIncoming.DataBindings.Clear();
            this.chkFoderIncoming.DataBindings.Add("Checked", this._config, "TransmissionIncomingFolderBasic");

            // Both assignments can be false. If TransmissionOutgoing is neither Outlook nor
            // Folder, both buttons end up unchecked, and SetTransmissionView below takes its else
            // branch and stores Folder.
            this.rbEmailOutGoing.Checked = this._config.TransmissionOutgoing == ConfigurationSettings.TransmissionMethod.Outlook;
            this.rbFolderOutGoing.Checked = this._config.TransmissionOutgoing == ConfigurationSettings.TransmissionMethod.Folder;
            
            this.SetTransmissionView();

            this.nudPollInterval.DataBindings.Clear();
            // Bound through the spinner's Text property; the designer limits this spinner to
            // between 5 and 99 minutes.
            this.nudPollInterval.DataBindings.Add("Text", this._config, "InboxPollDelay");

            this.rbPollOff.Checked = !(this._config.PollForMessages);
            this.rbPollOn.Checked = this._config.PollForMessages;
            // Called directly as well as through PollOption_CheckedChanged, so the spinner's
            // Enabled state is set even when neither assignment above changes a button.
            this.SetFrequencyView();

            // A stored action outside these three cases leaves the Received buttons as they were;
            // the three switches below behave the same way for their groups.
            switch (this._config.SendReceiptStatusMsg)
            {
                case ConfigurationSettings.StatusMsgAction.CreateAndSend:
                    this.rbReceivedCreateSend.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.CreateOnly:
                    this.rbReceivedCreate.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend:
                    this.rbReceivedNotCreate.Checked = true;
                    break;

            }

            switch (this._config.SendAcceptStatusMsg)
            {
                case ConfigurationSettings.StatusMsgAction.CreateAndSend:
                    this.rbAcceptedCreateSend.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.CreateOnly:
                    this.rbAcceptedCreate.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend:
                    this.rbAcceptedNotCreate.Checked = true;
                    break;
            }

            switch (this._config.SendRejectStatusMsg)
            {
                case ConfigurationSettings.StatusMsgAction.CreateAndSend:
                    this.rbRejectedCreateSend.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.CreateOnly:
                    this.rbRejectedCreate.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend:
                    this.rbRejectedNotCreate.Checked = true;
                    break;
            }

            switch (this._config.SendDeleteStatusMsg)
            {
                case ConfigurationSettings.StatusMsgAction.CreateAndSend:
                    this.rbDeletedCreateSend.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.CreateOnly:
                    this.rbDeletedCreate.Checked = true;
                    break;

                case ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend:
                    this.rbDeletedNotCreate.Checked = true;
                    break;
            }

            // The grid stays hidden behind the loading label until RunWorkerCompleted binds it. On
            // a later BindData call the codes are already loaded, so DoWork returns at once and
            // RunWorkerCompleted shows the grid again. If the worker is still busy, the load
            // already running completes the work.
            this.dgvTaxMappings.Visible = false;
            this.lblTaxCodeLoading.Visible = true;
            if (!this.bgwLoadTaxCodes.IsBusy)
            {
                this.bgwLoadTaxCodes.RunWorkerAsync();
            }

            this.nudPriceTolerance.DataBindings.Clear();
            // The spinner keeps two decimal places, and because the designer sets no range it uses
            // the control's default of 0 to 100.
            this.nudPriceTolerance.DataBindings.Add("Text", this._config, "PriceTolerance");

            this.rbPriceWarnOff.Checked = !(this._config.UsePriceTolerance);
            this.rbPriceWarnOn.Checked = this._config.UsePriceTolerance;

            this.SetProceToleranceView();

            // Each product-code button shares rbProductCode_CheckedChanged, which re-reads all
            // three buttons and stores the one that is checked.
            switch (this._config.HTMLFormat)
            {
                case ConfigurationSettings.HTMLView.NoLink:
                    rbProductCodeShowNone.Checked = true;
                    break;
                
                case ConfigurationSettings.HTMLView.OneLink:
                    rbProductCodeShowOne.Checked = true;
                    break;

                case ConfigurationSettings.HTMLView.BothLink:
                    rbProductCodeShowBoth.Checked = true;
                    break;
            }

            

        }

        /// <summary>
        /// Shows the description label for the chosen outgoing method, fills the read-only summary
        /// box and stores the method in _config. Any state other than the email button being
        /// checked, including neither button being checked, counts as Folder.
        /// </summary>
        private void SetTransmissionView()
        {
            this.lblEmailTransmission.Visible = this.rbEmailOutGoing.Checked;
            this.lblFolderTransmission.Visible = this.rbFolderOutGoing.Checked;

            if (this.rbEmailOutGoing.Checked)
            {
                this.txtTransmissionSummary.Text = this.GetEmailSummary();
                this._config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Outlook;

            }
            else
            {
                this.txtTransmissionSummary.Text = this.GetFolderSummary();
                this._config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Folder;

            }
        }

        /// <summary>
        /// Builds the multi-line text shown in the summary box for email transmission. For example,
        /// with WarnIfNonXMLInProfile false and ActionOnRetrieval DoNothing, the last two lines are
        /// a tab followed by "Don't warn if non-XML messages in folder", then a tab followed by "Do
        /// nothing with processed items.". An action outside the three cases adds no final line.
        /// </summary>
        private string GetEmailSummary()
        {
            StringBuilder configSummary = new StringBuilder();

            configSummary.Append("Microsoft Outlook" + System.Environment.NewLine);
            configSummary.Append("Profile" + System.Environment.NewLine + "\t");
            configSummary.Append(this._config.MAPIProfile + System.Environment.NewLine);
            configSummary.Append("Options:" + System.Environment.NewLine + "\tCollect mail from ");
            configSummary.Append(this._config.MailFolder + "." + System.Environment.NewLine);

            if (this._config.WarnIfNonXMLInProfile)
            {
                configSummary.Append("\tWarn ");
            }
            else
            {
                configSummary.Append("\tDon't warn ");
            }

            configSummary.Append("if non-XML messages in folder" + System.Environment.NewLine);

            switch (_config.ActionOnRetrieval)
            {
                case ConfigurationSettings.OnRetrievalAction.MoveToFolder:
                    configSummary.Append("\tMove processed items to '" + _config.MoveToFolder + "'.");
                    break;

                case ConfigurationSettings.OnRetrievalAction.DeleteFromInbox:
                    configSummary.Append("\tDelete processed items.");
                    break;

                case ConfigurationSettings.OnRetrievalAction.DoNothing:
                    configSummary.Append("\tDo nothing with processed items.");
                    break;
            }


            return configSummary.ToString();
        }

        /// <summary>
        /// Summary for folder transmission. It reads the same ActionOnRetrieval as the email
        /// summary, but for MoveToFolder it shows ImportMoveToFolder rather than MoveToFolder. It
        /// ends with the export folder and no trailing newline.
        /// </summary>
        private string GetFolderSummary()
        {
            StringBuilder configSummary = new StringBuilder();

            configSummary.Append("Message Import from Folder" + System.Environment.NewLine);
            configSummary.Append("Import Folder:" + System.Environment.NewLine);
            configSummary.Append(this._config.ImportFolder + System.Environment.NewLine);

            switch (_config.ActionOnRetrieval)
            {
                case ConfigurationSettings.OnRetrievalAction.MoveToFolder:
                    configSummary.Append("Move processed items to:" + System.Environment.NewLine);
                    configSummary.Append(_config.ImportMoveToFolder + "." + System.Environment.NewLine);
                    break;

                case ConfigurationSettings.OnRetrievalAction.DeleteFromInbox:
                    configSummary.Append("Delete processed items." + System.Environment.NewLine);
                    break;

                case ConfigurationSettings.OnRetrievalAction.DoNothing:
                    configSummary.Append("Do nothing with processed items." + System.Environment.NewLine);
                    break;
            }

            configSummary.Append("Export Folder:" + System.Environment.NewLine);
            configSummary.Append(this._config.ExportFolder);

            return configSummary.ToString();

        }

        

        /// <summary>
        /// Lists the page panels in order of their TabIndex values. Each key is the TabIndex text
        /// followed by the Tag, and SortedList orders the values by those keys. The list index plus
        /// one must equal the panel's number, as lstPageSelector_SelectedIndexChanged relies on
        /// that.
        /// </summary>
        private void LoadPageSelector()
        {
            SortedList pageList = new SortedList();

            try
            {
                foreach (Control c in this.pnlAllPages.Controls)
                {
                    if (c.GetType() == typeof(Panel))
                    {
                        // For example, pnlPage4 has TabIndex 3 and Tag "Tax Rates", giving key
                        // "3Tax Rates" and list position 3. Keys compare as strings, so a TabIndex
                        // of 10 would sort before 2. A duplicate key or a panel without a Tag
                        // throws, and the exception is logged below, leaving only the pages added
                        // before it.
                        pageList.Add(c.TabIndex.ToString() + c.Tag.ToString(), c.Tag.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Sage.Data.Tmail.Errors.WriteLog("Error in LoadPageSelector: " + ex.Message, Errors.eTraceLevel.Fail);
            }

            // Setting the data source can already raise SelectedIndexChanged, and the explicit
            // selection below then shows the first page.
            this.lstPageSelector.DataSource = pageList.Values;

            if (this.lstPageSelector.Items.Count > 0)
            {
                this.lstPageSelector.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Runs after the constructor, so the controls are already bound and the tax codes may
        /// still be loading.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            this.LoadPageSelector();

            if (!CheckConfig.CheckProfile(_config.MAPIProfile))
            {
                Errors.WriteLog("frmOptions_Load - Configuration.CheckProfile Failed", Errors.eTraceLevel.Fail);
                
                // A failed profile check is logged, then CheckConfig.SetDefaults is called with
                // the INI file path.
                CheckConfig.SetDefaults(_config.INIFilePath);
            }

            // The snapshot is taken after the constructor's BindData writes and after any defaults
            // are applied, so Cancel restores those values rather than the state before the dialog
            // was created.
            this.StoreCurrentSettings();

            // Exit if profile failed.
            if (_config.MailFolder == string.Empty)
            {
                // Returning ends only this handler; the dialog still opens after the message.
                MessageBox.Show("Microsoft Outlook was not detected, or has not been properly configured.\n\nYou cannot run this product without Microsoft Outlook.", "Outlook Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            
            
        }

        /// <summary>
        /// Hides every child of pnlAllPages and shows the panel named "pnlPage" plus the 1-based
        /// page number, copying its Tag into the location header.
        /// </summary>
        private void SelectPage(int Page)
        {
            foreach (object p in this.pnlAllPages.Controls)
            {
                ((Control)p).Visible = false;
            }

            // The search is by control name and does not recurse into children. When no panel
            // matches, every page stays hidden and the header keeps its old text.
            Control[] pages = this.pnlAllPages.Controls.Find("pnlPage" + Convert.ToString(Page), false);

            if (pages.Length > 0)
            {
                pages[0].Visible = true;
                this.lblLocation.Text = pages[0].Tag.ToString();
            }

        }

        private void lstPageSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List index 3 selects pnlPage4, which holds only because LoadPageSelector ordered
            // pages by TabIndex and pnlPageN has TabIndex N-1.
            SelectPage(this.lstPageSelector.SelectedIndex + 1);
        }

        private void PollOption_CheckedChanged(object sender, EventArgs e)
        {
            this.SetFrequencyView();
        }

        /// <summary>
        /// Enables the interval spinner only when polling is on, and stores the choice in _config
        /// right away.
        /// </summary>
        private void SetFrequencyView()
        {
            this.nudPollInterval.Enabled = rbPollOn.Checked;
            this._config.PollForMessages = rbPollOn.Checked;
        }

        

        private void rbPriceWarnOn_CheckedChanged(object sender, EventArgs e)
        {
            this.SetProceToleranceView();
        }

        private void rbPriceWarnOff_CheckedChanged(object sender, EventArgs e)
        {
            this.SetProceToleranceView();
        }

        /// <summary>
        /// Same pattern for price checking: the tolerance spinner is editable only with
        /// rbPriceWarnOn checked, and UsePriceTolerance follows that button.
        /// </summary>
        private void SetProceToleranceView()
        {
            this.nudPriceTolerance.Enabled = this.rbPriceWarnOn.Checked;
            this._config.UsePriceTolerance = rbPriceWarnOn.Checked;
        }



        /// <summary>
        /// Writes one status-message action into the property chosen by StatusType; any other
        /// StatusType value writes nothing.
        /// </summary>
        private void SaveStatusAction(eStatusActionType StatusType, ConfigurationSettings.StatusMsgAction NewStatusAction)
        {
            switch (StatusType)
            {
                case eStatusActionType.SendReceiptStatusMsg:
                    this._config.SendReceiptStatusMsg = NewStatusAction;
                    break;

                case eStatusActionType.SendAcceptStatusMsg:
                    this._config.SendAcceptStatusMsg = NewStatusAction;
                    break;

                case eStatusActionType.SendRejectStatusMsg:
                    this._config.SendRejectStatusMsg = NewStatusAction;
                    break;

                case eStatusActionType.SendDeleteStatusMsg:
                    this._config.SendDeleteStatusMsg = NewStatusAction;
                    break;
            }
        }

        /// <summary>
        /// These twelve handlers run whenever their button's Checked state changes, whether it is
        /// checked or unchecked. Each one passes its fixed group and action to SaveStatusAction
        /// without reading Checked.
        /// </summary>
        private void rbReceivedCreateSend_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendReceiptStatusMsg, ConfigurationSettings.StatusMsgAction.CreateAndSend);
        }

        private void rbReceivedCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendReceiptStatusMsg, ConfigurationSettings.StatusMsgAction.CreateOnly);
        }

        private void rbReceivedNotCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendReceiptStatusMsg, ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend);
        }

        private void rbAcceptedCreateSend_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendAcceptStatusMsg, ConfigurationSettings.StatusMsgAction.CreateAndSend);
        }

        private void rbAcceptedCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendAcceptStatusMsg, ConfigurationSettings.StatusMsgAction.CreateOnly);
        }

        private void rbAcceptedNotCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendAcceptStatusMsg, ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend);
        }

        private void rbRejectedCreateSend_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendRejectStatusMsg, ConfigurationSettings.StatusMsgAction.CreateAndSend);
        }

        private void rbRejectedCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendRejectStatusMsg, ConfigurationSettings.StatusMsgAction.CreateOnly);
        }

        private void rbRejectedNotCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendRejectStatusMsg, ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend);
        }

        private void rbDeletedCreateSend_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendDeleteStatusMsg, ConfigurationSettings.StatusMsgAction.CreateAndSend);
        }

        private void rbDeletedCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendDeleteStatusMsg, ConfigurationSettings.StatusMsgAction.CreateOnly);
        }

        private void rbDeletedNotCreate_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveStatusAction(eStatusActionType.SendDeleteStatusMsg, ConfigurationSettings.StatusMsgAction.NeitherCreateNorSend);
        }

        /// <summary>
        /// Shared by all three product-code buttons. Testing which button is checked makes the
        /// stored format follow the selected button whichever button raised the event. If none is
        /// checked, HTMLFormat is left unchanged.
        /// </summary>
        private void rbProductCode_CheckedChanged(object sender, EventArgs e)
        {
            if (rbProductCodeShowNone.Checked)
            {
                _config.HTMLFormat = ConfigurationSettings.HTMLView.NoLink;
            }
            else if (rbProductCodeShowOne.Checked)
            {
                _config.HTMLFormat = ConfigurationSettings.HTMLView.OneLink;
            }
            else if (rbProductCodeShowBoth.Checked)
            {
                _config.HTMLFormat = ConfigurationSettings.HTMLView.BothLink;
            }
        }



        /// <summary>
        /// Both outgoing buttons recompute the view from their current Checked states, so the
        /// summary and stored method follow whichever button ends up checked.
        /// </summary>
        private void rbEmailOutGoing_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTransmissionView();
        }

        private void rbFolderOutGoing_CheckedChanged(object sender, EventArgs e)
        {
            this.SetTransmissionView();
        }



        private void llbConfigureEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ConfigureEmail();
        }

        /// <summary>
        /// Copies the settings this dialog can change into the snapshot fields; Load calls it once,
        /// after the profile check.
        /// </summary>
        private void StoreCurrentSettings()
        {
            this._accountsLocation = this._config.AccountsLocation;
            this._automaticallyReleaseMessageReceipts = this._config.AutomaticallyReleaseMessageReceipts;
            this._autoReleaseOutgoingMessages = this._config.AutoReleaseOutgoingMessages;
            this._hideDeletedItems = this._config.HideDeletedItems;
            this._inboxPollDelay = this._config.InboxPollDelay;
            this._mailFolder = this._config.MailFolder;
            this._mailFolderID = this._config.MailFolderID;
            this._mapiProfile = this._config.MAPIProfile;
            this._moveToFolder = this._config.MoveToFolder;
            this._moveToFolderID = this._config.MoveToFolderID;
            this._msgBody = this._config.MsgBody;
            this._msgSubject = this._config.MsgSubject;
            this._pollForMessages = this._config.PollForMessages;
            this._priceTolerance = this._config.PriceTolerance;
            this._sdoPassword = this._config.SDOPassword;
            this._sdoUser = this._config.SDOUser;
            this.uStoredSendAcceptStatusMsg = this._config.SendAcceptStatusMsg;
            this.uStoredSendReceiptStatusMsg = this._config.SendReceiptStatusMsg;
            this.uStoredSendRejectStatusMsg = this._config.SendRejectStatusMsg;
            this.uStoredSendDeleteStatusMsg = this._config.SendDeleteStatusMsg;
            this._usePriceTolerance = this._config.UsePriceTolerance;
            this._vatMapping = this._config.VATMapping;
            this._warnIfNonXMLInProfile = this._config.WarnIfNonXMLInProfile;
            this._gettingMessages = this._config.GettingMessages;
            this._htmlStyle = this._config.HTMLFormat;
            this._actionOnRetrieval = this._config.ActionOnRetrieval;
            this._importMoveToFolder = this._config.ImportMoveToFolder;
            this._importFolder = this._config.ImportFolder;
            this._exportFolder = this._config.ExportFolder;
            this._emailBasic = this._config.TransmissionIncomingEMailBasic;
            this._folderBasic = this._config.TransmissionIncomingFolderBasic;
            this._outgoingTransmission = this._config.TransmissionOutgoing;

        }

        /// <summary>
        /// Writes the snapshot back into _config field by field, undoing changes made live by the
        /// handlers, the bindings and the child setup dialogs.
        /// </summary>
        private void RecoverConfiguration()
        {
            this._config.AutomaticallyReleaseMessageReceipts = this._automaticallyReleaseMessageReceipts;
            this._config.AutoReleaseOutgoingMessages = this._autoReleaseOutgoingMessages;
            this._config.HideDeletedItems = this._hideDeletedItems;
            this._config.InboxPollDelay = this._inboxPollDelay;
            this._config.MailFolder = this._mailFolder;
            this._config.MailFolderID = this._mailFolderID;
            this._config.MAPIProfile = this._mapiProfile;
            this._config.MoveToFolder = this._moveToFolder;
            this._config.MoveToFolderID = this._moveToFolderID;
            this._config.MsgBody = this._msgBody;
            this._config.MsgSubject = this._msgSubject;
            this._config.PollForMessages = this._pollForMessages;
            this._config.PriceTolerance = this._priceTolerance;
            this._config.SDOPassword = this._sdoPassword;
            this._config.SDOUser = this._sdoUser;
            this._config.SendAcceptStatusMsg = this.uStoredSendAcceptStatusMsg;
            this._config.SendReceiptStatusMsg = this.uStoredSendReceiptStatusMsg;
            this._config.SendRejectStatusMsg = this.uStoredSendRejectStatusMsg;
            this._config.SendDeleteStatusMsg = this.uStoredSendDeleteStatusMsg;
            this._config.UsePriceTolerance = this._usePriceTolerance;
            this._config.VATMapping = this._vatMapping;
            this._config.WarnIfNonXMLInProfile = this._warnIfNonXMLInProfile;
            this._config.GettingMessages = this._gettingMessages;
            this._config.HTMLFormat = this._htmlStyle;
            this._config.ActionOnRetrieval = this._actionOnRetrieval;
            this._config.ImportMoveToFolder = this._importMoveToFolder;
            this._config.ImportFolder = this._importFolder;
            this._config.ExportFolder = this._exportFolder;
            this._config.TransmissionIncomingEMailBasic = this._emailBasic;
            this._config.TransmissionIncomingFolderBasic = this._folderBasic;
            this._config.TransmissionOutgoing = this._outgoingTransmission;
        }


        /// <summary>
        /// Runs on the UI thread once DoWork ends. On success it binds the rows to the grid and
        /// swaps the loading label for the grid; on failure it keeps the grid hidden and changes
        /// the label to an error.
        /// </summary>
        private void bgwLoadTaxCodes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._taxCodesLoaded)
            {
                // With AutoGenerateColumns off, only the designer's seven columns appear, each
                // matched to a TaxCodeMap property by its DataPropertyName.
                this.dgvTaxMappings.AutoGenerateColumns = false;
                this.RateType.DataSource = this.FindMappingTypes();
                this.dgvTaxMappings.DataSource = this._taxCodes;

                this.dgvTaxMappings.Visible = true;
                this.lblTaxCodeLoading.Visible = false;
            }
            else
            {
                lblTaxCodeLoading.Text = "Unable to load tax codes.";
            }
        }

        /// <summary>
        /// Runs on a worker thread. The rows are added before the list is bound to the grid, so on
        /// the first load the list's change notifications reach no control from this thread.
        /// </summary>
        private void bgwLoadTaxCodes_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this._taxCodesLoaded)
            {
                // Not supposed to happen, but just in case
                return;
            }

            this._taxCodesLoaded = false;
            // Clearing first means a failed earlier attempt leaves no stale rows behind.
            this._taxCodes.Clear();

            try
            {
                SDOSetup mySDOSetup = SDOSetupFactory.GetInstance(_config.AccountsLocation);

                // Builds one row for each code from 0 to 99 inclusive, 100 rows in all. Each row
                // is built from the code, the current VATMapping string and the accounts setup.
                for (int taxCode = 0; taxCode <= 99; taxCode++)
                {
                    this._taxCodes.Add(new TaxCodeMap(taxCode, _config.VATMapping, mySDOSetup));
                }

                this._taxCodesLoaded = true;
            }
            catch (Exception ex)
            {
                // Any exception stops the loop and leaves _taxCodesLoaded false, so the rows
                // already added are never shown or saved.
                Errors.WriteLog("Error loading TaxCodes: " + ex.Message, Errors.eTraceLevel.Fail);
            }
        }

        /// <summary>
        /// Requests cancellation of a tax-code load still running when the dialog closes.
        /// </summary>
        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bgwLoadTaxCodes.IsBusy)
            {
                this.bgwLoadTaxCodes.CancelAsync();
            }
        }

        




        private void llbConfigureFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ConfigureFolders();
        }



        /// <summary>
        /// Redraws the gradient behind both header panels on every paint of the form; their labels
        /// use a transparent background and white text drawn over it.
        /// </summary>
        private void frmOptions_Paint(object sender, PaintEventArgs e)
        {
            GradientBackground.PaintGradient(this.pnlNavigationHeader);
            GradientBackground.PaintGradient(this.pnlLocation);
        }



        /// <summary>
        /// Handling this event keeps the grid from showing its default error dialog for a bad cell
        /// value, for example a MapType not among the Rate Type choices. The error is logged
        /// instead.
        /// </summary>
        private void dgvTaxMappings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Errors.WriteLog("Error in frmOptions, dgvTaxMappings DataError: " + e.Exception.Message, Errors.eTraceLevel.Exception);
            e.Cancel = true;
        }


        #endregion







        #region Collect Configuration

        
        /// <summary>
        /// Opens the email setup dialog on the same _config. On OK it rebinds every control so the
        /// summary and options show the new values, and returns whether OK was chosen.
        /// </summary>
        private bool ConfigureEmail()
        {
            frmOutlookSetup frmOutlookSetup = new frmOutlookSetup(_config);
            DialogResult result = frmOutlookSetup.ShowDialog();
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            frmOutlookSetup.Dispose();

            if (result == DialogResult.OK)
            {
                this.BindData();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Folder counterpart of ConfigureEmail; it shows frmFolderSetup and rebinds the controls
        /// on OK.
        /// </summary>
        private bool ConfigureFolders()
        {
            frmFolderSetup frmConfigFolder = new frmFolderSetup(_config);
            DialogResult result = frmConfigFolder.ShowDialog();
            frmConfigFolder.Dispose();

            if (result == DialogResult.OK)
            {
                this.BindData();
                return true;
            }
            else
            {
                return false;
            }

        }








        #endregion

        /// <summary>
        /// Click is raised after the box toggles, so Checked already holds the new state. Ticking
        /// the box opens email setup, and the tick stays only if that dialog returns OK. Unticking
        /// opens nothing.
        /// </summary>
        private void chkEmailIncoming_Click(object sender, EventArgs e)
        {
            if (this.chkEmailIncoming.Checked)
            {
                this.chkEmailIncoming.Checked = this.ConfigureEmail();
            }
        }

        /// <summary>
        /// Folder counterpart: ticking opens folder setup, and the tick stays only if that dialog
        /// returns OK.
        /// </summary>
        private void chkFoderIncoming_Click(object sender, EventArgs e)
        {
            if (this.chkFoderIncoming.Checked)
            {
                this.chkFoderIncoming.Checked = this.ConfigureFolders();
            }
        }
    }
}
