/*
 * Exercises the settings layer and the message database with no mail client: settings written by
 * one ConfigurationSettings and reread by another through the shared INI file, CheckConfig's
 * folder lookup and validation, and the table adapters that insert, query, update and delete rows.
 * Each test gets an empty folder of its own, and the mail store variable is cleared so no store
 * set by another test in the MailStore collection is reached.
 */
using System;
using System.IO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// Settings, configuration checks and the message database, in a fresh accounts data folder,
    /// with no mail client.
    /// </summary>
    [Collection("MailStore")]
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so this folder is never shared between tests.
        /// </summary>
        private readonly string _folder = TempFolder("datalayertests");

        public DataLayerTests()
        {
            Directory.CreateDirectory(_folder);
            // Tests in the same collection run one at a time, so clearing the variable here cannot
            // race with another test setting it.
            Environment.SetEnvironmentVariable(MailStore.MailSession.RootVariable, null);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Values written through one instance are read back by a second instance over the same
        /// folder after SetDefaults has run on the INI file.
        /// </summary>
        [Fact]
        public void SettingsAreSharedThroughTheIniFileAndSurviveDefaults()
        {
            ConfigurationSettings first = new ConfigurationSettings(_folder);
            // Outlook and KeepOriginal are written here but read back as Email and DoNothing
            // below, while the other written values come back unchanged.
            first.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Outlook;
            first.ActionOnRetrieval = ConfigurationSettings.OnRetrievalAction.KeepOriginal;
            // Line breaks, a percent sign and a backslash check that the body round-trips through
            // the INI file unaltered.
            first.MsgBody = "Line 1\r\n100% C:\\new";
            first.InboxPollDelay = 12;
            first.PriceTolerance = 2.5f;
            // 5,000,000,000 is above Int32.MaxValue (2,147,483,647), so this reads back only if
            // the position is kept as a long.
            first.WinPosLeft = 5000000000L;
            CheckConfig.SetDefaults(first.INIFilePath);

            ConfigurationSettings second = new ConfigurationSettings(_folder);
            Assert.Equal(ConfigurationSettings.TransmissionMethod.Email, second.TransmissionOutgoing);
            Assert.Equal(ConfigurationSettings.OnRetrievalAction.DoNothing, second.ActionOnRetrieval);
            Assert.Equal(ConfigurationSettings.OnImportAction.KeepMessage, second.ImportActionOnRetrieval);
            Assert.Equal("Line 1\r\n100% C:\\new", second.MsgBody);
            Assert.Equal(12, second.InboxPollDelay);
            Assert.Equal(2.5f, second.PriceTolerance);
            Assert.Equal(5000000000L, second.WinPosLeft);
            // What was unset got its default, and the default folders exist.
            Assert.True(second.PollForMessages);
            // Settings never written read back as their defaults.
            Assert.Equal(ConfigurationSettings.StatusMsgAction.CreateAndSend, second.SendRejectStatusMsg);
            // SetDefaults also creates the default folders, such as the import folder.
            Assert.True(Directory.Exists(second.ImportFolder));

            // GettingMessages set on the second instance is seen by the first, so this flag is
            // shared rather than held per instance.
            second.GettingMessages = true;
            Assert.True(first.GettingMessages);
        }

        /// <summary>
        /// GetConfiguration returns null unless the path names an existing folder: a missing
        /// folder, a file and an empty string all fail.
        /// </summary>
        [Fact]
        public void GetConfigurationNeedsAnExistingFolder()
        {
            string file = Path.Combine(_folder, "file.txt");
            File.WriteAllText(file, "");
            Assert.Null(CheckConfig.GetConfiguration(Path.Combine(_folder, "missing")));
            Assert.Null(CheckConfig.GetConfiguration(file));
            Assert.Null(CheckConfig.GetConfiguration(""));

            ConfigurationSettings config = CheckConfig.GetConfiguration(_folder);
            // For a valid folder the database sits directly in it under DatabaseFileName, and the
            // application data folder is created.
            Assert.Equal(Path.Combine(_folder, ConfigurationSettings.DatabaseFileName), config.DatabasePath);
            Assert.True(Directory.Exists(config.ApplicationDataPath));
        }

        [Fact]
        public void ValidateConfigNamesEachMissingOrInvalidSetting()
        {
            ConfigurationSettings config = new ConfigurationSettings(_folder);
            CheckConfig.SetDefaults(config.INIFilePath);
            // With defaults in place, a poll delay of 0 adds an invalid value alongside the
            // settings the defaults leave empty.
            config.InboxPollDelay = 0;

            CheckConfig.CheckConfigResults result = CheckConfig.ValidateConfig(config);
            Assert.False(result.IsAllValid);
            Assert.False(result.IsEmailValid);
            foreach (string setting in new[] { "MAPIProfile", "MailFolder", "InboxPollDelay", "VATMapping" })
            {
                // Each problem is reported as its setting name followed by a colon.
                Assert.Contains(setting + ":", result.ValidationErrorsMessage);
            }
            // The import folder exists after SetDefaults, so it is not reported.
            Assert.DoesNotContain("ImportFolder", result.ValidationErrorsMessage);

            // Switching incoming and outgoing transmission to folders drops the mail profile and
            // mail folder checks, and a 100-character VAT mapping passes.
            config.InboxPollDelay = 5;
            config.TransmissionIncomingEMailBasic = false;
            config.TransmissionIncomingFolderBasic = true;
            config.TransmissionOutgoing = ConfigurationSettings.TransmissionMethod.Folder;
            config.VATMapping = new string('S', 100);
            Assert.True(CheckConfig.ValidateConfig(config).IsAllValid);

            // The folder check runs even when folders are not in use, and checks nothing else.
            Directory.Delete(config.ImportFolder, true);
            // Blanking the profile shows that the Folder validation does not look at mail
            // settings.
            config.MAPIProfile = "";
            CheckConfig.ValidationReturn folders = CheckConfig.ValidateConfig(config, ValidationType.Folder);
            Assert.False(folders.IsFolderValid);
            Assert.True(folders.IsEmailValid);
            // The missing import folder is the first error reported.
            Assert.StartsWith("ImportFolder:", folders.ValidationErrorsMessage);
        }

        /// <summary>
        /// One customer mapping goes through insert, requery, update and delete; one product
        /// mapping through insert, lookup and delete by customer; and one message through insert,
        /// location queries, a detailed read and delete by ID.
        /// </summary>
        [Fact]
        public void AdaptersInsertQueryUpdateAndDeleteRows()
        {
            // The database file sits in the test folder, so every adapter here works on a fresh
            // database.
            string connection = TmailConstants.ConnectionStringNoDb + new ConfigurationSettings(_folder).DatabasePath;
            CustomerMappingTableAdapterExtender customers = new CustomerMappingTableAdapterExtender(connection);
            Tmail.CustomerMappingDataTable table = customers.GetDataByAccountName("Partner");
            Assert.Equal(0, table.Rows.Count);
            Tmail.CustomerMappingRow row = table.NewCustomerMappingRow();
            row.Name = "Partner";
            row.AcctCode = "PART01";
            row.Transmission = "Y ";
            table.AddCustomerMappingRow(row);
            customers.Update(row);
            // MapId is filled in from the database once the row is inserted.
            Assert.True(row.MapId > 0);

            row = customers.GetDataByAccountName("Partner")[0];
            row.AcctCode = "PART02";
            customers.Update(row);
            Assert.Equal("PART02", customers.GetCustomerMappings()[0].AcctCode);

            // The extender is held as the generated adapter type, showing it can be used wherever
            // that type is.
            Sage.Data.Tmail.TmailTableAdapters.CustProdMappingTableAdapter products = new CustomerProdMappingTableAdapterExtender(connection);
            Tmail.CustProdMappingDataTable matches = new Tmail.CustProdMappingDataTable();
            Tmail.CustProdMappingRow match = matches.NewCustProdMappingRow();
            match.CustomerCode = "PART02";
            match.ProductCode = "X-1";
            match.SageProductCode = "BOARD001";
            matches.AddCustProdMappingRow(match);
            products.Update(matches);
            Assert.Equal("BOARD001", products.GetDataByProduct("PART02", "X-1")[0].SageProductCode);
            // DeleteByCustomerCode returns the number of rows removed.
            Assert.Equal(1, products.DeleteByCustomerCode("PART02"));

            table = customers.GetDataByAccountName("Partner");
            // Deleting through the table marks the row deleted; Update then removes it from the
            // database.
            table.Rows[0].Delete();
            customers.Update(table);
            Assert.Equal(0, customers.GetCustomerMappings().Rows.Count);

            MessageTableAdapterExtender messages = new MessageTableAdapterExtender(connection);
            Tmail.MessageDataTable outbox = new Tmail.MessageDataTable();
            Tmail.MessageRow message = outbox.NewMessageRow();
            message.Location = (int)eLocation.Outbox;
            message.MessageDate = new DateTime(2024, 5, 6, 7, 8, 9);
            message.HermesXMLDoc = "<Order/>";
            outbox.AddMessageRow(message);
            messages.Update(outbox);
            // The outbox query finds the new message and the inbox query does not.
            Assert.Equal(message.MsgID, messages.GetDataByLocation((int)eLocation.Outbox)[0].MsgID);
            Assert.Equal(0, messages.GetDataByLocation((int)eLocation.Inbox).Rows.Count);
            Tmail.MessageRow stored = messages.GetDataWithExtraDetailsByLocation((int)eLocation.Outbox)[0];
            Assert.Equal("<Order/>", stored.HermesXMLDoc);
            // The full date and time, seconds included, survive the round trip.
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), stored.MessageDate);
            // A new message starts unread without this being set.
            Assert.True(stored.IsUnRead);
            Assert.Equal(1, messages.DeleteById(message.MsgID));
            Assert.Equal(0, messages.GetDataById(message.MsgID).Rows.Count);
        }

        /// <summary>
        /// History rows are stored with an event number, and reading them joins in the event's
        /// text; a separate database file keeps this test apart from the message database.
        /// </summary>
        [Fact]
        public void HistoryRowsCarryTheirEventText()
        {
            string connection = TmailConstants.ConnectionStringNoDb + Path.Combine(_folder, "history.db");
            MessageHistoryTableAdapterExtender history = new MessageHistoryTableAdapterExtender(connection);
            history.Insert(7, (int)eEventLog.OrderRejected, new DateTime(2024, 1, 2, 3, 4, 5), "by user");
            // An event number of -1 is accepted and reads back as "Message matched".
            history.Insert(7, -1, new DateTime(2024, 1, 3), "");
            // This row belongs to another message and must not appear among message 7's rows.
            history.Insert(8, (int)eEventLog.OrderHeld, DateTime.Now, "");

            // Rows come back in insertion order here: the rejection first, then the -1 event.
            Tmail.MessageHistoryDataTable rows = history.GetDataByMessageId(7);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("Order rejected", rows[0].EventMeaning);
            Assert.Equal("by user", rows[0].ExtraData);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), rows[0].DateAndTime);
            Assert.Equal("Message matched", rows[1].EventMeaning);

            // The Event table names every eEventLog value.
            foreach (eEventLog value in Enum.GetValues(typeof(eEventLog)))
            {
                // Every enum value is inserted under message 9 so each can be checked for text.
                history.Insert(9, (int)value, DateTime.Now, "");
            }
            foreach (Tmail.MessageHistoryRow row in history.GetDataByMessageId(9).Rows)
            {
                Assert.NotEqual("", row.EventMeaning);
            }
        }
    }
}
