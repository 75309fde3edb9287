// Stand-in for the accounts program's data objects: one company's data, kept as XML in the file
// Company.xml inside the company's data folder (the folder the program is started with).
//
//   <Company Name="..." BaseCurrency="GBP" IsFincon="true" IsClientMgr="false">
//     <TaxCode Code="1" Rate="20" Description="Standard" InUse="true" />   (codes left out: not in use, 0%)
//     <Currency Code="EUR" Name="Euro" Rate="1.15" />
//     <Customer>...</Customer>, <Supplier>...</Supplier>          (see Account in Records.cs)
//     <Product>...</Product>, <PriceList Ref="TRADE">...</PriceList>, <Nominal Code="4000" Name="Sales" />
//     <Document Type="SalesOrder" Number="1" ...><Line ... /></Document>   (added by AddDocument)
//   </Company>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace AccountsData
{
    /// <summary>
    /// One company's accounts data: loaded from and saved to Company.xml in its data folder.
    /// </summary>
    [XmlRoot("Company")]
    public class Company
    {
        public const string FileName = "Company.xml";

        /// <summary>
        /// The special product codes, which no product record holds: S1, S2, S3 (non-stock and service items) and M
        /// (message text). A document line may carry one.
        /// </summary>
        public static readonly string[] SpecialProductCodes = { "S1", "S2", "S3", "M" };

        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(Company));

        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string BaseCurrency { get; set; }
        [XmlAttribute] public bool IsFincon { get; set; }
        [XmlAttribute] public bool IsClientMgr { get; set; }

        [XmlElement("TaxCode")] public List<TaxCode> TaxCodes { get; set; } = new List<TaxCode>();
        [XmlElement("Currency")] public List<Currency> Currencies { get; set; } = new List<Currency>();
        [XmlElement("Customer")] public List<Account> Customers { get; set; } = new List<Account>();
        [XmlElement("Supplier")] public List<Account> Suppliers { get; set; } = new List<Account>();
        [XmlElement("Product")] public List<Product> Products { get; set; } = new List<Product>();
        [XmlElement("PriceList")] public List<PriceList> PriceLists { get; set; } = new List<PriceList>();
        [XmlElement("Nominal")] public List<NominalAccount> NominalAccounts { get; set; } = new List<NominalAccount>();
        [XmlElement("Document")] public List<Document> Documents { get; set; } = new List<Document>();

        /// <summary>The data folder this company was loaded from.</summary>
        [XmlIgnore] public string Folder { get; private set; }

        /// <summary>
        /// True when the folder holds a company's data file.
        /// </summary>
        public static bool Exists(string folder)
        {
            return !string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, FileName));
        }

        /// <summary>
        /// Reads the company kept in the folder; throws when there is none.
        /// </summary>
        public static Company Load(string folder)
        {
            if (!Exists(folder))
            {
                throw new FileNotFoundException("No accounts data found in '" + folder + "'.", FileName);
            }

            using (FileStream stream = File.OpenRead(Path.Combine(folder, FileName)))
            {
                Company company = (Company)_serializer.Deserialize(stream);
                company.Folder = folder;
                return company;
            }
        }

        /// <summary>
        /// Writes the company back to its file; a new file replaces the old one only once fully written.
        /// </summary>
        public void Save()
        {
            string path = Path.Combine(Folder, FileName);
            string temp = path + ".tmp";
            using (FileStream stream = File.Create(temp))
            {
                _serializer.Serialize(stream, this);
            }
            File.Delete(path);
            File.Move(temp, path);
        }

        public Account FindCustomer(string code)
        {
            return Find(Customers, a => a.Code, code);
        }

        public Account FindSupplier(string code)
        {
            return Find(Suppliers, a => a.Code, code);
        }

        public Product FindProduct(string code)
        {
            return Find(Products, p => p.Code, code);
        }

        public NominalAccount FindNominal(string code)
        {
            return Find(NominalAccounts, n => n.Code, code);
        }

        public PriceList FindPriceList(string reference)
        {
            return Find(PriceLists, p => p.Ref, reference);
        }

        public Currency FindCurrency(string code)
        {
            return Find(Currencies, c => c.Code, code);
        }

        /// <summary>
        /// The tax code with that number (0 to 99); one the file leaves out comes back unused at 0%.
        /// </summary>
        public TaxCode FindTaxCode(int code)
        {
            if (code < 0 || code > 99)
            {
                throw new ArgumentOutOfRangeException("code", "Tax codes run from 0 to 99.");
            }
            return TaxCodes.FirstOrDefault(t => t.Code == code) ?? new TaxCode { Code = code };
        }

        public Document FindDocument(DocumentType type, int number)
        {
            return Documents.FirstOrDefault(d => d.Type == type && d.Number == number);
        }

        /// <summary>
        /// Checks the document against the company, gives it the next number of its type, adds it and saves
        /// the file. Returns the number.
        /// </summary>
        public int AddDocument(Document document)
        {
            Account account = document.IsSales ? FindCustomer(document.AccountRef) : FindSupplier(document.AccountRef);
            if (account == null)
            {
                throw new InvalidOperationException("Account '" + document.AccountRef + "' does not exist.");
            }
            if (document.Lines.Count == 0)
            {
                throw new InvalidOperationException("A document needs at least one line.");
            }
            foreach (DocumentLine line in document.Lines)
            {
                bool known = string.IsNullOrEmpty(line.ProductCode)
                    ? FindNominal(line.NominalCode) != null
                    : FindProduct(line.ProductCode) != null || SpecialProductCodes.Contains(line.ProductCode.Trim(), StringComparer.OrdinalIgnoreCase);
                if (!known)
                {
                    throw new InvalidOperationException("Line '" + line.Description + "' has an unknown product or nominal code.");
                }
                FindTaxCode(line.TaxCode);
            }

            lock (Documents)
            {
                document.Number = Documents.Where(d => d.Type == document.Type).Select(d => d.Number).DefaultIfEmpty(0).Max() + 1;
                Documents.Add(document);
                Save();
            }
            return document.Number;
        }

        private static T Find<T>(List<T> items, Func<T, string> key, string code) where T : class
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            return items.FirstOrDefault(i => string.Equals(key(i), code.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
