using Sage.Data.Tmail.TmailTableAdapters;

namespace Sage.Data.Tmail
{
    /// <summary>
    /// The queries the program runs on the Message table.
    /// </summary>
    public class MessageTableAdapterExtender : MessageTableAdapter
    {
        private const string LightColumns = "MsgID, Location, Status, MessageType, IsUnRead, MessageDate, Subject, FromAddress, " +
            "FromResolved, ToAddress, ReplyTo, CompanyName, AccountRef, ProductMapStatus, MAPIGuid, ValidChecksum, " +
            "ServiceTransaction, RemoteID, L50Reference";

        public MessageTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The messages in a folder (an eLocation value), with every column.</summary>
        public Tmail.MessageDataTable GetDataWithExtraDetailsByLocation(int location)
        {
            return Fill(SelectSql + " WHERE t.Location = @p0 ORDER BY t.MsgID", location);
        }

        /// <summary>The messages in a folder, without their body and XML documents.</summary>
        public Tmail.MessageDataTable GetDataByLocation(int location)
        {
            return Fill("SELECT " + LightColumns + " FROM Message WHERE Location = @p0 ORDER BY MsgID", location);
        }
    }

    /// <summary>
    /// The queries the program runs on a message's history.
    /// </summary>
    public class MessageHistoryTableAdapterExtender : MessageHistoryTableAdapter
    {
        public MessageHistoryTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The history of one message, oldest first, each row with its event's text.</summary>
        public Tmail.MessageHistoryDataTable GetDataByMessageId(int messageId)
        {
            return Fill(SelectSql + " WHERE t.MessageID = @p0 ORDER BY t.DateAndTime, t.HistoryID", messageId);
        }
    }

    /// <summary>
    /// The queries the program runs on customer mappings.
    /// </summary>
    public class CustomerMappingTableAdapterExtender : CustomerMappingTableAdapter
    {
        public CustomerMappingTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The mappings of a trading partner, found by its display name.</summary>
        public Tmail.CustomerMappingDataTable GetDataByAccountName(string name)
        {
            return Fill(SelectSql + " WHERE t.Name = @p0 ORDER BY t.MapId", name);
        }

        /// <summary>The mappings matched to an account of the accounts program.</summary>
        public Tmail.CustomerMappingDataTable GetDataByAccountCode(string acctCode)
        {
            return Fill(SelectSql + " WHERE t.AcctCode = @p0 ORDER BY t.MapId", acctCode);
        }

        /// <summary>Every customer mapping.</summary>
        public Tmail.CustomerMappingDataTable GetCustomerMappings()
        {
            return GetData();
        }
    }

    /// <summary>
    /// The queries the program runs on supplier mappings.
    /// </summary>
    public class SupplierMappingTableAdapterExtender : SupplierMappingTableAdapter
    {
        public SupplierMappingTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The mappings of a trading partner, found by its display name.</summary>
        public Tmail.SupplierMappingDataTable GetDataByAccountName(string name)
        {
            return Fill(SelectSql + " WHERE t.Name = @p0 ORDER BY t.MapId", name);
        }

        /// <summary>The mappings matched to an account of the accounts program.</summary>
        public Tmail.SupplierMappingDataTable GetDataByAccountCode(string acctCode)
        {
            return Fill(SelectSql + " WHERE t.AcctCode = @p0 ORDER BY t.MapId", acctCode);
        }

        /// <summary>Every supplier mapping.</summary>
        public Tmail.SupplierMappingDataTable GetSupplierMappings()
        {
            return GetData();
        }
    }

    /// <summary>
    /// The customers' product matches.
    /// </summary>
    public class CustomerProdMappingTableAdapterExtender : CustProdMappingTableAdapter
    {
        public CustomerProdMappingTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The product matches of a customer account, by the customer's product code.</summary>
        public Tmail.CustProdMappingDataTable GetDataByCustomerCode(string customerCode)
        {
            return Fill(SelectSql + " WHERE t.CustomerCode = @p0 ORDER BY t.ProductCode", customerCode);
        }
    }

    /// <summary>
    /// The suppliers' product matches.
    /// </summary>
    public class SupplierProdMappingTableAdapterExtender : SupplierProdMappingTableAdapter
    {
        public SupplierProdMappingTableAdapterExtender(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The product matches of a supplier account, by the supplier's product code.</summary>
        public Tmail.SupplierProdMappingDataTable GetDataBySupplierCode(string supplierCode)
        {
            return Fill(SelectSql + " WHERE t.SupplierCode = @p0 ORDER BY t.ProductCode", supplierCode);
        }
    }
}
