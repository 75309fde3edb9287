using System.Collections.Generic;
using AccountsData;

namespace Sage.Business.SDO
{
    /// <summary>
    /// A product of the accounts.
    /// </summary>
    public class SDOProduct
    {
        private readonly SDOConnection _connection;
        private readonly Product _product;

        internal SDOProduct(SDOConnection connection, Product product)
        {
            _connection = connection;
            _product = product;
        }

        /// <summary>
        /// A product that the accounts do not hold, such as a special (non-stock) code, with no prices.
        /// </summary>
        public SDOProduct(string accountsLocation, string code, string description)
            : this(SDOConnectionFactory.GetInstance(accountsLocation), new Product { Code = code, Description = description, ItemType = ItemType.NonStock })
        {
        }

        public string Code { get { return _product.Code; } }
        public string Description { get { return _product.Description; } }
        public string StockCategoryStr { get { return _product.Category; } }

        public string ItemTypeStr
        {
            get
            {
                switch (_product.ItemType)
                {
                    case ItemType.Stock: return "Stock Item";
                    case ItemType.Service: return "Service Item";
                    default: return "Non-Stock Item";
                }
            }
        }

        public double UnitWeight { get { return _product.UnitWeight; } }
        public string UnitOfSale { get { return _product.UnitOfSale; } }

        /// <summary>In stock less allocated.</summary>
        public double QuantityFreeStock { get { return _product.InStock - _product.Allocated; } }

        public double SalePrice { get { return (double)_product.SalePrice; } }

        /// <summary>
        /// The supplier's cost price for this product, in the base currency or converted to currencyCode
        /// when convertToForeign; priceBand is "S" for a special price and "C" for a price-list price. With
        /// no supplier it is the standard cost price.
        /// </summary>
        public double GetProductCostPrice(SDOSupplier supplier, bool convertToForeign, string currencyCode, out string priceBand)
        {
            if (supplier == null)
            {
                priceBand = string.Empty;
                return _connection.ToCurrency(_product.CostPrice, convertToForeign, currencyCode);
            }

            return supplier.AccountPrice(this, _product.CostPrice, convertToForeign, currencyCode, out priceBand);
        }
    }

    /// <summary>
    /// The products of the company whose accounts data is at the location given.
    /// </summary>
    public class SDOProducts
    {
        private readonly SDOConnection _connection;

        public SDOProducts(string accountsLocation)
        {
            _connection = SDOConnectionFactory.GetInstance(accountsLocation);
        }

        /// <summary>The product the last Find found; null when it found none.</summary>
        public SDOProduct Product { get; private set; }

        /// <summary>
        /// Looks the product up by its code (or, when partial, the first starting with it).
        /// </summary>
        public bool Find(string code, bool partial)
        {
            Product product = SDOAccount.Find(_connection.Company.Products, p => p.Code, code, partial);
            this.Product = product == null ? null : new SDOProduct(_connection, product);
            return product != null;
        }

        public List<SDOListItem> GetList()
        {
            return SDOListItem.From(_connection.Company.Products, p => p.Code, p => p.Description);
        }
    }

    /// <summary>
    /// A nominal ledger account.
    /// </summary>
    public class SDONominalAccount
    {
        internal SDONominalAccount(NominalAccount account)
        {
            Code = account.Code;
            AccountName = account.Name;
        }

        public string Code { get; private set; }
        public string AccountName { get; private set; }
    }

    /// <summary>
    /// The nominal ledger accounts of the company whose accounts data is at the location given.
    /// </summary>
    public class SDONominalAccounts
    {
        private readonly SDOConnection _connection;

        public SDONominalAccounts(string accountsLocation)
        {
            _connection = SDOConnectionFactory.GetInstance(accountsLocation);
        }

        /// <summary>The account the last Find found; null when it found none.</summary>
        public SDONominalAccount NominalAccount { get; private set; }

        /// <summary>
        /// Looks the account up by its code (or, when partial, the first starting with it).
        /// </summary>
        public bool Find(string code, bool partial)
        {
            NominalAccount account = SDOAccount.Find(_connection.Company.NominalAccounts, n => n.Code, code, partial);
            this.NominalAccount = account == null ? null : new SDONominalAccount(account);
            return account != null;
        }

        public List<SDOListItem> GetList()
        {
            return SDOListItem.From(_connection.Company.NominalAccounts, n => n.Code, n => n.Name);
        }
    }
}
