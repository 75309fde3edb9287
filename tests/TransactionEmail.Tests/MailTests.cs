using System;
using System.IO;
using MailStore;
using Sage.Interop;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// The mail client connection, on a fresh copy of the sample mail store for each test.
    /// </summary>
    [Collection("MailStore")]
    public class MailTests : IDisposable
    {
        private readonly string _store = TempFolder("mailtests");

        public MailTests()
        {
            UseMailStoreCopy(_store);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(MailSession.RootVariable, null);
            Directory.Delete(_store, true);
        }

        [Fact]
        public void IsFolderTypeTellsAMailFolderFromAnother()
        {
            using (OutlookInterop outlook = new OutlookInterop("Demo", "demo"))
            {
                Assert.True(outlook.IsFolderType("Inbox/Processed", OutlookInterop.OlItemType.olMailItem));
                Assert.False(outlook.IsFolderType("Contacts", OutlookInterop.OlItemType.olMailItem));
            }
        }
    }
}
