using System;
using System.IO;
using System.Linq;
using MailStore;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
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
        public void LogonNeedsAKnownProfileAndItsPassword()
        {
            using (OutlookInterop outlook = new OutlookInterop("Demo", "demo"))
            {
                Assert.True(outlook.IsConnected);
            }
            Assert.ThrowsAny<Exception>(() => new OutlookInterop("Demo", "wrong"));
            Assert.ThrowsAny<Exception>(() => new OutlookInterop("Nobody", "demo"));
        }

        [Fact]
        public void SentMailReachesALocalRecipientAfterSendReceive()
        {
            using (OutlookInterop demo = new OutlookInterop("Demo", "demo"))
            {
                demo.SendMail("partner@example.org", "Order 7", "body", "order.xml", "<Order/>");
                demo.SendReceive();
                demo.FolderID = "Sent Items";
                Assert.Equal(1, demo.ItemCount);
                demo.FolderID = "Outbox";
                Assert.Equal(0, demo.ItemCount);
            }
            using (OutlookInterop partner = new OutlookInterop("Partner", "partner"))
            {
                Assert.Equal(1, partner.ItemCount);
                MailItem item = partner.GetItem(1);
                Assert.Equal("demo@example.com", item.SenderAddress);
                Assert.Equal("Order 7", item.Subject);
                Assert.Equal("<Order/>", item.Attachments.Single(a => a.Name == "order.xml").Content);
            }
        }

        [Fact]
        public void MoveAndDeleteChangeTheFolderItemCounts()
        {
            using (OutlookInterop outlook = new OutlookInterop("Demo", "demo"))
            {
                int inbox = outlook.ItemCount;
                outlook.Move(outlook.GetItem(1), "Inbox/Processed");
                Assert.Equal(inbox - 1, outlook.ItemCount);
                outlook.FolderID = "Inbox/Processed";
                Assert.Equal(1, outlook.ItemCount);
                outlook.Delete(outlook.GetItem(1));
                Assert.Equal(0, outlook.ItemCount);
                outlook.FolderID = "Deleted Items";
                Assert.Equal(1, outlook.ItemCount);
            }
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

        [Fact]
        public void ProfilesComeFromTheMailStore()
        {
            Assert.Equal(new[] { "Demo", "Partner" }, new ConfigurationSettings(_store).GetProfiles());
            Assert.True(CheckConfig.CheckProfile("Partner"));
            Assert.False(CheckConfig.CheckProfile(""));
            Environment.SetEnvironmentVariable(MailSession.RootVariable, null);
            Assert.Empty(new ConfigurationSettings(_store).GetProfiles());
        }
    }
}
