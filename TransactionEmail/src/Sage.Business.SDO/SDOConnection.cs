using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AccountsData;

namespace Sage.Business.SDO
{
    /// <summary>
    /// An open connection to one company's accounts data, read from the company's data folder.
    /// </summary>
    public class SDOConnection
    {
        internal SDOConnection(string accountsLocation)
        {
            Company = Company.Load(accountsLocation);
        }

        internal Company Company { get; private set; }

        /// <summary>The edition keeps sales orders: received orders are added as orders, not invoices.</summary>
        public bool IsFincon
        {
            get { return Company.IsFincon; }
        }

        /// <summary>Another edition that keeps sales orders: received orders are added as orders there too.</summary>
        public bool IsClientMgr
        {
            get { return Company.IsClientMgr; }
        }

        /// <summary>
        /// Adds a sales or purchase document to the accounts and saves them; returns the number it was
        /// given, the next of its type. Throws when the account, a product or a nominal code is unknown.
        /// </summary>
        public int AddDocument(SDODocument document)
        {
            Document added = new Document
            {
                Type = (DocumentType)document.Type,
                AccountRef = document.AccountRef,
                Date = document.Date,
                Reference = document.Reference ?? string.Empty,
                CurrencyCode = document.CurrencyCode ?? string.Empty,
                Lines = document.Lines.Select(l => new DocumentLine
                {
                    ProductCode = l.ProductCode ?? string.Empty,
                    NominalCode = l.NominalCode ?? string.Empty,
                    Description = l.Description ?? string.Empty,
                    TaxCode = l.TaxCode,
                    Quantity = (decimal)l.Quantity,
                    UnitPrice = (decimal)l.UnitPrice
                }).ToList()
            };
            document.Number = Company.AddDocument(added);
            return document.Number;
        }

        /// <summary>
        /// A base-currency price, converted to the currency when asked and the currency is not the base; no price
        /// (0) in a currency the accounts do not have.
        /// </summary>
        internal double ToCurrency(decimal price, bool convertToForeign, string currencyCode)
        {
            if (!convertToForeign || string.IsNullOrEmpty(currencyCode) ||
                string.Equals(currencyCode, Company.BaseCurrency, StringComparison.OrdinalIgnoreCase))
            {
                return (double)price;
            }

            Currency currency = Company.FindCurrency(currencyCode);
            return currency == null ? 0 : (double)Math.Round(price * currency.Rate, 2);
        }
    }

    /// <summary>
    /// Keeps one connection for each accounts location.
    /// </summary>
    public static class SDOConnectionFactory
    {
        private static readonly Dictionary<string, SDOConnection> _connections = new Dictionary<string, SDOConnection>();

        /// <summary>
        /// The connection to the accounts data at that location, opened on first use.
        /// </summary>
        public static SDOConnection GetInstance(string accountsLocation)
        {
            string key = Key(accountsLocation);
            lock (_connections)
            {
                SDOConnection connection;
                if (!_connections.TryGetValue(key, out connection))
                {
                    connection = new SDOConnection(accountsLocation);
                    _connections.Add(key, connection);
                }
                return connection;
            }
        }

        /// <summary>
        /// Drops the cached connection, so the next GetInstance reads the data again.
        /// </summary>
        public static void DisposeConnection(string accountsLocation)
        {
            lock (_connections)
            {
                _connections.Remove(Key(accountsLocation));
            }
        }

        private static string Key(string accountsLocation)
        {
            return Path.GetFullPath(accountsLocation).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }

    public enum SDODocumentType
    {
        SalesOrder,
        SalesInvoice,
        PurchaseInvoice
    }

    /// <summary>
    /// A sales document (on a customer) or purchase document (on a supplier) to add to the accounts.
    /// </summary>
    public class SDODocument
    {
        public SDODocumentType Type { get; set; }

        /// <summary>Given by the accounts when the document is added.</summary>
        public int Number { get; internal set; }

        public string AccountRef { get; set; }
        public DateTime Date { get; set; } = DateTime.Today;

        /// <summary>The trading partner's own document number.</summary>
        public string Reference { get; set; }

        /// <summary>Empty for the base currency.</summary>
        public string CurrencyCode { get; set; }

        public List<SDODocumentLine> Lines { get; set; } = new List<SDODocumentLine>();
    }

    /// <summary>
    /// A document line: a product code, or a nominal code when the line has no product.
    /// </summary>
    public class SDODocumentLine
    {
        public string ProductCode { get; set; }
        public string NominalCode { get; set; }
        public string Description { get; set; }
        public int TaxCode { get; set; }
        public double Quantity { get; set; }
        public double UnitPrice { get; set; }
    }
}
