using System;
using System.Collections.Generic;
using MailStore;
using Sage.Data.Tmail;
using Sage.Interop;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// Collects messages from the mail folder they arrive in (MailFolderID): each mail carrying a message XML
    /// attachment becomes an incoming message, and the mail is then moved, deleted or kept as ActionOnRetrieval says.
    /// </summary>
    public class Mailbox
    {
        private readonly ConfigurationSettings _config;
        private readonly OutlookInterop _mail;
        private readonly List<MailItem> _items = new List<MailItem>();

        /// <summary>
        /// Logs on to the mail profile and takes the items the folder holds now; moving or deleting one while they
        /// are processed does not renumber the others.
        /// </summary>
        public Mailbox(ConfigurationSettings config)
        {
            _config = config;
            _mail = new OutlookInterop(config.MAPIProfile, config.MAPIPassword);
            if (config.MailFolderID != string.Empty) { _mail.FolderID = config.MailFolderID; }
            int count = _mail.ItemCount;
            for (int i = 1; i <= count; i++)
            {
                _items.Add(_mail.GetItem(i));
            }
        }

        /// <summary>
        /// Processes item number itemNumber (from 1) of the folder. A mail without a message is left where it is.
        /// </summary>
        public void ProcessItem(int itemNumber)
        {
            if (itemNumber < 1 || itemNumber > _items.Count) { return; }
            MailItem item = _items[itemNumber - 1];
            try
            {
                bool isMessage = false;
                foreach (MailAttachment attachment in item.Attachments)
                {
                    isMessage |= MessageExchange.Receive(_config, attachment.Content, item.SenderName, item.SenderAddress,
                        string.Join(";", item.Recipients.ToArray()), item.Subject, item.Body, item.Received, item.EntryID + "#" + attachment.Name);
                }
                if (!isMessage)
                {
                    if (_config.WarnIfNonXMLInProfile)
                    {
                        Errors.WriteLog("The mail '" + item.Subject + "' from " + item.SenderAddress + " in " + _mail.FolderID +
                            " carries no message; it is left there.", Errors.eTraceLevel.IWarning);
                    }
                    return;
                }
                switch (_config.ActionOnRetrieval)
                {
                    case ConfigurationSettings.OnRetrievalAction.MoveToFolder:
                        _mail.Move(item, _config.MoveToFolderID);
                        break;
                    case ConfigurationSettings.OnRetrievalAction.DeleteFromInbox:
                        _mail.Delete(item);
                        break;
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in Mailbox.ProcessItem: " + ex.Message, Errors.eTraceLevel.IError);
            }
        }
    }
}
