/*
 * Reads sale and cost prices from a private copy of the demo company, checking both the price
 * returned and the band reported through the out parameter, including conversion into another
 * currency.
 */
using System;
using System.IO;
using Sage.Business.SDO;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// The accounts data objects, on a fresh copy of the demo company for each test.
    /// </summary>
    public class AccountsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and its own
        /// company copy.
        /// </summary>
        private readonly string _company = TempFolder("accountstests");

        public AccountsTests()
        {
            CopyCompanyFile(_company);
        }

        public void Dispose()
        {
            SDOConnectionFactory.DisposeConnection(_company);
            Directory.Delete(_company, true);
        }

        [Fact]
        public void PricesComeWithTheirBandAndConvertToTheTransactionCurrency()
        {
            SDOProducts products = new SDOProducts(_company);
            SDOCustomers customers = new SDOCustomers(_company);
            SDOSuppliers suppliers = new SDOSuppliers(_company);
            string band;

            // The demo customer PART01 gets the product's price in band S in GBP, and band C for
            // WIDGET in EUR.
            customers.Find("PART01", false);
            products.Find("BOLT10", false);
            Assert.Equal(0.30, customers.Customer.GetProductSalePrice(products.Product, false, "GBP", out band));
            Assert.Equal("S", band);
            products.Find("WIDGET", false);
            Assert.Equal(5.40, customers.Customer.GetProductSalePrice(products.Product, false, "EUR", out band));
            Assert.Equal("C", band);

            customers.Find("EURO01", false);
            Assert.Equal(6.90, customers.Customer.GetProductSalePrice(products.Product, true, "EUR", out band));
            // EURO01 gets a price with no band, reported as an empty string.
            Assert.Equal(string.Empty, band);
            // A currency with no price for this product returns 0.
            Assert.Equal(0, customers.Customer.GetProductSalePrice(products.Product, true, "USD", out band));

            suppliers.Find("PART01", false);
            // Cost prices come from the supplier side through the product, with their own band.
            Assert.Equal(3.75, products.Product.GetProductCostPrice(suppliers.Supplier, false, "GBP", out band));
            Assert.Equal("S", band);
        }
    }
}
