// Stand-in for the Microsoft Jet OLE DB provider (System.Data.OleDb), which Mono does not have.
// A database file is an SQLite file reached through Mono.Data.Sqlite; an .xls workbook
// ("Extended Properties=Excel 8.0") is read through OleDbWorkbook. Only the members that the
// program calls are given. These types take precedence over System.Data's (warning CS0436).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private string connectionString;
        private string dataSource;
        private bool isWorkbook;
        private ConnectionState state = ConnectionState.Closed;
        internal SqliteConnection Sqlite;
        internal OleDbWorkbook Workbook;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                dataSource = null;
                isWorkbook = false;
                foreach (string part in value.Split(';'))
                {
                    int i = part.IndexOf('=');
                    if (i < 0) continue;
                    string key = part.Substring(0, i).Trim().ToLowerInvariant();
                    string val = part.Substring(i + 1).Trim();
                    if (key == "data source") dataSource = val;
                    if (key == "extended properties" && val.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0) isWorkbook = true;
                }
            }
        }

        public override string DataSource { get { return dataSource; } }
        public override string Database { get { return ""; } }
        /// <summary>
        /// This stub returns a fixed string even while closed, where OleDbConnection gives the
        /// provider's version and throws when the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            if (dataSource == null || !File.Exists(dataSource))
            {
                throw new OleDbException("Could not find file '" + dataSource + "'.");
            }
            if (isWorkbook)
            {
                Workbook = new OleDbWorkbook(dataSource);
            }
            else
            {
                try
                {
                    Sqlite = new SqliteConnection("Data Source=" + dataSource + ";FailIfMissing=True");
                    Sqlite.Open();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message);
                }
            }
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
            Workbook = null;
            state = ConnectionState.Closed;
        }

        /// <summary>
        /// Both arguments are ignored: this stub always returns the workbook's schema table, where
        /// OleDbConnection returns the rowset that the schema and restrictions ask for.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            return Workbook.GetSchemaTable();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Transactions throw in this stub, where OleDbConnection begins them through the provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbException : DbException
    {
        public OleDbException(string message) : base(message)
        {
        }
    }
}
