// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which cannot be had here: the few
// members the program calls, handing the work on to SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        // |DataDirectory| is the AppDomain's "DataDirectory", else the program's folder; like SQL CE,
        // a missing database file is an error, not a new empty database.
        public SqlCeConnection(string connectionString)
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            Connection = new SqliteConnection(connectionString.Replace("|DataDirectory|", dir.TrimEnd('/', '\\') + "/").Replace('\\', '/') + ";FailIfMissing=True");
        }

        public void Open() { Connection.Open(); }
        public void Close() { Connection.Close(); }
        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Connection.BeginTransaction()); }
        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
        public void Dispose() { Connection.Dispose(); }
    }

    public class SqlCeTransaction
    {
        internal readonly SqliteTransaction Transaction;
        internal SqlCeTransaction(SqliteTransaction transaction) { Transaction = transaction; }
        /// <summary>
        /// Only Commit is offered here; the SQL Server Compact transaction also has Rollback.
        /// </summary>
        public void Commit() { Transaction.Commit(); }
    }

    public class SqlCeParameter
    {
        internal readonly SqliteParameter Parameter;
        public SqlCeParameter(string parameterName, object value) { Parameter = new SqliteParameter(parameterName, value); }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection parameters;
        internal SqlCeParameterCollection(SqliteParameterCollection parameters) { this.parameters = parameters; }
        public SqlCeParameter Add(SqlCeParameter value) { parameters.Add(value.Parameter); return value; }
        public void Clear() { parameters.Clear(); }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(commandText, connection.Connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        /// <summary>
        /// CommandText and Transaction can only be set in this stub; SQL Server Compact's
        /// SqlCeCommand also lets both be read.
        /// </summary>
        public string CommandText { set { command.CommandText = value; } }
        public SqlCeParameterCollection Parameters { get; }
        public SqlCeTransaction Transaction { set { command.Transaction = value.Transaction; } }
        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
        public void Dispose() { command.Dispose(); }
    }

    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection) { SelectCommand = new SqliteCommand(selectCommandText, selectConnection.Connection); }
    }
}
