// Part of the Jet OLE DB stand-in (see OleDbConnection.cs): a command whose `?` parameters are
// bound by position, as Jet binds them, and whose errors come out as OleDbException.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// Unset, this is 0 here and is never passed to SQLite, where OleDbCommand defaults to 30
        /// seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        /// <summary>
        /// Unset, this is None here, where OleDbCommand defaults to Both.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        private SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, connection.Sqlite);
            foreach (OleDbParameter p in parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand cmd = ToSqlite())
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }

        public override object ExecuteScalar()
        {
            if (connection.Workbook != null)
            {
                return connection.Workbook.ExecuteScalar(CommandText);
            }
            try
            {
                using (SqliteCommand cmd = ToSqlite())
                {
                    return cmd.ExecuteScalar();
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (connection.Workbook != null)
            {
                return new OleDbDataReader(connection.Workbook.ExecuteReader(CommandText));
            }
            try
            {
                return new OleDbDataReader(ToSqlite().ExecuteReader(behavior));
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message);
            }
        }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike OleDbCommand, which passes both to
        /// the provider.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }
    }
}
