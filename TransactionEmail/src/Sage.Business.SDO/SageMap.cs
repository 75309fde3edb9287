using System;
using System.Collections.Generic;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Sage.Data.Tmail.TmailTableAdapters;
using TmailData = Sage.Data.Tmail.Tmail;

namespace Sage.Business.SDO
{
    /// <summary>
    /// Matches messages to the accounts: the partner to a customer or supplier account through the trading partner
    /// mappings, each line to a product (through the partner's product mappings, or the receiver's own product code
    /// when the message gives it) or to a nominal code, and each line's tax category to a tax code. It also holds the
    /// accounts records the matching dialogs show (Customer, Supplier, Product, Nominal).
    /// </summary>
    public class SageMap
    {
        private static readonly string[] _specialCodes = AccountsData.Company.SpecialProductCodes;
        private static readonly string[] _specialDescriptions =
        {
            "Special non-stock item", "Special non-stock item, zero rated", "Special service item", "Message text"
        };

        private readonly ConfigurationSettings _config;
        private readonly string _connectionString;
        private MsgTransaction _mapped;

        public SageMap(ConfigurationSettings config)
        {
            _config = config;
            _connectionString = TmailConstants.ConnectionStringNoDb + config.DatabasePath;
            Customer = new SDOCustomer(config.AccountsLocation);
            Supplier = new SDOSupplier(config.AccountsLocation);
            Product = new SDOProduct(config.AccountsLocation, string.Empty, string.Empty);
        }

        /// <summary>The customer last found; a blank one (standard prices) until then.</summary>
        public SDOCustomer Customer { get; private set; }

        /// <summary>The supplier last found; a blank one (standard prices) until then.</summary>
        public SDOSupplier Supplier { get; private set; }

        /// <summary>The product last found or set as special; an empty one until then.</summary>
        public SDOProduct Product { get; private set; }

        /// <summary>The nominal account last found; null until then.</summary>
        public SDONominalAccount Nominal { get; private set; }

        /// <summary>
        /// The tax category (one character) of each tax code T0 to T99 in use, in code order; a space for a code not
        /// in use.
        /// </summary>
        public string BASDATaxRates
        {
            get
            {
                SDOSetup setup = SDOSetupFactory.GetInstance(_config.AccountsLocation);
                string vatMapping = _config.VATMapping;
                char[] rates = new char[100];
                for (int code = 0; code < 100; code++)
                {
                    TaxCodeMap map = new TaxCodeMap(code, vatMapping, setup);
                    rates[code] = map.IsInUse ? map.MappingCode : ' ';
                }
                return new string(rates);
            }
        }

        public bool GetNominal(string nominalCode)
        {
            SDONominalAccounts nominals = new SDONominalAccounts(_config.AccountsLocation);
            if (!nominals.Find(nominalCode, false)) { return false; }
            Nominal = nominals.NominalAccount;
            return true;
        }

        /// <summary>
        /// Finds the product; an unknown code leaves an empty Product, unless Product is already the special product
        /// of that code.
        /// </summary>
        public bool GetProduct(string productCode)
        {
            SDOProducts products = new SDOProducts(_config.AccountsLocation);
            if (products.Find(productCode, false))
            {
                Product = products.Product;
                return true;
            }
            if (!string.Equals(Product.Code, productCode, StringComparison.OrdinalIgnoreCase))
            {
                Product = new SDOProduct(_config.AccountsLocation, string.Empty, string.Empty);
            }
            return false;
        }

        public bool GetCustomer(string accountRef)
        {
            SDOCustomers customers = new SDOCustomers(_config.AccountsLocation);
            bool found = customers.Find(accountRef, false);
            Customer = found ? customers.Customer : new SDOCustomer(_config.AccountsLocation);
            return found;
        }

        public bool GetSupplier(string accountRef)
        {
            SDOSuppliers suppliers = new SDOSuppliers(_config.AccountsLocation);
            bool found = suppliers.Find(accountRef, false);
            Supplier = found ? suppliers.Supplier : new SDOSupplier(_config.AccountsLocation);
            return found;
        }

        /// <summary>
        /// True for the accounts' special product codes (S1, S2, S3: non-stock and service items; M: message text),
        /// which no product record holds.
        /// </summary>
        public bool IsSpecialProductCode(string productCode, bool caseSensitive)
        {
            return SpecialIndex(productCode, caseSensitive) >= 0;
        }

        /// <summary>
        /// Makes Product the special product of that code.
        /// </summary>
        public void SetSpecialProductDetails(string productCode)
        {
            int index = SpecialIndex(productCode, false);
            if (index >= 0)
            {
                Product = new SDOProduct(_config.AccountsLocation, _specialCodes[index], _specialDescriptions[index]);
            }
        }

        private static int SpecialIndex(string productCode, bool caseSensitive)
        {
            return Array.FindIndex(_specialCodes, c => string.Equals(c, (productCode ?? string.Empty).Trim(),
                caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Fills in what the mappings know: the partner's account, a company-wide nominal code of a supplier, each
        /// line's product and nominal code, and tax codes that have a single match. Matches already made are kept;
        /// SaveMapping then stores those that the mappings did not know.
        /// </summary>
        /// <returns>eAlreadyMatched when the partner and every line were matched already, eMatched when they are now,
        /// eMatchingSaved when something is left to match.</returns>
        public eMappingResults AutoMapTransaction(MsgTransaction t)
        {
            _mapped = t;
            bool invoice = t.TransactionType == eMsgTypeID.Invoice;
            MsgTransactionParty partner = t.Partner;
            bool wasMatched = partner.SageCode != string.Empty && t.NoOfUnmappedLines == 0;

            if (partner.SageCode == string.Empty)
            {
                partner.SageCode = MappedAccount(partner.OrganisationName, invoice);
            }
            if (invoice && partner.SageCode != string.Empty)
            {
                GetSupplier(partner.SageCode);
                TmailData.SupplierMappingDataTable suppliers = new SupplierMappingTableAdapterExtender(_connectionString).GetDataByAccountName(partner.OrganisationName);
                if (suppliers.Rows.Count > 0 && suppliers[0].SageNLCode != string.Empty && t.NoOfUnmappedLines > 0)
                {
                    t.InvoiceMatchingType = eInvoiceMatchingType.eCompanyMatch;
                    t.SageNLCode = suppliers[0].SageNLCode;
                }
            }

            SDOProducts products = new SDOProducts(_config.AccountsLocation);
            string rates = BASDATaxRates;
            foreach (MsgTransactionLine line in t.Lines.Items)
            {
                if (invoice && t.InvoiceMatchingType != eInvoiceMatchingType.eLineMatch && t.SageNLCode != string.Empty &&
                    line.SageNLCode == string.Empty)
                {
                    line.SageNLCode = t.SageNLCode;
                }
                if (line.Product.SageCode == string.Empty && !line.IsMapped)
                {
                    string ownCode = invoice ? line.Product.BuyersProductCode : line.Product.SuppliersProductCode;
                    if (ownCode != string.Empty && products.Find(ownCode, false))
                    {
                        line.Product.SageCode = products.Product.Code;
                    }
                    else if (partner.SageCode != string.Empty)
                    {
                        MapProduct(line, partner.SageCode, invoice);
                    }
                }
                if (invoice && line.SageNLCode == string.Empty && line.Product.SageCode != string.Empty)
                {
                    line.SageNLCode = Supplier.AcRef == partner.SageCode ? Supplier.DefaultNLCode : string.Empty;
                }
                if (line.LineTax.SageTaxRateCode < 0)
                {
                    MapTax(line, rates);
                }
            }

            if (partner.SageCode == string.Empty || t.NoOfUnmappedLines > 0)
            {
                return eMappingResults.eMatchingSaved;
            }
            return wasMatched ? eMappingResults.eAlreadyMatched : eMappingResults.eMatched;
        }

        /// <summary>
        /// Stores the matches of the transaction last auto-mapped that the mappings did not know yet: its partner's
        /// account, a supplier's company-wide nominal code, and each line's product for the partner's product code.
        /// </summary>
        public void SaveMapping()
        {
            if (_mapped == null) { return; }
            bool invoice = _mapped.TransactionType == eMsgTypeID.Invoice;
            MsgTransactionParty partner = _mapped.Partner;
            if (partner.SageCode == string.Empty || partner.OrganisationName == string.Empty) { return; }

            if (invoice)
            {
                SupplierMappingTableAdapterExtender adapter = new SupplierMappingTableAdapterExtender(_connectionString);
                TmailData.SupplierMappingDataTable table = adapter.GetDataByAccountName(partner.OrganisationName);
                TmailData.SupplierMappingRow row = table.Rows.Count > 0 ? table[0] : table.NewSupplierMappingRow();
                if (table.Rows.Count == 0)
                {
                    row.Name = partner.OrganisationName;
                    row.Transmission = "  ";
                    row.SageNLCode = string.Empty;
                    row.PostCode = partner.PostCode;
                    table.AddSupplierMappingRow(row);
                }
                row.AcctCode = partner.SageCode;
                if (_mapped.InvoiceMatchingType == eInvoiceMatchingType.eCompanyMatch) { row.SageNLCode = _mapped.SageNLCode; }
                adapter.Update(row);
            }
            else
            {
                CustomerMappingTableAdapterExtender adapter = new CustomerMappingTableAdapterExtender(_connectionString);
                TmailData.CustomerMappingDataTable table = adapter.GetDataByAccountName(partner.OrganisationName);
                TmailData.CustomerMappingRow row = table.Rows.Count > 0 ? table[0] : table.NewCustomerMappingRow();
                if (table.Rows.Count == 0)
                {
                    row.Name = partner.OrganisationName;
                    row.Transmission = "  ";
                    row.PostCode = partner.PostCode;
                    table.AddCustomerMappingRow(row);
                }
                row.AcctCode = partner.SageCode;
                adapter.Update(row);
            }

            foreach (MsgTransactionLine line in _mapped.Lines.Items)
            {
                string partnerCode = invoice ? line.Product.SuppliersProductCode : line.Product.BuyersProductCode;
                string ownCode = invoice ? line.Product.BuyersProductCode : line.Product.SuppliersProductCode;
                if (partnerCode == string.Empty || line.Product.SageCode == string.Empty ||
                    string.Equals(ownCode, line.Product.SageCode, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (invoice)
                {
                    SupplierProdMappingTableAdapter adapter = new SupplierProdMappingTableAdapterExtender(_connectionString);
                    TmailData.SupplierProdMappingDataTable table = adapter.GetDataByProduct(partner.SageCode, partnerCode);
                    TmailData.SupplierProdMappingRow row = table.Rows.Count > 0 ? table[0] : table.NewSupplierProdMappingRow();
                    if (table.Rows.Count == 0) { table.AddSupplierProdMappingRow(row); }
                    row.SupplierCode = partner.SageCode;
                    row.ProductCode = partnerCode;
                    row.SageProductCode = line.Product.SageCode;
                    row.SageNLCode = line.SageNLCode;
                    adapter.Update(row);
                }
                else
                {
                    CustProdMappingTableAdapter adapter = new CustomerProdMappingTableAdapterExtender(_connectionString);
                    TmailData.CustProdMappingDataTable table = adapter.GetDataByProduct(partner.SageCode, partnerCode);
                    TmailData.CustProdMappingRow row = table.Rows.Count > 0 ? table[0] : table.NewCustProdMappingRow();
                    if (table.Rows.Count == 0) { table.AddCustProdMappingRow(row); }
                    row.CustomerCode = partner.SageCode;
                    row.ProductCode = partnerCode;
                    row.SageProductCode = line.Product.SageCode;
                    adapter.Update(row);
                }
            }
        }

        /// <summary>
        /// Maps each line's tax category to the tax code in use that has it (through BASDATaxRates); among several,
        /// the one at the line's rate, or the one the line already has.
        /// </summary>
        /// <returns>Mapped_With_Warning when a line is left without a single tax code.</returns>
        public eMappingResults MapBASDARates(ref MsgTransaction t)
        {
            string rates = BASDATaxRates;
            bool warning = false;
            foreach (MsgTransactionLine line in t.Lines.Items)
            {
                warning |= !MapTax(line, rates);
            }
            return warning ? eMappingResults.Mapped_With_Warning : eMappingResults.Mapped_With_No_Warning;
        }

        private bool MapTax(MsgTransactionLine line, string rates)
        {
            List<int> codes = new List<int>();
            for (int code = 0; line.LineTax.BASDACode.Length == 1 && code < rates.Length; code++)
            {
                if (char.ToUpperInvariant(rates[code]) == char.ToUpperInvariant(line.LineTax.BASDACode[0])) { codes.Add(code); }
            }
            if (codes.Count > 1)
            {
                if (codes.Contains(line.LineTax.SageTaxRateCode)) { return true; }
                SDOSetup setup = SDOSetupFactory.GetInstance(_config.AccountsLocation);
                codes = codes.FindAll(c => (double)setup.TaxCodeRate(c) == line.LineTax.Rate);
            }
            if (codes.Count != 1) { return false; }
            line.LineTax.SageTaxRateCode = codes[0];
            return true;
        }

        private string MappedAccount(string partnerName, bool invoice)
        {
            if (partnerName == string.Empty) { return string.Empty; }
            if (invoice)
            {
                TmailData.SupplierMappingDataTable table = new SupplierMappingTableAdapterExtender(_connectionString).GetDataByAccountName(partnerName);
                return table.Rows.Count > 0 && new SDOSuppliers(_config.AccountsLocation).Find(table[0].AcctCode, false) ? table[0].AcctCode : string.Empty;
            }
            TmailData.CustomerMappingDataTable customers = new CustomerMappingTableAdapterExtender(_connectionString).GetDataByAccountName(partnerName);
            return customers.Rows.Count > 0 && new SDOCustomers(_config.AccountsLocation).Find(customers[0].AcctCode, false) ? customers[0].AcctCode : string.Empty;
        }

        private void MapProduct(MsgTransactionLine line, string accountRef, bool invoice)
        {
            if (invoice)
            {
                TmailData.SupplierProdMappingDataTable table = new SupplierProdMappingTableAdapterExtender(_connectionString)
                    .GetDataByProduct(accountRef, line.Product.SuppliersProductCode);
                if (line.Product.SuppliersProductCode == string.Empty || table.Rows.Count == 0) { return; }
                line.Product.SageCode = table[0].SageProductCode;
                line.SageNLCode = table[0].SageNLCode;
            }
            else
            {
                TmailData.CustProdMappingDataTable table = new CustomerProdMappingTableAdapterExtender(_connectionString)
                    .GetDataByProduct(accountRef, line.Product.BuyersProductCode);
                if (line.Product.BuyersProductCode == string.Empty || table.Rows.Count == 0) { return; }
                line.Product.SageCode = table[0].SageProductCode;
            }
        }
    }

    /// <summary>
    /// Keeps one SageMap for each accounts location.
    /// </summary>
    public static class SageMapFactory
    {
        private static readonly Dictionary<string, SageMap> _maps = new Dictionary<string, SageMap>(StringComparer.OrdinalIgnoreCase);

        public static SageMap GetInstance(ConfigurationSettings config)
        {
            lock (_maps)
            {
                SageMap map;
                if (!_maps.TryGetValue(config.AccountsLocation, out map))
                {
                    map = new SageMap(config);
                    _maps.Add(config.AccountsLocation, map);
                }
                return map;
            }
        }
    }
}
