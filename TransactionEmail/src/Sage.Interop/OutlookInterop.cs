using System;
using System.Collections.Generic;
using MailStore;

namespace Sage.Interop
{
    /// <summary>
    /// A logged-on connection to the user's mail client (the MailStore stand-in): the folder that
    /// messages are collected from, moving, deleting and sending mail, send/receive and folder
    /// selection.
    /// </summary>
    public class OutlookInterop : IDisposable
    {
        /// <summary>
        /// The kinds of item a mail client folder holds by default.
        /// </summary>
        public enum OlItemType
        {
            olMailItem = 0
        }

        private MailSession _session;

        /// <summary>
        /// Logs on to the mail profile; throws when the profile is unknown or the password is wrong.
        /// </summary>
        public OutlookInterop(string mapiProfile, string mapiPassword)
        {
            _session = MailSession.Logon(mapiProfile, mapiPassword);
            FolderID = MailSession.Inbox;
        }

        /// <summary>
        /// Names of the mail client's profiles; empty, never null, when there are none.
        /// </summary>
        public static string[] GetProfiles()
        {
            return MailSession.GetProfiles();
        }

        /// <summary>
        /// EntryID of the folder that ItemCount and GetItem read (the configured MailFolderID);
        /// the Inbox until it is set.
        /// </summary>
        public string FolderID { get; set; }

        /// <summary>
        /// False when the profile works offline (or the connection is closed).
        /// </summary>
        public bool IsConnected
        {
            get { return _session != null && !_session.Offline; }
        }

        /// <summary>
        /// Number of items in the folder FolderID names.
        /// </summary>
        public int ItemCount
        {
            get { return Session.GetItems(FolderID).Count; }
        }

        /// <summary>
        /// Item number <paramref name="index"/> (from 1) of the folder FolderID names.
        /// </summary>
        public MailItem GetItem(int index)
        {
            List<MailItem> items = Session.GetItems(FolderID);
            if (index < 1 || index > items.Count)
            {
                throw new ArgumentOutOfRangeException("index", "There is no item " + index + " in folder " + FolderID + ".");
            }
            return items[index - 1];
        }

        /// <summary>
        /// Moves the item to the folder with that EntryID.
        /// </summary>
        public void Move(MailItem item, string folderId)
        {
            Session.Move(item, folderId);
        }

        /// <summary>
        /// Deletes the item (it goes to Deleted Items).
        /// </summary>
        public void Delete(MailItem item)
        {
            Session.Delete(item);
        }

        /// <summary>
        /// Puts a mail with one text attachment (none when attachmentName is empty) into the Outbox.
        /// </summary>
        public void SendMail(string to, string subject, string body, string attachmentName, string attachmentContent)
        {
            MailItem item = new MailItem { Subject = subject ?? string.Empty, Body = body ?? string.Empty };
            foreach (string address in (to ?? string.Empty).Split(';'))
            {
                if (address.Trim().Length > 0)
                {
                    item.Recipients.Add(address.Trim());
                }
            }
            if (!string.IsNullOrEmpty(attachmentName))
            {
                item.Attachments.Add(new MailAttachment { Name = attachmentName, Content = attachmentContent });
            }
            Session.Send(item);
        }

        /// <summary>
        /// Sends what waits in the Outbox and delivers it (nothing moves while offline).
        /// </summary>
        public void SendReceive()
        {
            Session.SendReceive();
        }

        /// <summary>
        /// Lets the user pick a folder; returns its EntryID, or string.Empty on cancel.
        /// </summary>
        public string BrowseForFolder()
        {
            return Session.ShowFolderDialog();
        }

        /// <summary>
        /// True when the folder's default item type is <paramref name="itemType"/>.
        /// </summary>
        public bool IsFolderType(string folderId, OlItemType itemType)
        {
            return "ol" + Session.GetFolderType(folderId) + "Item" == itemType.ToString();
        }

        /// <summary>
        /// Display name of the folder with that EntryID.
        /// </summary>
        public string GetFolderNameFromID(string folderId)
        {
            Session.GetFolderType(folderId); // throws for a folder that does not exist
            return folderId.Substring(folderId.LastIndexOf('/') + 1);
        }

        /// <summary>
        /// Closes the connection; safe to call more than once.
        /// </summary>
        public void Dispose()
        {
            _session = null;
        }

        private MailSession Session
        {
            get
            {
                if (_session == null)
                {
                    throw new ObjectDisposedException("OutlookInterop");
                }
                return _session;
            }
        }
    }
}
