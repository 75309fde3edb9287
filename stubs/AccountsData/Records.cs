// Stand-in for the accounts program's data objects: the records one company holds (see Company.cs).
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AccountsData
{
    /// <summary>
    /// One of the tax codes T0 to T99. A code the company file leaves out is not in use, at 0%.
    /// </summary>
    public class TaxCode
    {
        [XmlAttribute] public int Code { get; set; }
        [XmlAttribute] public decimal Rate { get; set; }
        [XmlAttribute] public string Description { get; set; } = string.Empty;
        [XmlAttribute] public bool InUse { get; set; }
        [XmlAttribute] public bool ECSale { get; set; }
        [XmlAttribute] public bool ECPurchase { get; set; }
    }

    /// <summary>
    /// A foreign currency; Rate is the number of its units that one unit of the base currency buys.
    /// </summary>
    public class Currency
    {
        [XmlAttribute] public string Code { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public decimal Rate { get; set; }
    }

    /// <summary>
    /// A price of one product, in a price list or as an account's special price.
    /// </summary>
    public class ProductPrice
    {
        [XmlAttribute] public string ProductCode { get; set; }
        [XmlAttribute] public decimal Price { get; set; }
    }

    /// <summary>
    /// A named list of product prices that accounts are put on.
    /// </summary>
    public class PriceList
    {
        [XmlAttribute] public string Ref { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlElement("Price")] public List<ProductPrice> Prices { get; set; } = new List<ProductPrice>();
    }

    /// <summary>
    /// A customer or supplier account.
    /// </summary>
    public class Account
    {
        public string Code { get; set; }
        public string Name { get; set; }
        [XmlElement("AddressLine")] public List<string> Address { get; set; } = new List<string>();
        public string PostCode { get; set; } = string.Empty;
        public string ContactName { get; set; } = string.Empty;
        public string TradeContact { get; set; } = string.Empty;
        public string Telephone { get; set; } = string.Empty;
        public string Telephone2 { get; set; } = string.Empty;
        public string Fax { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Memo { get; set; } = string.Empty;
        public string Status { get; set; } = "Open";
        public bool OnHold { get; set; }
        public decimal CreditLimit { get; set; }
        public decimal Balance { get; set; }
        public DateTime DateOpened { get; set; }
        public string VATNumber { get; set; } = string.Empty;
        public string DefaultNominal { get; set; } = string.Empty;
        public int DefaultTaxCode { get; set; }

        /// <summary>Empty for the base currency.</summary>
        public string CurrencyCode { get; set; } = string.Empty;

        public string PriceListRef { get; set; } = string.Empty;
        [XmlElement("SpecialPrice")] public List<ProductPrice> SpecialPrices { get; set; } = new List<ProductPrice>();
    }

    public enum ItemType
    {
        Stock,
        NonStock,
        Service
    }

    /// <summary>
    /// A product with its standard sale and cost prices.
    /// </summary>
    public class Product
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Category { get; set; } = string.Empty;
        public ItemType ItemType { get; set; }
        public double UnitWeight { get; set; }
        public string UnitOfSale { get; set; } = string.Empty;
        public double InStock { get; set; }
        public double Allocated { get; set; }
        public decimal SalePrice { get; set; }
        public decimal CostPrice { get; set; }
    }

    public class NominalAccount
    {
        [XmlAttribute] public string Code { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    public enum DocumentType
    {
        SalesOrder,
        SalesInvoice,
        PurchaseInvoice
    }

    /// <summary>
    /// A sales or purchase document added to the company; sales ones are on a customer, purchase ones on a
    /// supplier.
    /// </summary>
    public class Document
    {
        [XmlAttribute] public DocumentType Type { get; set; }
        [XmlAttribute] public int Number { get; set; }
        [XmlAttribute] public string AccountRef { get; set; }
        [XmlAttribute] public DateTime Date { get; set; }
        [XmlAttribute] public string Reference { get; set; } = string.Empty;

        /// <summary>Empty for the base currency.</summary>
        [XmlAttribute] public string CurrencyCode { get; set; } = string.Empty;

        [XmlElement("Line")] public List<DocumentLine> Lines { get; set; } = new List<DocumentLine>();

        public bool IsSales
        {
            get { return Type == DocumentType.SalesOrder || Type == DocumentType.SalesInvoice; }
        }
    }

    /// <summary>
    /// A document line: a product, or a nominal code for a line without one.
    /// </summary>
    public class DocumentLine
    {
        [XmlAttribute] public string ProductCode { get; set; } = string.Empty;
        [XmlAttribute] public string NominalCode { get; set; } = string.Empty;
        [XmlAttribute] public string Description { get; set; } = string.Empty;
        [XmlAttribute] public int TaxCode { get; set; }
        [XmlAttribute] public decimal Quantity { get; set; }
        [XmlAttribute] public decimal UnitPrice { get; set; }
    }
}
