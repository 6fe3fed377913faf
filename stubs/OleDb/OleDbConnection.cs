// Stand-in for the Jet OLE DB provider: an OleDbConnection that hands on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private static readonly string[] TableColumns =
        {
            "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE", "TABLE_GUID",
            "DESCRIPTION", "TABLE_PROPID", "DATE_CREATED", "DATE_MODIFIED"
        };

        private readonly List<OleDbDataReader> readers = new List<OleDbDataReader>();
        private string connectionString;
        private SqliteConnection inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString ?? ""; }
            set
            {
                if (inner != null)
                {
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                }
                connectionString = value;
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        // The file named by "Data Source", with backslashes turned into '/'.
        public override string DataSource
        {
            get
            {
                var m = Regex.Match(ConnectionString, @"(?:^|;)\s*Data Source\s*=\s*(?:""([^""]*)""|'([^']*)'|([^;]*))", RegexOptions.IgnoreCase);
                if (!m.Success)
                {
                    return "";
                }
                string path = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                return path.Trim().Replace('\\', '/');
            }
        }

        /// <summary>
        /// This is a fixed string even while closed. The real property reads the provider's version
        /// and throws InvalidOperationException when the connection is closed.
        /// </summary>
        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return inner != null ? ConnectionState.Open : ConnectionState.Closed; }
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override void Open()
        {
            if (inner != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            string path = DataSource;
            if (path.Length == 0)
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }
            var builder = new SqliteConnectionStringBuilder { DataSource = path, Version = 3 };
            var connection = new SqliteConnection(builder.ConnectionString);
            try
            {
                connection.Open();
            }
            catch (SqliteException e)
            {
                connection.Dispose();
                throw new OleDbException("Could not find file '" + path + "'. " + e.Message, e);
            }
            inner = connection;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner == null)
            {
                return;
            }
            OleDbDataReader[] open;
            lock (readers)
            {
                open = readers.ToArray();
            }
            foreach (var reader in open)
            {
                reader.Close();
            }
            inner.Close();
            inner.Dispose();
            inner = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public override DataTable GetSchema()
        {
            return GetSchema("Tables", null);
        }

        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, null);
        }

        // Only the "Tables" collection, laid out as OleDb's (TABLE_NAME is column 2); restrictions
        // are catalog, schema, name and type.
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The stand-in provider only supports the Tables schema collection.");
            }
            if (inner == null)
            {
                throw new InvalidOperationException("GetSchema requires an open and available Connection. The connection's current state is closed.");
            }
            string name = Restriction(restrictionValues, 2);
            string type = Restriction(restrictionValues, 3);
            var table = new DataTable("Tables");
            foreach (string column in TableColumns)
            {
                table.Columns.Add(column);
            }
            using (var command = inner.CreateCommand())
            {
                command.CommandText = "SELECT name, upper(type) FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' ORDER BY name";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string tableName = reader.GetString(0);
                        string tableType = reader.GetString(1);
                        if ((name == null || string.Equals(name, tableName, StringComparison.OrdinalIgnoreCase))
                            && (type == null || string.Equals(type, tableType, StringComparison.OrdinalIgnoreCase)))
                        {
                            // Only the name and type are filled here. The real provider also
                            // reports creation and modification dates.
                            table.Rows.Add(null, null, tableName, tableType);
                        }
                    }
                }
            }
            return table;
        }

        private static string Restriction(string[] values, int index)
        {
            return values != null && values.Length > index && !string.IsNullOrEmpty(values[index]) ? values[index] : null;
        }

        // Readers left open are closed with the connection, as OleDb does.
        internal void Track(OleDbDataReader reader)
        {
            lock (readers)
            {
                readers.Add(reader);
            }
        }

        internal void Forget(OleDbDataReader reader)
        {
            lock (readers)
            {
                readers.Remove(reader);
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Transactions are refused in this stub, whereas the real OleDbConnection starts one
        /// through the provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("The stand-in provider has no transactions.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
