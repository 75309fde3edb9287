using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Sage.Business.SDO
{
    /// <summary>
    /// The lines of a message, in document order.
    /// </summary>
    public class MsgTransactionLines
    {
        private readonly List<MsgTransactionLine> _items = new List<MsgTransactionLine>();

        internal MsgTransactionLines(XmlNode node)
        {
            if (node == null) { return; }
            foreach (XmlNode line in node.SelectNodes("Line"))
            {
                _items.Add(new MsgTransactionLine(line, _items.Count + 1));
            }
        }

        /// <summary>
        /// The lines; the same list every time, so that every binding to it shares one position.
        /// </summary>
        public List<MsgTransactionLine> Items
        {
            get { return _items; }
        }

        public MsgTransactionLine Item(int index)
        {
            return _items[index];
        }

        internal void Write(XmlWriter w, bool withMatches)
        {
            w.WriteStartElement("Lines");
            foreach (MsgTransactionLine line in _items) { line.Write(w, withMatches); }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// One line of a message: a product, its quantity, price and tax, and what it is matched to in the accounts (a
    /// product through Product.SageCode, or a nominal code through SageNLCode).
    /// </summary>
    public class MsgTransactionLine
    {
        private string _sageNLCode;

        internal MsgTransactionLine(XmlNode node, int position)
        {
            LineNumber = (int)Xml.Number(node, "LineNumber", position);
            Description = Xml.Text(node, "Description");
            Product = new MsgTransactionProduct(node["Product"]);
            Quantity = new MsgTransactionQuantity(node["Quantity"]);
            UnitPrice = Xml.Number(node, "UnitPrice", 0);
            LineTotal = Xml.Number(node, "LineTotal", System.Math.Round(Quantity.SageQuantity * UnitPrice, 2));
            LineTax = new MsgTransactionTax(node["LineTax"]);
            ExtendedDescriptions = new List<MsgTransactionExtendedDescription>();
            XmlNode notes = node["ExtendedDescriptions"];
            if (notes != null)
            {
                foreach (XmlNode note in notes.SelectNodes("Description"))
                {
                    ExtendedDescriptions.Add(new MsgTransactionExtendedDescription(note.InnerText.Trim()));
                }
            }
            SageNLCode = Xml.Text(node, "SageNLCode");
        }

        public int LineNumber { get; private set; }
        public string Description { get; private set; }
        public MsgTransactionProduct Product { get; private set; }
        public MsgTransactionQuantity Quantity { get; private set; }
        /// <summary>
        /// The price of one unit in the accounts' terms (one of SageQuantity), as the matching forms compare it.
        /// </summary>
        public double UnitPrice { get; private set; }

        /// <summary>
        /// The line's value before tax, as sent.
        /// </summary>
        public double LineTotal { get; private set; }

        /// <summary>
        /// The value posted to the line's nominal code: the line value before tax.
        /// </summary>
        public double NetLineTotal
        {
            get { return LineTotal; }
        }

        public MsgTransactionTax LineTax { get; private set; }
        public List<MsgTransactionExtendedDescription> ExtendedDescriptions { get; private set; }

        /// <summary>
        /// The nominal code the line is matched to; never null.
        /// </summary>
        public string SageNLCode
        {
            get { return _sageNLCode; }
            set { _sageNLCode = value ?? string.Empty; }
        }

        /// <summary>
        /// Quantity.Amount for a grid column.
        /// </summary>
        public double QuantityAmount
        {
            get { return Quantity.Amount; }
        }

        /// <summary>
        /// The accounts product code the line is matched to (Product.SageCode), for a grid column.
        /// </summary>
        public string SageProcucCode
        {
            get { return Product.SageCode; }
        }

        /// <summary>
        /// The tax category and rate as text.
        /// </summary>
        public string VATType
        {
            get { return LineTax.BASDACode + " " + LineTax.Rate.ToString(CultureInfo.CurrentCulture) + "%"; }
        }

        /// <summary>
        /// True when the line is matched to a product or to a nominal code.
        /// </summary>
        public bool IsMapped
        {
            get { return Product.SageCode != string.Empty || SageNLCode != string.Empty; }
        }

        internal void Write(XmlWriter w, bool withMatches)
        {
            w.WriteStartElement("Line");
            w.WriteElementString("LineNumber", LineNumber.ToString(CultureInfo.InvariantCulture));
            Xml.Element(w, "Description", Description);
            Product.Write(w, withMatches);
            Quantity.Write(w);
            w.WriteElementString("UnitPrice", Xml.Format(UnitPrice));
            w.WriteElementString("LineTotal", Xml.Format(LineTotal));
            LineTax.Write(w, withMatches);
            if (ExtendedDescriptions.Count > 0)
            {
                w.WriteStartElement("ExtendedDescriptions");
                foreach (MsgTransactionExtendedDescription note in ExtendedDescriptions)
                {
                    w.WriteElementString("Description", note.Description);
                }
                w.WriteEndElement();
            }
            if (withMatches) { w.WriteElementString("SageNLCode", SageNLCode); }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The product of a line: the supplier's and the buyer's codes for it, and the accounts product it is matched
    /// to (SageCode).
    /// </summary>
    public class MsgTransactionProduct
    {
        private string _sageCode;

        internal MsgTransactionProduct(XmlNode node)
        {
            SuppliersProductCode = Xml.Text(node, "SuppliersProductCode");
            BuyersProductCode = Xml.Text(node, "BuyersProductCode");
            Description = Xml.Text(node, "Description");
            Properties = new MsgTransactionProductProperties(node == null ? null : node["Properties"]);
            SageCode = Xml.Text(node, "SageCode");
        }

        public string SuppliersProductCode { get; private set; }
        public string BuyersProductCode { get; private set; }
        public string Description { get; private set; }
        public MsgTransactionProductProperties Properties { get; private set; }

        /// <summary>
        /// The accounts product code the line is matched to; never null.
        /// </summary>
        public string SageCode
        {
            get { return _sageCode; }
            set { _sageCode = value ?? string.Empty; }
        }

        internal void Write(XmlWriter w, bool withMatches)
        {
            w.WriteStartElement("Product");
            Xml.Element(w, "SuppliersProductCode", SuppliersProductCode);
            Xml.Element(w, "BuyersProductCode", BuyersProductCode);
            Xml.Element(w, "Description", Description);
            Properties.Write(w);
            if (withMatches) { w.WriteElementString("SageCode", SageCode); }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The sizes, measures and colour of a product, as text; an element each, named as the property.
    /// </summary>
    public class MsgTransactionProductProperties
    {
        internal MsgTransactionProductProperties(XmlNode node)
        {
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                p.SetValue(this, Xml.Text(node, p.Name));
            }
        }

        public string Colour { get; private set; }
        public string SizeUnitOfMeasure { get; private set; }
        public string LengthUnitofMeasure { get; private set; }
        public string WidthUnitofMeasure { get; private set; }
        public string HeightUnitOfMeasure { get; private set; }
        public string DepthUnitofMeasure { get; private set; }
        public string VolumeUnitOfMeasure { get; private set; }
        public string WeightUnitOfMeasure { get; private set; }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Properties");
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                Xml.Element(w, p.Name, (string)p.GetValue(this));
            }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The quantity of a line: the number ordered (Amount), the number of units in each (PackSize) and the unit.
    /// </summary>
    public class MsgTransactionQuantity
    {
        internal MsgTransactionQuantity(XmlNode node)
        {
            Amount = Xml.Number(node, "Amount", 0);
            PackSize = Xml.Number(node, "PackSize", 1);
            UnitOfMeasure = Xml.Text(node, "UnitOfMeasure");
        }

        public double Amount { get; private set; }
        public double PackSize { get; private set; }
        public string UnitOfMeasure { get; private set; }

        /// <summary>
        /// The quantity in the accounts' units: Amount times PackSize.
        /// </summary>
        public double SageQuantity
        {
            get { return Amount * PackSize; }
        }

        internal void Write(XmlWriter w)
        {
            w.WriteStartElement("Quantity");
            w.WriteElementString("Amount", Xml.Format(Amount));
            w.WriteElementString("PackSize", Xml.Format(PackSize));
            Xml.Element(w, "UnitOfMeasure", UnitOfMeasure);
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// The tax of a line: its BASDA category (one letter, e.g. S standard, Z zero, E exempt), its rate in percent,
    /// and the accounts tax code it is mapped to (SageTaxRateCode, -1 while unmapped).
    /// </summary>
    public class MsgTransactionTax
    {
        internal MsgTransactionTax(XmlNode node)
        {
            BASDACode = Xml.Text(node, "BASDACode");
            Rate = Xml.Number(node, "Rate", 0);
            SageTaxRateCode = (int)Xml.Number(node, "SageTaxRateCode", -1);
        }

        public string BASDACode { get; private set; }
        public double Rate { get; private set; }
        public int SageTaxRateCode { get; set; }

        internal void Write(XmlWriter w, bool withMatches)
        {
            w.WriteStartElement("LineTax");
            Xml.Element(w, "BASDACode", BASDACode);
            w.WriteElementString("Rate", Xml.Format(Rate));
            if (withMatches) { w.WriteElementString("SageTaxRateCode", SageTaxRateCode.ToString(CultureInfo.InvariantCulture)); }
            w.WriteEndElement();
        }
    }

    /// <summary>
    /// A note on a line.
    /// </summary>
    public class MsgTransactionExtendedDescription
    {
        internal MsgTransactionExtendedDescription(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
