using System;
using AccountsData;
using Sage.Data.Tmail;

namespace Sage.Business.SDO
{
    /// <summary>
    /// The accounts program itself: it opens a document on its document screen.
    /// </summary>
    public class AccountsApplication
    {
        private readonly string _accountsLocation;

        public AccountsApplication(ConfigurationSettings config)
        {
            _accountsLocation = config.AccountsLocation;
        }

        /// <summary>
        /// True when the accounts data is at the configured location.
        /// </summary>
        public bool Line50Present()
        {
            return Company.Exists(_accountsLocation);
        }

        /// <summary>
        /// Shows the sales order; false when it cannot.
        /// </summary>
        public bool ShowOrder(int orderNumber)
        {
            return Show(SDODocumentType.SalesOrder, orderNumber);
        }

        /// <summary>
        /// Shows the sales invoice; false when it cannot.
        /// </summary>
        public bool ShowInvoice(int invoiceNumber)
        {
            return Show(SDODocumentType.SalesInvoice, invoiceNumber);
        }

        private bool Show(SDODocumentType type, int number)
        {
            try
            {
                Document document = SDOConnectionFactory.GetInstance(_accountsLocation).Company.FindDocument((DocumentType)type, number);
                if (document == null) { return false; }
                new DocumentWindow(document).Show();
                return true;
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in AccountsApplication.Show: " + ex.Message, Errors.eTraceLevel.eError);
                return false;
            }
        }
    }
}
