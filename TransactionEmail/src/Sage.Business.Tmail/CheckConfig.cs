using System;
using System.Collections.Generic;
using System.IO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// Finds, fills in and checks the program's settings.
    /// </summary>
    public static class CheckConfig
    {
        /// <summary>
        /// Result of checking the whole configuration.
        /// </summary>
        public class CheckConfigResults
        {
            private readonly List<string> _errors = new List<string>();

            /// <summary>The email (mail client) settings are usable, or email is not used.</summary>
            public bool IsEmailValid { get; internal set; }
            /// <summary>The folder settings are usable, or folders are not used.</summary>
            public bool IsFolderValid { get; internal set; }
            /// <summary>Every check that ran passed.</summary>
            public bool IsAllValid { get { return _errors.Count == 0; } }
            /// <summary>One line for each missing or invalid setting.</summary>
            public string ValidationErrorsMessage { get { return string.Join(Environment.NewLine, _errors.ToArray()); } }

            internal bool Check(bool valid, string error)
            {
                if (!valid) _errors.Add(error);
                return valid;
            }
        }

        /// <summary>
        /// Result of checking part of the configuration.
        /// </summary>
        public class ValidationReturn : CheckConfigResults
        {
        }

        /// <summary>
        /// The settings of the company whose accounts data is in accountsDataPath, or null when
        /// that path names no existing folder (the program runs only for a company's data).
        /// </summary>
        public static ConfigurationSettings GetConfiguration(string accountsDataPath)
        {
            if (string.IsNullOrEmpty(accountsDataPath) || !Directory.Exists(accountsDataPath)) return null;

            ConfigurationSettings config = new ConfigurationSettings(accountsDataPath);
            try
            {
                Directory.CreateDirectory(config.ApplicationDataPath);
            }
            catch (Exception ex)
            {
                Errors.WriteLog("CheckConfig.GetConfiguration: cannot create " + config.ApplicationDataPath + ": " + ex.Message, Errors.eTraceLevel.Error);
            }
            return config;
        }

        /// <summary>
        /// Writes a default for every setting that the INI file does not hold yet, and creates the
        /// default folders it names. Values already stored are kept.
        /// </summary>
        public static void SetDefaults(string iniFilePath)
        {
            Dictionary<string, string> defaults = ConfigurationSettings.DefaultValues(Path.GetDirectoryName(Path.GetFullPath(iniFilePath)));
            ConfigurationSettings.WriteValues(iniFilePath, defaults, false);
            // Without a known profile, the mail client's first profile and its Inbox are taken, so
            // that an empty MailFolder means no mail client was found.
            string[] profiles = Sage.Interop.OutlookInterop.GetProfiles();
            if (profiles.Length > 0 && !CheckProfile(ConfigurationSettings.ReadValue(iniFilePath, "MAPIProfile")))
            {
                ConfigurationSettings.WriteValues(iniFilePath, new Dictionary<string, string> { { "MAPIProfile", profiles[0] }, { "MailFolder", "Inbox" }, { "MailFolderID", "Inbox" } }, true);
            }
            foreach (string key in new string[] { "ImportFolder", "ImportMoveToFolder", "ExportFolder" })
            {
                if (ConfigurationSettings.ReadValue(iniFilePath, key) != defaults[key]) continue;
                try
                {
                    Directory.CreateDirectory(defaults[key]);
                }
                catch (Exception ex)
                {
                    Errors.WriteLog("CheckConfig.SetDefaults: cannot create " + defaults[key] + ": " + ex.Message, Errors.eTraceLevel.Error);
                }
            }
        }

        /// <summary>
        /// True when the mail client has the profile mapiProfile.
        /// </summary>
        public static bool CheckProfile(string mapiProfile)
        {
            return Array.IndexOf(Sage.Interop.OutlookInterop.GetProfiles(), mapiProfile) >= 0;
        }

        private static bool LogsOn(ConfigurationSettings config)
        {
            try
            {
                using (new Sage.Interop.OutlookInterop(config.MAPIProfile, config.MAPIPassword)) { return true; }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the whole configuration.
        /// </summary>
        public static CheckConfigResults ValidateConfig(ConfigurationSettings config)
        {
            return ValidateConfig(config, ValidationType.All);
        }

        /// <summary>
        /// Checks the settings that type selects: Email and Folder check their transport's
        /// settings whether or not it is in use; All checks everything, each transport only when
        /// it is in use.
        /// </summary>
        public static ValidationReturn ValidateConfig(ConfigurationSettings config, ValidationType type)
        {
            ValidationReturn result = new ValidationReturn();
            bool useEmail = config.TransmissionIncomingEMailBasic || config.TransmissionOutgoing == ConfigurationSettings.TransmissionMethod.Email;
            bool useFolder = config.TransmissionIncomingFolderBasic || config.TransmissionOutgoing == ConfigurationSettings.TransmissionMethod.Folder;
            bool move = config.ActionOnRetrieval == ConfigurationSettings.OnRetrievalAction.MoveToFolder;

            result.IsEmailValid = true;
            if (type == ValidationType.Email || (type == ValidationType.All && useEmail))
            {
                result.IsEmailValid &= result.Check(LogsOn(config), "MAPIProfile: no mail profile is chosen, or it does not log on with the password given.");
                result.IsEmailValid &= result.Check(config.MailFolderID.Length > 0, "MailFolder: no mail folder to collect messages from is chosen.");
                if (move && config.TransmissionIncomingEMailBasic)
                {
                    result.IsEmailValid &= result.Check(config.MoveToFolderID.Length > 0, "MoveToFolder: no mail folder to move collected messages to is chosen.");
                }
            }

            result.IsFolderValid = true;
            if (type == ValidationType.Folder || (type == ValidationType.All && useFolder))
            {
                result.IsFolderValid &= result.Check(Directory.Exists(config.ImportFolder), "ImportFolder: the folder to import messages from does not exist.");
                result.IsFolderValid &= result.Check(Directory.Exists(config.ExportFolder), "ExportFolder: the folder to export messages to does not exist.");
                if (move && config.TransmissionIncomingFolderBasic)
                {
                    result.IsFolderValid &= result.Check(Directory.Exists(config.ImportMoveToFolder), "ImportMoveToFolder: the folder to move imported files to does not exist.");
                }
            }

            if (type == ValidationType.All)
            {
                result.Check(Directory.Exists(config.AccountsLocation), "AccountsLocation: the accounts data folder does not exist.");
                result.Check(config.TransmissionIncomingEMailBasic || config.TransmissionIncomingFolderBasic, "Transmission: no way to receive messages is chosen.");
                result.Check(config.TransmissionOutgoing != ConfigurationSettings.TransmissionMethod.Unknown, "TransmissionOutgoing: no way to send messages is chosen.");
                result.Check(config.InboxPollDelay >= 1 && config.InboxPollDelay <= 99, "InboxPollDelay: the interval must be 1 to 99 minutes.");
                result.Check(config.PriceTolerance >= 0 && config.PriceTolerance <= 100, "PriceTolerance: the tolerance must be 0 to 100 percent.");
                result.Check(config.VATMapping.Length == 100, "VATMapping: the tax rates are not mapped for all 100 tax codes.");
            }
            return result;
        }
    }
}
