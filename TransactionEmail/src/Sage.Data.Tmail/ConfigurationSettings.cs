using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Sage.Data.Tmail
{
    /// <summary>
    /// The program's settings for one company, kept in an INI file in its accounts data folder.
    /// Every getter reads the file and every setter writes it at once, so all objects on one
    /// company see the same values and nothing is lost if the program stops.
    /// </summary>
    public class ConfigurationSettings
    {
        /// <summary>How outgoing messages are transmitted.</summary>
        public enum TransmissionMethod
        {
            Unknown = 0,
            Email = 1,
            Outlook = Email,
            Folder = 2,
            Fax = Folder
        }

        /// <summary>Whether a status message is created and sent back.</summary>
        public enum StatusMsgAction
        {
            NeitherCreateNorSend = 0,
            Never = NeitherCreateNorSend,
            CreateOnly = 1,
            CreateAndSend = 2
        }

        /// <summary>Which product codes are shown on orders and invoices.</summary>
        public enum HTMLView
        {
            NoLink = 0,
            OneLink = 1,
            BothLink = 2
        }

        /// <summary>What happens to the original mail or file once it is imported.</summary>
        public enum OnRetrievalAction
        {
            MoveToFolder = 0,
            MoveMessage = MoveToFolder,
            DeleteFromInbox = 1,
            DeleteOriginal = DeleteFromInbox,
            DeleteMessage = DeleteFromInbox,
            DoNothing = 2,
            KeepOriginal = DoNothing
        }

        /// <summary>The retrieval action as the folder set-up keeps it (same stored value).</summary>
        public enum OnImportAction
        {
            MoveMessage = 0,
            DeleteMessage = 1,
            KeepMessage = 2
        }

        /// <summary>File name of the settings file in the accounts data folder.</summary>
        public const string IniFileName = "TransactionEmail.ini";
        /// <summary>File name of the message database in the accounts data folder.</summary>
        public const string DatabaseFileName = "TransactionEmail.db";
        /// <summary>Folder, inside the accounts data folder, of the program's own folders.</summary>
        public const string DataFolderName = "TransactionEmail";

        private const string Section = "[Settings]";
        private static readonly object _iniLock = new object();
        private readonly string _accountsLocation;
        private readonly string _iniFilePath;

        /// <summary>
        /// Settings of the company whose accounts data is in accountsDataPath.
        /// </summary>
        public ConfigurationSettings(string accountsDataPath)
        {
            _accountsLocation = accountsDataPath;
            _iniFilePath = Path.Combine(accountsDataPath, IniFileName);
        }

        #region Locations

        public string AccountsLocation { get { return _accountsLocation; } }
        public string INIFilePath { get { return _iniFilePath; } }
        public string DatabasePath { get { return Path.Combine(_accountsLocation, DatabaseFileName); } }

        /// <summary>
        /// Folder the accounts program writes outbound XML documents into.
        /// </summary>
        public string ApplicationDataPath
        {
            get { return Path.Combine(Path.Combine(_accountsLocation, DataFolderName), "Outbound"); }
        }

        #endregion

        #region Settings

        public bool HasConfiguration { get { return GetBool("HasConfiguration"); } set { Set("HasConfiguration", value); } }
        public bool GettingMessages { get { return GetBool("GettingMessages"); } set { Set("GettingMessages", value); } }
        public string HelpFilePath { get { return Get("HelpFilePath"); } }

        public bool TransmissionIncomingEMailBasic { get { return GetBool("TransmissionIncomingEMailBasic"); } set { Set("TransmissionIncomingEMailBasic", value); } }
        public bool TransmissionIncomingFolderBasic { get { return GetBool("TransmissionIncomingFolderBasic"); } set { Set("TransmissionIncomingFolderBasic", value); } }
        public TransmissionMethod TransmissionOutgoing { get { return GetEnum<TransmissionMethod>("TransmissionOutgoing"); } set { Set("TransmissionOutgoing", value); } }
        public int InboxPollDelay { get { return (int)GetLong("InboxPollDelay"); } set { Set("InboxPollDelay", value); } }
        public bool PollForMessages { get { return GetBool("PollForMessages"); } set { Set("PollForMessages", value); } }

        public StatusMsgAction SendReceiptStatusMsg { get { return GetEnum<StatusMsgAction>("SendReceiptStatusMsg"); } set { Set("SendReceiptStatusMsg", value); } }
        public StatusMsgAction SendAcceptStatusMsg { get { return GetEnum<StatusMsgAction>("SendAcceptStatusMsg"); } set { Set("SendAcceptStatusMsg", value); } }
        public StatusMsgAction SendRejectStatusMsg { get { return GetEnum<StatusMsgAction>("SendRejectStatusMsg"); } set { Set("SendRejectStatusMsg", value); } }
        public StatusMsgAction SendDeleteStatusMsg { get { return GetEnum<StatusMsgAction>("SendDeleteStatusMsg"); } set { Set("SendDeleteStatusMsg", value); } }
        public bool AutomaticallyReleaseMessageReceipts { get { return GetBool("AutomaticallyReleaseMessageReceipts"); } set { Set("AutomaticallyReleaseMessageReceipts", value); } }
        public bool AutoReleaseOutgoingMessages { get { return GetBool("AutoReleaseOutgoingMessages"); } set { Set("AutoReleaseOutgoingMessages", value); } }
        public bool HideDeletedItems { get { return GetBool("HideDeletedItems"); } set { Set("HideDeletedItems", value); } }

        /// <summary>Price tolerance in percent.</summary>
        public float PriceTolerance
        {
            get
            {
                float value;
                return float.TryParse(Get("PriceTolerance"), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
            }
            set { Set("PriceTolerance", value); }
        }
        public bool UsePriceTolerance { get { return GetBool("UsePriceTolerance"); } set { Set("UsePriceTolerance", value); } }
        public HTMLView HTMLFormat { get { return GetEnum<HTMLView>("HTMLFormat"); } set { Set("HTMLFormat", value); } }

        /// <summary>One mapping character for each tax code T0-T99, in order.</summary>
        public string VATMapping { get { return Get("VATMapping"); } set { Set("VATMapping", value); } }

        public string MAPIProfile { get { return Get("MAPIProfile"); } set { Set("MAPIProfile", value); } }
        public string MAPIPassword { get { return Get("MAPIPassword"); } set { Set("MAPIPassword", value); } }
        /// <summary>Names of the mail client's profiles; empty, never null, when there are none.</summary>
        public string[] GetProfiles() { return Sage.Interop.OutlookInterop.GetProfiles(); }
        public string MailFolder { get { return Get("MailFolder"); } set { Set("MailFolder", value); } }
        public string MailFolderID { get { return Get("MailFolderID"); } set { Set("MailFolderID", value); } }
        public string MoveToFolder { get { return Get("MoveToFolder"); } set { Set("MoveToFolder", value); } }
        public string MoveToFolderID { get { return Get("MoveToFolderID"); } set { Set("MoveToFolderID", value); } }
        public bool WarnIfNonXMLInProfile { get { return GetBool("WarnIfNonXMLInProfile"); } set { Set("WarnIfNonXMLInProfile", value); } }

        /// <summary>What is done with the original once imported, by email and by folder alike.</summary>
        public OnRetrievalAction ActionOnRetrieval { get { return GetEnum<OnRetrievalAction>("ActionOnRetrieval"); } set { Set("ActionOnRetrieval", value); } }
        /// <summary>ActionOnRetrieval under the folder set-up's type.</summary>
        public OnImportAction ImportActionOnRetrieval
        {
            get { return (OnImportAction)ActionOnRetrieval; }
            set { ActionOnRetrieval = (OnRetrievalAction)value; }
        }
        public string ImportFolder { get { return Get("ImportFolder"); } set { Set("ImportFolder", value); } }
        public string ImportMoveToFolder { get { return Get("ImportMoveToFolder"); } set { Set("ImportMoveToFolder", value); } }
        public string ExportFolder { get { return Get("ExportFolder"); } set { Set("ExportFolder", value); } }

        public string MsgSubject { get { return Get("MsgSubject"); } set { Set("MsgSubject", value); } }
        public string MsgBody { get { return Get("MsgBody"); } set { Set("MsgBody", value); } }
        public string SDOUser { get { return Get("SDOUser"); } set { Set("SDOUser", value); } }
        public string SDOPassword { get { return Get("SDOPassword"); } set { Set("SDOPassword", value); } }

        public long WinPosLeft { get { return GetLong("WinPosLeft"); } set { Set("WinPosLeft", value); } }
        public long WinPosTop { get { return GetLong("WinPosTop"); } set { Set("WinPosTop", value); } }
        public long WinPosWidth { get { return GetLong("WinPosWidth"); } set { Set("WinPosWidth", value); } }
        public long WinPosHeight { get { return GetLong("WinPosHeight"); } set { Set("WinPosHeight", value); } }
        public long WinPosHorizontalSplit { get { return GetLong("WinPosHorizontalSplit"); } set { Set("WinPosHorizontalSplit", value); } }
        public long WinPosVerticalSplit { get { return GetLong("WinPosVerticalSplit"); } set { Set("WinPosVerticalSplit", value); } }
        public long MappingWinPosLeft { get { return GetLong("MappingWinPosLeft"); } set { Set("MappingWinPosLeft", value); } }
        public long MappingWinPosTop { get { return GetLong("MappingWinPosTop"); } set { Set("MappingWinPosTop", value); } }
        public long MappingWinPosWidth { get { return GetLong("MappingWinPosWidth"); } set { Set("MappingWinPosWidth", value); } }
        public long MappingWinPosHeight { get { return GetLong("MappingWinPosHeight"); } set { Set("MappingWinPosHeight", value); } }

        #endregion

        #region Defaults

        /// <summary>
        /// The value of every setting that has one before the user chooses, for the company whose
        /// accounts data is in accountsFolder. A setting left out here reads as empty, false or 0.
        /// </summary>
        public static Dictionary<string, string> DefaultValues(string accountsFolder)
        {
            string dataFolder = Path.Combine(accountsFolder, DataFolderName);
            Dictionary<string, string> defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            defaults["HasConfiguration"] = "False";
            defaults["TransmissionIncomingEMailBasic"] = "True";
            defaults["TransmissionIncomingFolderBasic"] = "False";
            defaults["TransmissionOutgoing"] = TransmissionMethod.Email.ToString();
            defaults["InboxPollDelay"] = "5";
            defaults["PollForMessages"] = "True";
            defaults["SendReceiptStatusMsg"] = StatusMsgAction.CreateAndSend.ToString();
            defaults["SendAcceptStatusMsg"] = StatusMsgAction.CreateAndSend.ToString();
            defaults["SendRejectStatusMsg"] = StatusMsgAction.CreateAndSend.ToString();
            defaults["SendDeleteStatusMsg"] = StatusMsgAction.CreateAndSend.ToString();
            defaults["AutoReleaseOutgoingMessages"] = "True";
            defaults["AutomaticallyReleaseMessageReceipts"] = "True";
            defaults["PriceTolerance"] = "0";
            defaults["HTMLFormat"] = HTMLView.OneLink.ToString();
            defaults["ActionOnRetrieval"] = OnRetrievalAction.DeleteFromInbox.ToString();
            defaults["ImportFolder"] = Path.Combine(dataFolder, "Import");
            defaults["ImportMoveToFolder"] = Path.Combine(dataFolder, "Imported");
            defaults["ExportFolder"] = Path.Combine(dataFolder, "Export");
            defaults["MsgSubject"] = TmailConstants.ApplicationName + " message";
            return defaults;
        }

        /// <summary>
        /// Writes the given values into an INI file in one go. Keys already there are kept unless
        /// overwrite is set.
        /// </summary>
        public static void WriteValues(string iniFilePath, IDictionary<string, string> values, bool overwrite)
        {
            lock (_iniLock)
            {
                List<string> lines = File.Exists(iniFilePath) ? new List<string>(File.ReadAllLines(iniFilePath)) : new List<string> { Section };
                foreach (KeyValuePair<string, string> value in values)
                {
                    string entry = value.Key + "=" + Escape(value.Value);
                    int index = FindKey(lines, value.Key);
                    if (index < 0) lines.Add(entry);
                    else if (overwrite) lines[index] = entry;
                }
                File.WriteAllLines(iniFilePath, lines.ToArray());
            }
        }

        /// <summary>
        /// The stored value of key in an INI file, or null when it is not stored.
        /// </summary>
        public static string ReadValue(string iniFilePath, string key)
        {
            lock (_iniLock)
            {
                if (!File.Exists(iniFilePath)) return null;
                string[] lines = File.ReadAllLines(iniFilePath);
                int index = FindKey(lines, key);
                return index < 0 ? null : Unescape(lines[index].Substring(lines[index].IndexOf('=') + 1));
            }
        }

        private static int FindKey(IList<string> lines, string key)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        // Line breaks are kept on one line as %0D/%0A, and '%' itself as %25.
        private static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        private static string Unescape(string value)
        {
            return Regex.Replace(value, "%(25|0D|0A)", m => m.Value == "%25" ? "%" : m.Value == "%0D" ? "\r" : "\n");
        }

        #endregion

        #region Storage

        private string Get(string key)
        {
            string value = ReadValue(_iniFilePath, key);
            if (value == null && !DefaultValues(_accountsLocation).TryGetValue(key, out value)) value = string.Empty;
            return value;
        }

        private bool GetBool(string key)
        {
            bool value;
            return bool.TryParse(Get(key), out value) && value;
        }

        private long GetLong(string key)
        {
            long value;
            return long.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private T GetEnum<T>(string key) where T : struct
        {
            T value;
            return Enum.TryParse(Get(key), true, out value) ? value : default(T);
        }

        private void Set(string key, object value)
        {
            WriteValues(_iniFilePath, new Dictionary<string, string> { { key, Convert.ToString(value, CultureInfo.InvariantCulture) } }, true);
        }

        #endregion
    }
}
