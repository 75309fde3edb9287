using System;
using System.Data;

namespace Sage.Data.Tmail
{
    /// <summary>
    /// Typed data set of the message database (schema in Tmail.sql). The adapters in
    /// Sage.Data.Tmail.TmailTableAdapters fill and store its tables; each column is named as in
    /// the database.
    /// </summary>
    public class Tmail : DataSet
    {
        /// <summary>
        /// Extended property that marks a column filled by a query but not stored by Update.
        /// </summary>
        public const string NotStored = "NotStored";

        /// <summary>
        /// Base of the typed tables: its first column is the key the database assigns.
        /// </summary>
        public abstract class TmailDataTable<TRow> : DataTable where TRow : TmailRow
        {
            protected TmailDataTable(string tableName, string keyColumn) : base(tableName)
            {
                DataColumn key = Columns.Add(keyColumn, typeof(int));
                // New rows get a temporary negative key until the database assigns one.
                key.AutoIncrement = true;
                key.AutoIncrementSeed = -1;
                key.AutoIncrementStep = -1;
            }

            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            protected DataColumn AddColumn(string name, Type type, object defaultValue = null)
            {
                DataColumn column = Columns.Add(name, type);
                if (defaultValue != null) column.DefaultValue = defaultValue;
                return column;
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            protected TRow NewTypedRow()
            {
                return (TRow)NewRow();
            }
        }

        /// <summary>
        /// Base of the typed rows. An empty (null) value reads as "" for text and as the type's
        /// default otherwise.
        /// </summary>
        public abstract class TmailRow : DataRow
        {
            protected TmailRow(DataRowBuilder builder) : base(builder)
            {
            }

            protected T Get<T>(string column)
            {
                object value = this[column];
                if (value == DBNull.Value) return typeof(T) == typeof(string) ? (T)(object)string.Empty : default(T);
                return (T)value;
            }
        }

        public class MessageDataTable : TmailDataTable<MessageRow>
        {
            public MessageDataTable() : base("Message", "MsgID")
            {
                AddColumn("Location", typeof(int), (int)Enums.eLocation.Inbox);
                AddColumn("Status", typeof(int), (int)Enums.eStatus.Pending);
                AddColumn("MessageType", typeof(int), (int)Enums.eMsgTypeID.Order);
                AddColumn("IsUnRead", typeof(bool), true);
                AddColumn("MessageDate", typeof(DateTime));
                foreach (string name in new string[] { "Subject", "FromAddress", "FromResolved", "ToAddress", "ReplyTo", "Body",
                    "CompanyName", "AccountRef", "ProductMapStatus", "HermesXMLDoc", "ReceivedXMLDoc", "MAPIGuid" })
                {
                    AddColumn(name, typeof(string));
                }
                AddColumn("ValidChecksum", typeof(bool), true);
                AddColumn("ServiceTransaction", typeof(bool), false);
                AddColumn("RemoteID", typeof(int), 0);
                AddColumn("L50Reference", typeof(int), 0);
            }

            public MessageRow NewMessageRow() { return NewTypedRow(); }
            public void AddMessageRow(MessageRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessageRow(builder); }
        }

        public class MessageRow : TmailRow
        {
            internal MessageRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int MsgID { get { return Get<int>("MsgID"); } set { this["MsgID"] = value; } }
            public int Location { get { return Get<int>("Location"); } set { this["Location"] = value; } }
            public int Status { get { return Get<int>("Status"); } set { this["Status"] = value; } }
            public int MessageType { get { return Get<int>("MessageType"); } set { this["MessageType"] = value; } }
            public bool IsUnRead { get { return Get<bool>("IsUnRead"); } set { this["IsUnRead"] = value; } }
            public DateTime MessageDate { get { return Get<DateTime>("MessageDate"); } set { this["MessageDate"] = value; } }
            public string Subject { get { return Get<string>("Subject"); } set { this["Subject"] = value; } }
            public string FromAddress { get { return Get<string>("FromAddress"); } set { this["FromAddress"] = value; } }
            public string FromResolved { get { return Get<string>("FromResolved"); } set { this["FromResolved"] = value; } }
            public string ToAddress { get { return Get<string>("ToAddress"); } set { this["ToAddress"] = value; } }
            public string ReplyTo { get { return Get<string>("ReplyTo"); } set { this["ReplyTo"] = value; } }
            public string Body { get { return Get<string>("Body"); } set { this["Body"] = value; } }
            public string CompanyName { get { return Get<string>("CompanyName"); } set { this["CompanyName"] = value; } }
            public string AccountRef { get { return Get<string>("AccountRef"); } set { this["AccountRef"] = value; } }
            public string ProductMapStatus { get { return Get<string>("ProductMapStatus"); } set { this["ProductMapStatus"] = value; } }
            public string HermesXMLDoc { get { return Get<string>("HermesXMLDoc"); } set { this["HermesXMLDoc"] = value; } }
            public string ReceivedXMLDoc { get { return Get<string>("ReceivedXMLDoc"); } set { this["ReceivedXMLDoc"] = value; } }
            public string MAPIGuid { get { return Get<string>("MAPIGuid"); } set { this["MAPIGuid"] = value; } }
            public bool ValidChecksum { get { return Get<bool>("ValidChecksum"); } set { this["ValidChecksum"] = value; } }
            public bool ServiceTransaction { get { return Get<bool>("ServiceTransaction"); } set { this["ServiceTransaction"] = value; } }
            public int RemoteID { get { return Get<int>("RemoteID"); } set { this["RemoteID"] = value; } }
            public int L50Reference { get { return Get<int>("L50Reference"); } set { this["L50Reference"] = value; } }
        }

        public class MessageHistoryDataTable : TmailDataTable<MessageHistoryRow>
        {
            public MessageHistoryDataTable() : base("MessageHistory", "HistoryID")
            {
                AddColumn("MessageID", typeof(int));
                AddColumn("EventID", typeof(int));
                AddColumn("DateAndTime", typeof(DateTime));
                AddColumn("ExtraData", typeof(string));
                // Joined from the Event table by the queries.
                AddColumn("EventMeaning", typeof(string)).ExtendedProperties[NotStored] = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessageHistoryRow(builder); }
        }

        public class MessageHistoryRow : TmailRow
        {
            internal MessageHistoryRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int HistoryID { get { return Get<int>("HistoryID"); } }
            public int MessageID { get { return Get<int>("MessageID"); } set { this["MessageID"] = value; } }
            public int EventID { get { return Get<int>("EventID"); } set { this["EventID"] = value; } }
            public DateTime DateAndTime { get { return Get<DateTime>("DateAndTime"); } set { this["DateAndTime"] = value; } }
            public string ExtraData { get { return Get<string>("ExtraData"); } set { this["ExtraData"] = value; } }
            public string EventMeaning { get { return Get<string>("EventMeaning"); } }
        }

        public class CustomerMappingDataTable : TmailDataTable<CustomerMappingRow>
        {
            public CustomerMappingDataTable() : base("CustomerMapping", "MapId")
            {
                AddColumn("Name", typeof(string));
                AddColumn("AcctCode", typeof(string));
                AddColumn("Transmission", typeof(string));
                AddColumn("PostCode", typeof(string));
            }

            public CustomerMappingRow NewCustomerMappingRow() { return NewTypedRow(); }
            public void AddCustomerMappingRow(CustomerMappingRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CustomerMappingRow(builder); }
        }

        public class CustomerMappingRow : TmailRow
        {
            internal CustomerMappingRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int MapId { get { return Get<int>("MapId"); } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string AcctCode { get { return Get<string>("AcctCode"); } set { this["AcctCode"] = value; } }
            public string Transmission { get { return Get<string>("Transmission"); } set { this["Transmission"] = value; } }
            public string PostCode { get { return Get<string>("PostCode"); } set { this["PostCode"] = value; } }
        }

        public class SupplierMappingDataTable : TmailDataTable<SupplierMappingRow>
        {
            public SupplierMappingDataTable() : base("SupplierMapping", "MapId")
            {
                AddColumn("Name", typeof(string));
                AddColumn("AcctCode", typeof(string));
                AddColumn("Transmission", typeof(string));
                AddColumn("SageNLCode", typeof(string));
                AddColumn("PostCode", typeof(string));
            }

            public SupplierMappingRow NewSupplierMappingRow() { return NewTypedRow(); }
            public void AddSupplierMappingRow(SupplierMappingRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SupplierMappingRow(builder); }
        }

        public class SupplierMappingRow : TmailRow
        {
            internal SupplierMappingRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int MapId { get { return Get<int>("MapId"); } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string AcctCode { get { return Get<string>("AcctCode"); } set { this["AcctCode"] = value; } }
            public string Transmission { get { return Get<string>("Transmission"); } set { this["Transmission"] = value; } }
            public string SageNLCode { get { return Get<string>("SageNLCode"); } set { this["SageNLCode"] = value; } }
            public string PostCode { get { return Get<string>("PostCode"); } set { this["PostCode"] = value; } }
        }

        public class CustProdMappingDataTable : TmailDataTable<CustProdMappingRow>
        {
            public CustProdMappingDataTable() : base("CustProdMapping", "MapId")
            {
                AddColumn("CustomerCode", typeof(string));
                AddColumn("ProductCode", typeof(string));
                AddColumn("SageProductCode", typeof(string));
            }

            public CustProdMappingRow NewCustProdMappingRow() { return NewTypedRow(); }
            public void AddCustProdMappingRow(CustProdMappingRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CustProdMappingRow(builder); }
        }

        public class CustProdMappingRow : TmailRow
        {
            internal CustProdMappingRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int MapId { get { return Get<int>("MapId"); } }
            /// <summary>The customer's account code in the accounts.</summary>
            public string CustomerCode { get { return Get<string>("CustomerCode"); } set { this["CustomerCode"] = value; } }
            /// <summary>The customer's own code for the product.</summary>
            public string ProductCode { get { return Get<string>("ProductCode"); } set { this["ProductCode"] = value; } }
            public string SageProductCode { get { return Get<string>("SageProductCode"); } set { this["SageProductCode"] = value; } }
        }

        public class SupplierProdMappingDataTable : TmailDataTable<SupplierProdMappingRow>
        {
            public SupplierProdMappingDataTable() : base("SupplierProdMapping", "MapId")
            {
                AddColumn("SupplierCode", typeof(string));
                AddColumn("ProductCode", typeof(string));
                AddColumn("SageProductCode", typeof(string));
                AddColumn("SageNLCode", typeof(string));
            }

            public SupplierProdMappingRow NewSupplierProdMappingRow() { return NewTypedRow(); }
            public void AddSupplierProdMappingRow(SupplierProdMappingRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SupplierProdMappingRow(builder); }
        }

        public class SupplierProdMappingRow : TmailRow
        {
            internal SupplierProdMappingRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int MapId { get { return Get<int>("MapId"); } }
            /// <summary>The supplier's account code in the accounts.</summary>
            public string SupplierCode { get { return Get<string>("SupplierCode"); } set { this["SupplierCode"] = value; } }
            /// <summary>The supplier's own code for the product.</summary>
            public string ProductCode { get { return Get<string>("ProductCode"); } set { this["ProductCode"] = value; } }
            public string SageProductCode { get { return Get<string>("SageProductCode"); } set { this["SageProductCode"] = value; } }
            public string SageNLCode { get { return Get<string>("SageNLCode"); } set { this["SageNLCode"] = value; } }
        }
    }
}
