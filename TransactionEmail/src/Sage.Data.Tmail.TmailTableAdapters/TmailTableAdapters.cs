using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace Sage.Data.Tmail.TmailTableAdapters
{
    /// <summary>
    /// Opens the message database, creating it from the shipped schema (Tmail.sql) when its file
    /// does not exist yet.
    /// </summary>
    public static class TmailDatabase
    {
        private static readonly object _createLock = new object();

        /// <summary>
        /// An open connection to the database that connectionString names.
        /// </summary>
        public static SqliteConnection Open(string connectionString)
        {
            lock (_createLock)
            {
                string file = new SqliteConnectionStringBuilder(connectionString).DataSource;
                bool isNew = !string.IsNullOrEmpty(file) && file != ":memory:" && !(File.Exists(file) && new FileInfo(file).Length > 0);
                SqliteConnection connection = new SqliteConnection(connectionString);
                connection.Open();
                if (!isNew) return connection;
                try
                {
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = Schema();
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                catch
                {
                    connection.Dispose();
                    throw;
                }
                return connection;
            }
        }

        private static string Schema()
        {
            using (Stream stream = typeof(TmailDatabase).Assembly.GetManifestResourceStream("Sage.Data.Tmail.Tmail.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Base of the table adapters: fills a typed table with a query and stores its changed rows.
    /// The typed table's first column is its key, which the database assigns on insert.
    /// </summary>
    public abstract class TmailTableAdapter<TTable> where TTable : DataTable, new()
    {
        private readonly string _connectionString;
        private readonly string _tableName;
        private readonly string _keyColumn;

        protected TmailTableAdapter(string connectionString)
        {
            _connectionString = connectionString;
            TTable table = new TTable();
            _tableName = table.TableName;
            _keyColumn = table.Columns[0].ColumnName;
        }

        /// <summary>
        /// The query the Get methods filter, with the table aliased as t.
        /// </summary>
        protected virtual string SelectSql { get { return "SELECT * FROM " + _tableName + " t"; } }

        /// <summary>All rows.</summary>
        public TTable GetData()
        {
            return Fill(SelectSql);
        }

        /// <summary>The row with this key (an empty table when there is none).</summary>
        public TTable GetDataById(int id)
        {
            return Fill(SelectSql + " WHERE t." + _keyColumn + " = @p0", id);
        }

        /// <summary>Deletes the row with this key; returns the number of rows deleted.</summary>
        public virtual int DeleteById(int id)
        {
            return Execute("DELETE FROM " + _tableName + " WHERE " + _keyColumn + " = @p0", id);
        }

        /// <summary>
        /// Stores the added, changed and deleted rows of the table.
        /// </summary>
        public int Update(TTable table)
        {
            DataRow[] rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            return Update(rows);
        }

        /// <summary>
        /// Stores one added, changed or deleted row.
        /// </summary>
        public int Update(DataRow row)
        {
            return Update(new DataRow[] { row });
        }

        /// <summary>
        /// Stores the rows in one transaction. An added row gets the key the database assigned.
        /// Returns the number of rows stored.
        /// </summary>
        public int Update(DataRow[] rows)
        {
            List<KeyValuePair<DataRow, long>> done = new List<KeyValuePair<DataRow, long>>();
            using (SqliteConnection connection = TmailDatabase.Open(_connectionString))
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in rows)
                {
                    long id = 0;
                    if (row.RowState == DataRowState.Added)
                    {
                        List<string> columns = StoredColumns(row.Table);
                        StringBuilder values = new StringBuilder();
                        for (int i = 0; i < columns.Count; i++) values.Append(i == 0 ? "@p0" : ", @p" + i);
                        Run(connection, "INSERT INTO " + _tableName + " (" + string.Join(", ", columns.ToArray()) + ") VALUES (" + values + ")",
                            ValuesOf(row, columns));
                        id = (long)Command(connection, "SELECT last_insert_rowid()").ExecuteScalar();
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        List<string> columns = StoredColumns(row.Table);
                        StringBuilder set = new StringBuilder();
                        for (int i = 0; i < columns.Count; i++) set.Append((i == 0 ? "" : ", ") + columns[i] + " = @p" + i);
                        List<object> values = new List<object>(ValuesOf(row, columns));
                        values.Add(row[_keyColumn, DataRowVersion.Original]);
                        Run(connection, "UPDATE " + _tableName + " SET " + set + " WHERE " + _keyColumn + " = @p" + columns.Count, values.ToArray());
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        Run(connection, "DELETE FROM " + _tableName + " WHERE " + _keyColumn + " = @p0", row[_keyColumn, DataRowVersion.Original]);
                    }
                    else continue;
                    done.Add(new KeyValuePair<DataRow, long>(row, id));
                }
                transaction.Commit();
            }
            foreach (KeyValuePair<DataRow, long> stored in done)
            {
                if (stored.Key.RowState == DataRowState.Added) stored.Key[_keyColumn] = stored.Value;
                stored.Key.AcceptChanges();
            }
            return done.Count;
        }

        /// <summary>
        /// A new table filled by the query; values are given as @p0, @p1, ...
        /// </summary>
        protected TTable Fill(string sql, params object[] values)
        {
            TTable table = new TTable();
            using (SqliteConnection connection = TmailDatabase.Open(_connectionString))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(Command(connection, sql, values)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Runs a statement; values are given as @p0, @p1, ... Returns the rows affected.
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = TmailDatabase.Open(_connectionString))
            {
                return Run(connection, sql, values);
            }
        }

        private static int Run(SqliteConnection connection, string sql, params object[] values)
        {
            using (SqliteCommand command = Command(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, params object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            }
            return command;
        }

        private static List<string> StoredColumns(DataTable table)
        {
            List<string> columns = new List<string>();
            for (int i = 1; i < table.Columns.Count; i++)
            {
                if (!table.Columns[i].ExtendedProperties.ContainsKey(Tmail.NotStored)) columns.Add(table.Columns[i].ColumnName);
            }
            return columns;
        }

        private static object[] ValuesOf(DataRow row, List<string> columns)
        {
            object[] values = new object[columns.Count];
            for (int i = 0; i < columns.Count; i++) values[i] = row[columns[i]];
            return values;
        }
    }

    public class MessageTableAdapter : TmailTableAdapter<Tmail.MessageDataTable>
    {
        public MessageTableAdapter(string connectionString) : base(connectionString)
        {
        }

        /// <summary>Deletes the message and its history.</summary>
        public override int DeleteById(int id)
        {
            Execute("DELETE FROM MessageHistory WHERE MessageID = @p0", id);
            return base.DeleteById(id);
        }
    }

    public class MessageHistoryTableAdapter : TmailTableAdapter<Tmail.MessageHistoryDataTable>
    {
        public MessageHistoryTableAdapter(string connectionString) : base(connectionString)
        {
        }

        /// <summary>Each history row with the text of its event.</summary>
        protected override string SelectSql
        {
            get { return "SELECT t.*, e.EventMeaning FROM MessageHistory t LEFT JOIN Event e ON e.EventID = t.EventID"; }
        }

        /// <summary>Adds an event to a message's history.</summary>
        public int Insert(int messageId, int eventId, DateTime dateAndTime, string extraData)
        {
            return Execute("INSERT INTO MessageHistory (MessageID, EventID, DateAndTime, ExtraData) VALUES (@p0, @p1, @p2, @p3)",
                messageId, eventId, dateAndTime, extraData);
        }
    }

    public class CustomerMappingTableAdapter : TmailTableAdapter<Tmail.CustomerMappingDataTable>
    {
        public CustomerMappingTableAdapter(string connectionString) : base(connectionString)
        {
        }
    }

    public class SupplierMappingTableAdapter : TmailTableAdapter<Tmail.SupplierMappingDataTable>
    {
        public SupplierMappingTableAdapter(string connectionString) : base(connectionString)
        {
        }
    }

    public class CustProdMappingTableAdapter : TmailTableAdapter<Tmail.CustProdMappingDataTable>
    {
        public CustProdMappingTableAdapter(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The match of a customer's product code, if any.</summary>
        public Tmail.CustProdMappingDataTable GetDataByProduct(string customerCode, string productCode)
        {
            return Fill(SelectSql + " WHERE t.CustomerCode = @p0 AND t.ProductCode = @p1", customerCode, productCode);
        }

        /// <summary>Deletes every product match of a customer account.</summary>
        public int DeleteByCustomerCode(string customerCode)
        {
            return Execute("DELETE FROM CustProdMapping WHERE CustomerCode = @p0", customerCode);
        }
    }

    public class SupplierProdMappingTableAdapter : TmailTableAdapter<Tmail.SupplierProdMappingDataTable>
    {
        public SupplierProdMappingTableAdapter(string connectionString) : base(connectionString)
        {
        }

        /// <summary>The match of a supplier's product code, if any.</summary>
        public Tmail.SupplierProdMappingDataTable GetDataByProduct(string supplierCode, string productCode)
        {
            return Fill(SelectSql + " WHERE t.SupplierCode = @p0 AND t.ProductCode = @p1", supplierCode, productCode);
        }

        /// <summary>Deletes every product match of a supplier account.</summary>
        public int DeleteBySupplierCode(string supplierCode)
        {
            return Execute("DELETE FROM SupplierProdMapping WHERE SupplierCode = @p0", supplierCode);
        }
    }
}
