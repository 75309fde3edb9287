using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// A status reply about an order or invoice (accepted, rejected, held, added to the accounts, ...), sent back
    /// to the partner that sent it.
    /// </summary>
    /// <remarks>
    /// Its XML is a root StatusMessage holding an element per property, named as the property; StatusCode and
    /// MessageType are written as names, MessageDateTime in the "s" format.
    /// </remarks>
    public class StatusMessage
    {
        public StatusMessage(ConfigurationSettings config)
        {
            OriginatorID = -1;
            RemoteID = -1;
            OriginatorOrderInvoiceNumber = RemoteOrderInvoiceNumber = OriginatorParty = Party = RemoteParty = string.Empty;
            MessageDateTime = DateTime.Now;
        }

        /// <summary>
        /// Reads a status message; an element it leaves out keeps its default (OriginatorID -1 when it names none).
        /// </summary>
        public StatusMessage(XmlDocument doc, ConfigurationSettings config) : this(config)
        {
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "StatusMessage")
            {
                throw new FormatException("The document is not a status message.");
            }
            TransactionType = short.Parse(Text(root, "TransactionType", "0"), CultureInfo.InvariantCulture);
            OriginatorID = int.Parse(Text(root, "OriginatorID", "-1"), CultureInfo.InvariantCulture);
            OriginatorOrderInvoiceNumber = Text(root, "OriginatorOrderInvoiceNumber", string.Empty);
            OriginatorParty = Text(root, "OriginatorParty", string.Empty);
            RemoteID = int.Parse(Text(root, "RemoteID", "-1"), CultureInfo.InvariantCulture);
            RemoteOrderInvoiceNumber = Text(root, "RemoteOrderInvoiceNumber", string.Empty);
            MessageDateTime = DateTime.Parse(Text(root, "MessageDateTime", MessageDateTime.ToString("s")), CultureInfo.InvariantCulture);
            Party = Text(root, "Party", string.Empty);
            RemoteParty = Text(root, "RemoteParty", string.Empty);
            StatusCode = (eEventLog)Enum.Parse(typeof(eEventLog), Text(root, "StatusCode", "-1"));
            MessageType = (eMsgTypeID)Enum.Parse(typeof(eMsgTypeID), Text(root, "MessageType", "0"));
        }

        /// <summary>
        /// The type (eMsgTypeID) of the order or invoice this status is about.
        /// </summary>
        public short TransactionType { get; set; }

        /// <summary>
        /// The id the originator of the order or invoice gave its message; -1 when not known.
        /// </summary>
        public int OriginatorID { get; set; }

        public string OriginatorOrderInvoiceNumber { get; set; }
        public string OriginatorParty { get; set; }

        /// <summary>
        /// The id of the message at the side that sends this status.
        /// </summary>
        public int RemoteID { get; set; }

        /// <summary>
        /// The number of the document the receiver made of it in its accounts, once added.
        /// </summary>
        public string RemoteOrderInvoiceNumber { get; set; }

        public DateTime MessageDateTime { get; set; }
        public string Party { get; set; }
        public string RemoteParty { get; set; }
        public eEventLog StatusCode { get; set; }

        /// <summary>
        /// The type of this status message (OrderStatusResponse or InvoiceStatusResponse).
        /// </summary>
        public eMsgTypeID MessageType { get; set; }

        public string ToXMLString()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                w.WriteStartElement("StatusMessage");
                w.WriteElementString("TransactionType", TransactionType.ToString(CultureInfo.InvariantCulture));
                w.WriteElementString("MessageType", MessageType.ToString());
                w.WriteElementString("OriginatorID", OriginatorID.ToString(CultureInfo.InvariantCulture));
                w.WriteElementString("OriginatorOrderInvoiceNumber", OriginatorOrderInvoiceNumber);
                w.WriteElementString("OriginatorParty", OriginatorParty);
                w.WriteElementString("RemoteID", RemoteID.ToString(CultureInfo.InvariantCulture));
                w.WriteElementString("RemoteOrderInvoiceNumber", RemoteOrderInvoiceNumber);
                w.WriteElementString("MessageDateTime", MessageDateTime.ToString("s", CultureInfo.InvariantCulture));
                w.WriteElementString("Party", Party);
                w.WriteElementString("RemoteParty", RemoteParty);
                w.WriteElementString("StatusCode", StatusCode.ToString());
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static string Text(XmlElement root, string name, string missing)
        {
            XmlElement e = root[name];
            return e == null || e.InnerText.Trim() == string.Empty ? missing : e.InnerText.Trim();
        }
    }
}
