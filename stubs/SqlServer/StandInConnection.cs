// Stand-in for SQL Server, which cannot be had here: a connection with SqlClient's connection
// string keywords (data source, initial catalog, ...) whose data source is a SQLite file.
// |DataDirectory| in the data source is the AppDomain's "DataDirectory", else its base directory.
using Mono.Data.Sqlite;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        internal SqliteConnection Sqlite { get; private set; }

        public override string ConnectionString { get; set; }
        public override string Database => new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;
        public override string DataSource => new SqlConnectionStringBuilder(ConnectionString).DataSource;
        /// <summary>
        /// A fixed version string; SqlConnection reports the server's real one.
        /// </summary>
        public override string ServerVersion => "11.00.0000";
        public override ConnectionState State => Sqlite?.State ?? ConnectionState.Closed;

        /// <summary>
        /// A database file that does not exist is an error, as an unknown database is on SQL Server.
        /// </summary>
        public override void Open()
        {
            // No already-open check here: SqlConnection throws InvalidOperationException, but this
            // opens a second SQLite connection and drops the first.
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string path = DataSource.Replace("|DataDirectory|", dataDirectory.TrimEnd('/') + "/");
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ToString());
            Sqlite.Open();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Close();
                Sqlite = null;
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlConnection switches to the named database; here every call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is ignored, unlike SqlConnection, which applies it.
            return new StandInTransaction(this, Sqlite.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        protected override DbProviderFactory DbProviderFactory => StandInFactory.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection _connection;

        public StandInTransaction(StandInConnection connection, SqliteTransaction sqlite)
        {
            _connection = connection;
            Sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get; }
        public override IsolationLevel IsolationLevel => Sqlite.IsolationLevel;
        protected override DbConnection DbConnection => _connection;

        public override void Commit() => Sqlite.Commit();
        public override void Rollback() => Sqlite.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Sqlite.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
