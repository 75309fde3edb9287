using AccountsData;

namespace Sage.Business.SDO
{
    /// <summary>
    /// The company's setup in the accounts: its name, base currency and tax codes.
    /// </summary>
    public class SDOSetup
    {
        private readonly SDOConnection _connection;

        internal SDOSetup(SDOConnection connection)
        {
            _connection = connection;
        }

        public string CompanyName
        {
            get { return _connection.Company.Name; }
        }

        public string BaseCurrencyCode
        {
            get { return _connection.Company.BaseCurrency; }
        }

        /// <summary>
        /// The tax code as it is shown in a list, e.g. "T1 20.00% Standard rate".
        /// </summary>
        public string TaxCodeStr(int code)
        {
            TaxCode taxCode = GetTaxCode(code);
            return string.Format("T{0} {1:0.00}% {2}", taxCode.Code, taxCode.Rate, taxCode.Description).TrimEnd();
        }

        /// <summary>
        /// The rate, in percent, of tax code 0 to 99.
        /// </summary>
        public decimal TaxCodeRate(int code)
        {
            return GetTaxCode(code).Rate;
        }

        /// <summary>
        /// True when the accounts have the currency (another than the base one) set up.
        /// </summary>
        public bool HasCurrency(string code)
        {
            return _connection.Company.FindCurrency(code) != null;
        }

        internal TaxCode GetTaxCode(int code)
        {
            return _connection.Company.FindTaxCode(code);
        }
    }

    public static class SDOSetupFactory
    {
        /// <summary>
        /// The setup of the company whose accounts data is at that location.
        /// </summary>
        public static SDOSetup GetInstance(string accountsLocation)
        {
            return new SDOSetup(SDOConnectionFactory.GetInstance(accountsLocation));
        }
    }
}
