using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using MailStore;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// What the tests take from the repository's stubs folder (temp copies of the demo company and the sample mail
    /// store, the sample messages) and the look-ups they check results with.
    /// </summary>
    internal static class TestData
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourcePath()), "../.."));

        /// <summary>
        /// The demo company's outbound sales invoice, as the accounts program leaves it to send.
        /// </summary>
        public static readonly string OutboundInvoice = Path.Combine(Root, "stubs/AccountsData/Demo/TransactionEmail/Outbound/SI-0001.xml");

        /// <summary>
        /// A path under the temp folder, new for each call, that does not exist yet.
        /// </summary>
        public static string TempFolder(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Makes the folder an accounts data path holding the demo company's data file (with no outbound files).
        /// </summary>
        public static void CopyCompanyFile(string folder)
        {
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Root, "stubs/AccountsData/Demo/Company.xml"), Path.Combine(folder, "Company.xml"));
        }

        /// <summary>
        /// Copies the sample mail store into the folder and makes it the store that mail sessions open.
        /// </summary>
        public static void UseMailStoreCopy(string folder)
        {
            Copy(Path.Combine(Root, "stubs/MailStore/Sample"), folder);
            Environment.SetEnvironmentVariable(MailSession.RootVariable, folder);
        }

        public static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// The message document attached to the sample mail of that kind ("order" or "invoice").
        /// </summary>
        public static string Sample(string kind)
        {
            string file = Directory.GetFiles(Path.Combine(Root, "stubs/MailStore/Sample/Demo/Inbox"), "*-" + kind + ".xml").Single();
            return XElement.Load(file).Element("Attachment").Value;
        }

        public static XmlDocument Xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// The message records stored at the location in the company's message database.
        /// </summary>
        public static List<MessageRecord> Records(ConfigurationSettings config, eLocation location)
        {
            return new MessageTableAdapterExtender(TmailConstants.ConnectionStringNoDb + config.DatabasePath).GetDataByLocation((int)location)
                .Rows.Cast<Tmail.MessageRow>().Select(r => new MessageRecord(r.MsgID, config)).ToList();
        }

        /// <summary>
        /// Matches the stored sample order to its customer and the product of its unknown third line, and marks it
        /// ready to add to the accounts.
        /// </summary>
        public static void MatchSampleOrder(MessageRecord order, ConfigurationSettings config)
        {
            MsgTransaction transaction = new MsgTransaction(Xml(order.HermesXMLDoc), config);
            transaction.Buyer.SageCode = "PART01";
            transaction.Lines.Item(2).Product.SageCode = "FIT";
            order.HermesXMLDoc = transaction.ToXMLString(config);
            order.Status = eStatus.Pending;
            order.SaveToDatabase();
        }

        /// <summary>
        /// The mail items in a folder of a sample profile (its password is its name in lower case).
        /// </summary>
        public static List<MailItem> Mail(string profile, string folder)
        {
            return MailSession.Logon(profile, profile.ToLowerInvariant()).GetItems(folder);
        }

        private static string SourcePath([CallerFilePath] string path = "")
        {
            return path;
        }
    }
}
