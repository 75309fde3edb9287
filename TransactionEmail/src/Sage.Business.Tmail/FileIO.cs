using System;
using System.IO;
using System.Xml;
using Sage.Business.SDO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using TmailData = Sage.Data.Tmail.Tmail;

namespace Sage.Business.Tmail
{
    /// <summary>
    /// The message files of one folder: messages that arrive in the import folder, and the documents the accounts
    /// program writes into ApplicationDataPath to be sent.
    /// </summary>
    public class FileIO
    {
        private readonly string _folder;
        private readonly string[] _files;

        /// <summary>
        /// Takes the XML files the folder holds now, by name.
        /// </summary>
        public FileIO(string folderPath)
        {
            _folder = folderPath;
            _files = folderPath != string.Empty && Directory.Exists(folderPath) ? Directory.GetFiles(folderPath, "*.xml") : new string[0];
            Array.Sort(_files, StringComparer.Ordinal);
        }

        /// <summary>
        /// Creates the folder. (The move-to and export folders are created when first used.)
        /// </summary>
        public void CreateDirectories()
        {
            if (_folder != string.Empty) { Directory.CreateDirectory(_folder); }
        }

        /// <summary>The full paths of the XML files, from index 0.</summary>
        public string[] ImportFiles
        {
            get { return _files; }
        }

        public int InboundFileCount
        {
            get { return _files.Length; }
        }

        public int OutboundFileCount
        {
            get { return _files.Length; }
        }

        /// <summary>
        /// Stores a received message file as an incoming message, then moves it into ImportMoveToFolder, deletes it
        /// or keeps it as ActionOnRetrieval says. A file that is no message is left where it is.
        /// </summary>
        public void ProcessInboundFile(string file, ConfigurationSettings config)
        {
            try
            {
                if (!MessageExchange.Receive(config, File.ReadAllText(file), Path.GetFileName(file), string.Empty, string.Empty, string.Empty,
                    string.Empty, File.GetLastWriteTime(file), file + "@" + File.GetLastWriteTimeUtc(file).Ticks))
                {
                    Errors.WriteLog("The file " + file + " is no message; it is left there.", Errors.eTraceLevel.IWarning);
                    return;
                }
                switch (config.ActionOnRetrieval)
                {
                    case ConfigurationSettings.OnRetrievalAction.MoveToFolder:
                        Directory.CreateDirectory(config.ImportMoveToFolder);
                        string target = Path.Combine(config.ImportMoveToFolder, Path.GetFileName(file));
                        if (File.Exists(target))
                        {
                            target = Path.Combine(config.ImportMoveToFolder, Path.GetFileNameWithoutExtension(file) + "-" + DateTime.Now.Ticks + ".xml");
                        }
                        File.Move(file, target);
                        break;
                    case ConfigurationSettings.OnRetrievalAction.DeleteFromInbox:
                        File.Delete(file);
                        break;
                }
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in FileIO.ProcessInboundFile (" + file + "): " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        /// <summary>
        /// Stores an order or invoice that the accounts program wrote as an Outbox message to the partner's address
        /// (found through the account, or its matching record, else given in the document), then removes the file.
        /// The message is Pending when AutoReleaseOutgoingMessages is set and the address is known, else Held.
        /// </summary>
        public void ProcessOutboundFile(string file, ConfigurationSettings config)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                MsgTransaction t = new MsgTransaction(doc, config);
                bool invoice = t.TransactionType == eMsgTypeID.Invoice;
                MsgTransactionParty partner = invoice ? t.Buyer : t.Supplier;
                string account = partner.SageCode != string.Empty ? partner.SageCode : MappedAccount(partner.OrganisationName, invoice, config);
                string address = string.Empty;
                if (invoice)
                {
                    SDOCustomers customers = new SDOCustomers(config.AccountsLocation);
                    if (account != string.Empty && customers.Find(account, false)) { address = customers.Customer.Email; }
                }
                else
                {
                    SDOSuppliers suppliers = new SDOSuppliers(config.AccountsLocation);
                    if (account != string.Empty && suppliers.Find(account, false)) { address = suppliers.Supplier.Email; }
                }

                MessageRecord record = new MessageRecord(config);
                record.Location = eLocation.Outbox;
                record.MessageType = t.TransactionType;
                record.To = address != string.Empty ? address : partner.Email;
                record.Subject = config.MsgSubject;
                record.Body = config.MsgBody;
                record.Status = config.AutoReleaseOutgoingMessages && record.To != string.Empty ? eStatus.Pending : eStatus.Held;
                record.CompanyName = partner.OrganisationName;
                record.AccountRef = account;
                record.SaveToDatabase();
                // The partner's status replies name this message by the id it carries.
                t.Header.OriginatorsMessageID = record.MessageID;
                t.Sign();
                record.HermesXMLDoc = t.ToXMLString(config);
                record.SaveToDatabase();
                File.Delete(file);
            }
            catch (Exception ex)
            {
                Errors.WriteLog("Error in FileIO.ProcessOutboundFile (" + file + "): " + ex.Message, Errors.eTraceLevel.IError);
            }
        }

        private static string MappedAccount(string name, bool customer, ConfigurationSettings config)
        {
            string connection = TmailConstants.ConnectionStringNoDb + config.DatabasePath;
            if (customer)
            {
                TmailData.CustomerMappingDataTable customers = new CustomerMappingTableAdapterExtender(connection).GetDataByAccountName(name);
                return customers.Rows.Count > 0 ? customers[0].AcctCode : string.Empty;
            }
            TmailData.SupplierMappingDataTable suppliers = new SupplierMappingTableAdapterExtender(connection).GetDataByAccountName(name);
            return suppliers.Rows.Count > 0 ? suppliers[0].AcctCode : string.Empty;
        }
    }
}
