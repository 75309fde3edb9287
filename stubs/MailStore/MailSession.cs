// Stand-in for the user's mail client. Mail is kept in a folder tree whose root the environment
// variable TMAIL_MAILSTORE names:
//   <root>/<profile>/profile.xml     <Profile><Password/><Address/><Offline>false</Offline></Profile>
//   <root>/<profile>/<folder>/...    mail folders (Inbox, Outbox, Sent Items, Deleted Items, user folders)
//   <folder>/folder.type             optional: the folder's item type (Mail when absent, e.g. Contact)
//   <folder>/*.xml                   one file per mail item (format in MailItem.cs)
// A folder's EntryID is its path in the profile with "/" between the names, e.g. "Inbox/Processed".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MailStore
{
    /// <summary>
    /// A logged-on session on one profile of the mail store.
    /// </summary>
    public class MailSession
    {
        /// <summary>
        /// The environment variable that names the mail store's root folder.
        /// </summary>
        public const string RootVariable = "TMAIL_MAILSTORE";
        public const string Inbox = "Inbox";
        public const string Outbox = "Outbox";
        public const string SentItems = "Sent Items";
        public const string DeletedItems = "Deleted Items";

        private const string ProfileFile = "profile.xml";
        private const string TypeFile = "folder.type";

        private readonly string _profilePath;

        private MailSession(string profile, string profilePath, XElement settings)
        {
            Profile = profile;
            _profilePath = Path.GetFullPath(profilePath).TrimEnd(Path.DirectorySeparatorChar);
            Address = (string)settings.Element("Address") ?? string.Empty;
            Offline = string.Equals((string)settings.Element("Offline"), "true", StringComparison.OrdinalIgnoreCase);
            foreach (string folder in new[] { Inbox, Outbox, SentItems, DeletedItems })
            {
                Directory.CreateDirectory(Path.Combine(_profilePath, folder));
            }
        }

        public string Profile { get; private set; }
        public string Address { get; private set; }

        /// <summary>
        /// True for a profile marked offline: send/receive then leaves the Outbox as it is.
        /// </summary>
        public bool Offline { get; private set; }

        private static string Root
        {
            get { return Environment.GetEnvironmentVariable(RootVariable) ?? string.Empty; }
        }

        /// <summary>
        /// Names of the store's profiles (empty when the store is not set up).
        /// </summary>
        public static string[] GetProfiles()
        {
            if (Root.Length == 0 || !Directory.Exists(Root))
            {
                return new string[0];
            }
            return Directory.GetDirectories(Root)
                .Where(d => File.Exists(Path.Combine(d, ProfileFile)))
                .Select(Path.GetFileName)
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// Logs on to a profile; throws for an unknown profile or a wrong password.
        /// </summary>
        public static MailSession Logon(string profile, string password)
        {
            if (string.IsNullOrEmpty(profile) || !GetProfiles().Contains(profile))
            {
                throw new InvalidOperationException("The mail profile '" + profile + "' does not exist.");
            }
            string path = Path.Combine(Root, profile);
            XElement settings = XDocument.Load(Path.Combine(path, ProfileFile)).Root;
            if (((string)settings.Element("Password") ?? string.Empty) != (password ?? string.Empty))
            {
                throw new UnauthorizedAccessException("The password for mail profile '" + profile + "' is wrong.");
            }
            return new MailSession(profile, path, settings);
        }

        /// <summary>
        /// EntryIDs of all folders of the profile, sorted.
        /// </summary>
        public string[] GetFolders()
        {
            return Directory.GetDirectories(_profilePath, "*", SearchOption.AllDirectories)
                .Select(d => d.Substring(_profilePath.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
                .OrderBy(d => d, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// The kind of item the folder holds: "Mail" unless its folder.type file says otherwise.
        /// </summary>
        public string GetFolderType(string folderId)
        {
            string typeFile = Path.Combine(FolderPath(folderId), TypeFile);
            return File.Exists(typeFile) ? File.ReadAllText(typeFile).Trim() : "Mail";
        }

        /// <summary>
        /// The mail items of a folder, by received time, then file name.
        /// </summary>
        public List<MailItem> GetItems(string folderId)
        {
            return Directory.GetFiles(FolderPath(folderId), "*.xml")
                .Select(f => Read(folderId, Path.GetFileName(f)))
                .OrderBy(i => i.Received).ThenBy(i => i.EntryID, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// Moves an item into another folder of the profile; the item takes its new EntryID.
        /// </summary>
        public void Move(MailItem item, string folderId)
        {
            string target = FolderPath(folderId);
            string name = Path.GetFileName(ItemPath(item.EntryID));
            if (File.Exists(Path.Combine(target, name)))
            {
                name = NewFileName(item);
            }
            File.Move(ItemPath(item.EntryID), Path.Combine(target, name));
            item.FolderID = folderId;
            item.EntryID = folderId + "/" + name;
        }

        /// <summary>
        /// Deletes an item: it goes to Deleted Items, and from there it is removed.
        /// </summary>
        public void Delete(MailItem item)
        {
            if (item.FolderID == DeletedItems)
            {
                File.Delete(ItemPath(item.EntryID));
            }
            else
            {
                Move(item, DeletedItems);
            }
        }

        /// <summary>
        /// Sends an item from this profile through the Outbox: delivered at once, as send/receive does, unless the
        /// profile is offline, when it waits there until the next send/receive.
        /// </summary>
        public void Send(MailItem item)
        {
            item.SenderName = Profile;
            item.SenderAddress = Address;
            item.Received = DateTime.Now;
            item.FolderID = Outbox;
            item.EntryID = Outbox + "/" + Write(_profilePath, Outbox, item);
            SendReceive();
        }

        /// <summary>
        /// Moves the Outbox to Sent Items and delivers a copy of each item into the Inbox of every
        /// profile of the store whose address is one of its recipients. Does nothing when offline.
        /// </summary>
        public void SendReceive()
        {
            if (Offline)
            {
                return;
            }
            List<MailItem> items = GetItems(Outbox);
            if (items.Count == 0)
            {
                return;
            }
            // Each profile's address is read once, for all the items.
            var inboxes = GetProfiles().Select(p => Path.Combine(Root, p))
                .Select(path => new { Path = path, Address = (string)XDocument.Load(Path.Combine(path, ProfileFile)).Root.Element("Address") ?? string.Empty })
                .Where(p => p.Address.Length > 0).ToList();
            foreach (MailItem item in items)
            {
                foreach (var inbox in inboxes.Where(p => item.Recipients.Contains(p.Address, StringComparer.OrdinalIgnoreCase)))
                {
                    Directory.CreateDirectory(Path.Combine(inbox.Path, Inbox));
                    Write(inbox.Path, Inbox, item);
                }
                Move(item, SentItems);
            }
        }

        /// <summary>
        /// Shows the folders of the profile; returns the chosen EntryID, or string.Empty on cancel.
        /// </summary>
        public string ShowFolderDialog()
        {
            return FolderDialog.Choose(Profile, GetFolders());
        }

        private MailItem Read(string folderId, string fileName)
        {
            MailItem item = MailItem.Load(Path.Combine(FolderPath(folderId), fileName));
            item.FolderID = folderId;
            item.EntryID = folderId + "/" + fileName;
            return item;
        }

        private static string Write(string profilePath, string folderId, MailItem item)
        {
            string name = NewFileName(item);
            item.Save(Path.Combine(profilePath, folderId, name));
            return name;
        }

        private static string NewFileName(MailItem item)
        {
            return item.Received.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml";
        }

        private string ItemPath(string entryId)
        {
            int slash = entryId.LastIndexOf('/');
            return Path.Combine(FolderPath(entryId.Substring(0, slash)), entryId.Substring(slash + 1));
        }

        private string FolderPath(string folderId)
        {
            if (string.IsNullOrEmpty(folderId) || folderId.Split('/').Any(s => s.Length == 0 || s == "." || s == ".."))
            {
                throw new ArgumentException("'" + folderId + "' is not a folder EntryID.");
            }
            string path = Path.Combine(_profilePath, folderId.Replace('/', Path.DirectorySeparatorChar));
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException("The folder '" + folderId + "' does not exist in profile '" + Profile + "'.");
            }
            return path;
        }
    }
}
