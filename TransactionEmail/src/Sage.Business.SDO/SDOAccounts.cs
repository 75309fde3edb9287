using System;
using System.Collections.Generic;
using System.Linq;
using AccountsData;

namespace Sage.Business.SDO
{
    /// <summary>
    /// A customer or supplier account; the forms bind to these properties by name.
    /// </summary>
    public abstract class SDOAccount
    {
        private readonly SDOConnection _connection;
        private readonly Account _account;

        internal SDOAccount(SDOConnection connection, Account account)
        {
            _connection = connection;
            _account = account ?? new Account { Code = string.Empty, Name = string.Empty };
        }

        public string AcRef { get { return _account.Code; } }
        public string Name { get { return _account.Name; } }
        public string PostCode { get { return _account.PostCode; } }

        /// <summary>The address lines and post code, one to a line.</summary>
        public string FullAddress
        {
            get { return string.Join("\r\n", _account.Address.Concat(new[] { _account.PostCode }).Where(l => !string.IsNullOrEmpty(l))); }
        }

        public string Status { get { return _account.Status; } }
        public bool OnHold { get { return _account.OnHold; } }
        public decimal CreditLimit { get { return _account.CreditLimit; } }
        public decimal Balance { get { return _account.Balance; } }
        public decimal CreditRemaining { get { return _account.CreditLimit - _account.Balance; } }
        public string ContactName { get { return _account.ContactName; } }
        public string TradeContact { get { return _account.TradeContact; } }
        public string Telephone { get { return _account.Telephone; } }
        public string Telephone2 { get { return _account.Telephone2; } }
        public string Fax { get { return _account.Fax; } }
        public string Email { get { return _account.Email; } }
        public string Memo { get { return _account.Memo; } }

        public string DateOpened
        {
            get { return _account.DateOpened == DateTime.MinValue ? string.Empty : _account.DateOpened.ToShortDateString(); }
        }

        public string VATNumber { get { return _account.VATNumber; } }
        public string DefaultNLCode { get { return _account.DefaultNominal; } }
        public string DefTaxCode { get { return "T" + _account.DefaultTaxCode; } }

        /// <summary>The account's currency, e.g. "EUR Euro"; the base currency when it has none of its own.</summary>
        public string CurrencyStr
        {
            get
            {
                Currency currency = _connection.Company.FindCurrency(_account.CurrencyCode);
                return currency == null ? _connection.Company.BaseCurrency : currency.Code + " " + currency.Name;
            }
        }

        /// <summary>
        /// The account's price for the product: its special price (band "S"), else the price on its price
        /// list (band "C"), else the standard price given (band empty); converted when asked.
        /// </summary>
        internal double AccountPrice(SDOProduct product, decimal standardPrice, bool convertToForeign, string currencyCode, out string priceBand)
        {
            decimal price = standardPrice;
            priceBand = string.Empty;
            ProductPrice special = FindPrice(_account.SpecialPrices, product.Code);
            PriceList list = _connection.Company.FindPriceList(_account.PriceListRef);
            ProductPrice listPrice = list == null ? null : FindPrice(list.Prices, product.Code);
            if (special != null)
            {
                price = special.Price;
                priceBand = "S";
            }
            else if (listPrice != null)
            {
                price = listPrice.Price;
                priceBand = "C";
            }

            return _connection.ToCurrency(price, convertToForeign, currencyCode);
        }

        private static ProductPrice FindPrice(List<ProductPrice> prices, string productCode)
        {
            return prices.FirstOrDefault(p => string.Equals(p.ProductCode, productCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The record whose code is the one given (any case) or, when partial, the first that starts with it.
        /// </summary>
        internal static T Find<T>(IEnumerable<T> records, Func<T, string> code, string key, bool partial) where T : class
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            key = key.Trim();
            return records.OrderBy(code, StringComparer.OrdinalIgnoreCase).FirstOrDefault(r => partial
                ? code(r).StartsWith(key, StringComparison.OrdinalIgnoreCase)
                : string.Equals(code(r), key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class SDOCustomer : SDOAccount
    {
        internal SDOCustomer(SDOConnection connection, Account account) : base(connection, account)
        {
        }

        /// <summary>
        /// A blank customer of the company at that location: it has no special prices or price list.
        /// </summary>
        public SDOCustomer(string accountsLocation) : base(SDOConnectionFactory.GetInstance(accountsLocation), null)
        {
        }

        /// <summary>
        /// The customer's sale price for the product, in the base currency or converted to currencyCode
        /// when convertToForeign; priceBand is "S" for a special price and "C" for a price-list price.
        /// </summary>
        public double GetProductSalePrice(SDOProduct product, bool convertToForeign, string currencyCode, out string priceBand)
        {
            return AccountPrice(product, (decimal)product.SalePrice, convertToForeign, currencyCode, out priceBand);
        }
    }

    public class SDOSupplier : SDOAccount
    {
        internal SDOSupplier(SDOConnection connection, Account account) : base(connection, account)
        {
        }

        /// <summary>
        /// A blank supplier of the company at that location: it has no special prices or price list.
        /// </summary>
        public SDOSupplier(string accountsLocation) : base(SDOConnectionFactory.GetInstance(accountsLocation), null)
        {
        }
    }

    /// <summary>
    /// A code and name, one row of a pick list.
    /// </summary>
    public class SDOListItem
    {
        public SDOListItem(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public string Code { get; private set; }
        public string Name { get; private set; }

        internal static List<SDOListItem> From<T>(IEnumerable<T> records, Func<T, string> code, Func<T, string> name)
        {
            return records.OrderBy(code, StringComparer.OrdinalIgnoreCase).Select(r => new SDOListItem(code(r), name(r))).ToList();
        }
    }

    /// <summary>
    /// The customers of the company whose accounts data is at the location given.
    /// </summary>
    public class SDOCustomers
    {
        private readonly SDOConnection _connection;

        public SDOCustomers(string accountsLocation)
        {
            _connection = SDOConnectionFactory.GetInstance(accountsLocation);
        }

        /// <summary>The customer the last Find found; null when it found none.</summary>
        public SDOCustomer Customer { get; private set; }

        /// <summary>
        /// Looks the account up by its reference (or, when partial, the first starting with it).
        /// </summary>
        public bool Find(string acRef, bool partial)
        {
            Account account = SDOAccount.Find(_connection.Company.Customers, a => a.Code, acRef, partial);
            Customer = account == null ? null : new SDOCustomer(_connection, account);
            return account != null;
        }

        public List<SDOListItem> GetList()
        {
            return SDOListItem.From(_connection.Company.Customers, a => a.Code, a => a.Name);
        }
    }

    /// <summary>
    /// The suppliers of the company whose accounts data is at the location given.
    /// </summary>
    public class SDOSuppliers
    {
        private readonly SDOConnection _connection;

        public SDOSuppliers(string accountsLocation)
        {
            _connection = SDOConnectionFactory.GetInstance(accountsLocation);
        }

        /// <summary>The supplier the last Find found; null when it found none.</summary>
        public SDOSupplier Supplier { get; private set; }

        /// <summary>
        /// Looks the account up by its reference (or, when partial, the first starting with it).
        /// </summary>
        public bool Find(string acRef, bool partial)
        {
            Account account = SDOAccount.Find(_connection.Company.Suppliers, a => a.Code, acRef, partial);
            Supplier = account == null ? null : new SDOSupplier(_connection, account);
            return account != null;
        }

        public List<SDOListItem> GetList()
        {
            return SDOListItem.From(_connection.Company.Suppliers, a => a.Code, a => a.Name);
        }
    }
}
