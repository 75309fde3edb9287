using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace Sage.Business.SDO
{
    /// <summary>
    /// An order from a customer or an invoice from a supplier, read from its message XML.
    /// </summary>
    /// <remarks>
    /// The document's element names follow the members below: a root MsgTransaction (attribute Checksum) holding
    /// TransactionType ("Order" or "Invoice"), Header, Buyer, Supplier, Lines (a Line each), Total, and the
    /// receiver's own matches (the SageCode, SageNLCode, SageTaxRateCode and InvoiceMatchingType elements). The
    /// checksum is the SHA-1 of the document as written without those matches, so matching a message keeps it valid
    /// and any other change on the way makes it invalid.
    /// </remarks>
    public class MsgTransaction
    {
        private ConfigurationSettings _config;
        private string _checksum;
        private bool? _foreignCurrency;

        public MsgTransaction(XmlDocument doc, ConfigurationSettings config)
        {
            _config = config;
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "MsgTransaction")
            {
                throw new FormatException("The document is not a transaction message.");
            }

            TransactionType = (eMsgTypeID)Enum.Parse(typeof(eMsgTypeID), Xml.Text(root, "TransactionType"), true);
            Header = new MsgTransactionHeader(root["Header"]);
            Buyer = new MsgTransactionParty(root["Buyer"]);
            Supplier = new MsgTransactionParty(root["Supplier"]);
            Lines = new MsgTransactionLines(root["Lines"]);
            Total = new MsgTransactionTotal(root["Total"], Lines);
            SageNLCode = Xml.Text(root, "SageNLCode");
            string matching = Xml.Text(root, "InvoiceMatchingType");
            InvoiceMatchingType = matching == string.Empty
                ? eInvoiceMatchingType.eLineMatch
                : (eInvoiceMatchingType)Enum.Parse(typeof(eInvoiceMatchingType), matching, true);

            _checksum = root.GetAttribute("Checksum");
            ValidChecksum = _checksum != string.Empty && _checksum == ComputeChecksum();
        }

        public eMsgTypeID TransactionType { get; private set; }
        public MsgTransactionHeader Header { get; private set; }
        public MsgTransactionParty Buyer { get; private set; }
        public MsgTransactionParty Supplier { get; private set; }
        public MsgTransactionLines Lines { get; private set; }
        public MsgTransactionTotal Total { get; private set; }

        /// <summary>
        /// The nominal code the whole message is matched to (company or invoice matching); empty otherwise.
        /// </summary>
        public string SageNLCode { get; set; }

        public eInvoiceMatchingType InvoiceMatchingType { get; set; }

        /// <summary>
        /// True when the document carried a checksum that matches its content.
        /// </summary>
        public bool ValidChecksum { get; private set; }

        /// <summary>
        /// The partner of this message: the buyer of an order, the supplier of an invoice.
        /// </summary>
        public MsgTransactionParty Partner
        {
            get { return TransactionType == eMsgTypeID.Invoice ? Supplier : Buyer; }
        }

        /// <summary>
        /// True when the message is in a currency other than the company's base currency.
        /// </summary>
        public bool ForeignCurrency
        {
            get
            {
                if (_foreignCurrency == null)
                {
                    string baseCurrency = string.Empty;
                    try
                    {
                        baseCurrency = SDOSetupFactory.GetInstance(_config.AccountsLocation).BaseCurrencyCode;
                    }
                    catch (Exception ex)
                    {
                        Errors.WriteLog("MsgTransaction.ForeignCurrency: " + ex.Message, Errors.eTraceLevel.IError);
                    }
                    _foreignCurrency = Header.TransactionCurrency != string.Empty && baseCurrency != string.Empty &&
                        string.Compare(Header.TransactionCurrency, baseCurrency, StringComparison.OrdinalIgnoreCase) != 0;
                }
                return _foreignCurrency.Value;
            }
        }

        /// <summary>
        /// The number of lines matched to neither a product nor a nominal code.
        /// </summary>
        public int NoOfUnmappedLines
        {
            get
            {
                int count = 0;
                foreach (MsgTransactionLine line in Lines.Items)
                {
                    if (!line.IsMapped) { count++; }
                }
                return count;
            }
        }

        /// <summary>
        /// The message XML with the matches made so far. A message read without a checksum gets one.
        /// </summary>
        public string ToXMLString(ConfigurationSettings config)
        {
            return Write(true, _checksum != string.Empty ? _checksum : ComputeChecksum(), true);
        }

        /// <summary>
        /// Gives the message a checksum over its present content, for a message this program sends after changing it.
        /// </summary>
        public void Sign()
        {
            _checksum = ComputeChecksum();
            ValidChecksum = true;
        }

        private string ComputeChecksum()
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Write(false, null, false)));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        private string Write(bool withMatches, string checksum, bool indent)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = indent };
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("MsgTransaction");
                if (checksum != null) { w.WriteAttributeString("Checksum", checksum); }
                w.WriteElementString("TransactionType", TransactionType == eMsgTypeID.Invoice ? "Invoice" :
                    TransactionType == eMsgTypeID.Order ? "Order" : ((int)TransactionType).ToString());
                Header.Write(w);
                Buyer.Write(w, "Buyer", withMatches);
                Supplier.Write(w, "Supplier", withMatches);
                Lines.Write(w, withMatches);
                Total.Write(w);
                if (withMatches)
                {
                    w.WriteElementString("SageNLCode", SageNLCode);
                    w.WriteElementString("InvoiceMatchingType", InvoiceMatchingType.ToString());
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Reading and writing helpers shared by the message classes.
    /// </summary>
    internal static class Xml
    {
        public static string Text(XmlNode parent, string name)
        {
            XmlNode node = parent == null ? null : parent[name];
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        public static double Number(XmlNode parent, string name, double missing)
        {
            string text = Text(parent, name);
            return text == string.Empty ? missing : double.Parse(text, CultureInfo.InvariantCulture);
        }

        public static string Format(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static void Element(XmlWriter w, string name, string value)
        {
            if (!string.IsNullOrEmpty(value)) { w.WriteElementString(name, value); }
        }
    }

    /// <summary>
    /// The document's number and date, the sender's id of the message and its currency.
    /// </summary>
    public class MsgTransactionHeader
    {
        internal MsgTransactionHeader(XmlNode node)
        {
            Number = Xml.Text(node, "Number");
            string date = Xml.Text(node, "Date");
            Date = date == string.Empty ? DateTime.MinValue : DateTime.Parse(date, CultureInfo.InvariantCulture);
            OriginatorsMessageID = (int)Xml.Number(node, "OriginatorsMessageID", -1);
            TransactionCurrency = Xml.Text(node, "TransactionCurrency");
        }

        public string Number { get; set; }
        /// <summary>
        /// The document date; DateTime.MinValue when the sender gave none.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// The sender's own id of this message (-1 when not given); a status message sent back names it.
        /// </summary>
        public int OriginatorsMessageID { get; set; }

        public string TransactionCurrency { get; set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Header");
            Xml.Element(w, "Number", Number);
            if (Date != DateTime.MinValue) { w.WriteElementString("Date", Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)); }
            w.WriteElementString("OriginatorsMessageID", OriginatorsMessageID.ToString(CultureInfo.InvariantCulture));
            Xml.Element(w, "TransactionCurrency", TransactionCurrency);
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The buyer or the supplier of a message, and the accounts code it is matched to (SageCode).
    /// </summary>
    public class MsgTransactionParty
    {
        internal MsgTransactionParty(XmlNode node)
        {
            OrganisationName = Xml.Text(node, "OrganisationName");
            AddressLines = new List<string>();
            if (node != null)
            {
                foreach (XmlNode line in node.SelectNodes("AddressLine"))
                {
                    AddressLines.Add(line.InnerText.Trim());
                }
            }
            PostCode = Xml.Text(node, "PostCode");
            Email = Xml.Text(node, "Email");
            SageCode = Xml.Text(node, "SageCode");
        }

        public string OrganisationName { get; set; }
        public List<string> AddressLines { get; private set; }
        public string PostCode { get; set; }
        public string Email { get; set; }
        public string SageCode { get; set; }

        /// <summary>
        /// Name, address lines and post code, a line each.
        /// </summary>
        public string AddressString
        {
            get
            {
                List<string> parts = new List<string> { OrganisationName };
                parts.AddRange(AddressLines);
                parts.Add(PostCode);
                return string.Join(Environment.NewLine, parts.FindAll(p => p != string.Empty));
            }
        }

        internal void Write(XmlWriter w, string name, bool withMatches)
        {
            w.WriteStartElement(name);
            Xml.Element(w, "OrganisationName", OrganisationName);
            foreach (string line in AddressLines) { w.WriteElementString("AddressLine", line); }
            Xml.Element(w, "PostCode", PostCode);
            Xml.Element(w, "Email", Email);
            if (withMatches) { w.WriteElementString("SageCode", SageCode); }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The message's totals as sent; a total the sender left out is worked out from the lines.
    /// </summary>
    public class MsgTransactionTotal
    {
        internal MsgTransactionTotal(XmlNode node, MsgTransactionLines lines)
        {
            double net = 0, tax = 0;
            foreach (MsgTransactionLine line in lines.Items)
            {
                net += line.LineTotal;
                tax += Math.Round(line.LineTotal * line.LineTax.Rate / 100, 2);
            }
            LineValueTotal = Xml.Number(node, "LineValueTotal", net);
            TaxableTotal = Xml.Number(node, "TaxableTotal", LineValueTotal);
            TaxTotal = Xml.Number(node, "TaxTotal", tax);
            GrossTotal = Xml.Number(node, "GrossTotal", TaxableTotal + TaxTotal);
        }

        /// <summary>The sum of the line values.</summary>
        public double LineValueTotal { get; private set; }

        /// <summary>The value that tax is charged on.</summary>
        public double TaxableTotal { get; private set; }

        public double TaxTotal { get; private set; }
        public double GrossTotal { get; private set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Total");
            w.WriteElementString("LineValueTotal", Xml.Format(LineValueTotal));
            w.WriteElementString("TaxableTotal", Xml.Format(TaxableTotal));
            w.WriteElementString("TaxTotal", Xml.Format(TaxTotal));
            w.WriteElementString("GrossTotal", Xml.Format(GrossTotal));
            w.WriteEndElement();
        }
    }
}
