// Stand-in for the user's mail client: one mail item of the mail store (see MailSession.cs).
//
// Item file format: one XML file per item (any name ending ".xml") in a mail folder of a profile:
//
//   <MailItem>
//     <SenderName>Partner Ltd</SenderName>
//     <SenderAddress>partner@example.org</SenderAddress>
//     <To>demo@example.com</To>                      (one element per recipient address)
//     <Subject>Order 1001</Subject>
//     <Body>Plain text body.</Body>
//     <Received>2024-03-01T09:30:00</Received>       (local time, "s" format)
//     <Attachment Name="order.xml"><![CDATA[...attachment text...]]></Attachment>   (none or more)
//   </MailItem>
//
// Items of a folder are listed by Received, then by file name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MailStore
{
    /// <summary>
    /// An attachment of a mail item: a file name and its text.
    /// </summary>
    public class MailAttachment
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// A mail item as kept in one file of a mail folder.
    /// </summary>
    public class MailItem
    {
        public MailItem()
        {
            Recipients = new List<string>();
            Attachments = new List<MailAttachment>();
            Subject = Body = SenderName = SenderAddress = string.Empty;
        }

        /// <summary>
        /// The item's id: its folder's EntryID, "/" and its file name.
        /// </summary>
        public string EntryID { get; internal set; }

        /// <summary>
        /// EntryID of the folder that holds the item.
        /// </summary>
        public string FolderID { get; internal set; }

        public string SenderName { get; set; }
        public string SenderAddress { get; set; }
        public List<string> Recipients { get; private set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime Received { get; set; }
        public List<MailAttachment> Attachments { get; private set; }

        internal static MailItem Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            MailItem item = new MailItem();
            item.SenderName = (string)root.Element("SenderName") ?? string.Empty;
            item.SenderAddress = (string)root.Element("SenderAddress") ?? string.Empty;
            item.Recipients.AddRange(root.Elements("To").Select(e => e.Value.Trim()));
            item.Subject = (string)root.Element("Subject") ?? string.Empty;
            item.Body = (string)root.Element("Body") ?? string.Empty;
            string received = (string)root.Element("Received");
            item.Received = received == null ? File.GetLastWriteTime(path) : DateTime.Parse(received, CultureInfo.InvariantCulture);
            foreach (XElement a in root.Elements("Attachment"))
            {
                item.Attachments.Add(new MailAttachment { Name = (string)a.Attribute("Name") ?? string.Empty, Content = a.Value });
            }
            return item;
        }

        internal void Save(string path)
        {
            XElement root = new XElement("MailItem",
                new XElement("SenderName", SenderName),
                new XElement("SenderAddress", SenderAddress),
                Recipients.Select(r => new XElement("To", r)),
                new XElement("Subject", Subject),
                new XElement("Body", Body),
                new XElement("Received", Received.ToString("s", CultureInfo.InvariantCulture)),
                Attachments.Select(a => new XElement("Attachment", new XAttribute("Name", a.Name ?? string.Empty), new XCData(a.Content ?? string.Empty))));
            root.Save(path);
        }
    }
}
