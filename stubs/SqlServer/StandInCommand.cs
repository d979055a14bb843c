// Stand-in for SQL Server, which cannot be had here: runs a SqlClient command on SQLite. The T-SQL
// that SQLite lacks is rewritten as far as this back end's queries and writes need, and a stored
// procedure is the SQL text kept under its name in the database's procedures table.
using Mono.Data.Sqlite;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        /// <summary>
        /// Holds the parameters, so SqlParameter objects are taken as SqlClient takes them.
        /// </summary>
        private readonly SqlCommand _parameters = new SqlCommand();

        public override string CommandText { get; set; }
        /// <summary>
        /// Never passed to SQLite, so it has no effect here, unlike SqlCommand, which defaults to
        /// 30 seconds and enforces it.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters.Parameters;

        internal static StandInCommand From(SqlCommand sqlServer)
        {
            var command = new StandInCommand { CommandText = sqlServer.CommandText, CommandType = sqlServer.CommandType };
            var parameters = sqlServer.Parameters.Cast<SqlParameter>().ToArray();
            sqlServer.Parameters.Clear();
            command._parameters.Parameters.AddRange(parameters);
            return command;
        }

        /// <summary>
        /// Does nothing here, unlike SqlCommand, which tries to stop a running command.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new SqlParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ToSqlite().ExecuteReader(behavior);
        public override int ExecuteNonQuery() => ToSqlite().ExecuteNonQuery();
        public override object ExecuteScalar() => ToSqlite().ExecuteScalar();

        private SqliteCommand ToSqlite()
        {
            var sqlite = ((StandInConnection)Connection).Sqlite.CreateCommand();
            sqlite.Transaction = (Transaction as StandInTransaction)?.Sqlite;
            sqlite.CommandText = CommandType == CommandType.StoredProcedure ? Procedure(sqlite) : Rewrite(CommandText);
            foreach (SqlParameter parameter in _parameters.Parameters)
            {
                string name = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
                sqlite.Parameters.Add(new SqliteParameter(name, ToSqlite(parameter.Value)));
            }
            return sqlite;
        }

        private string Procedure(SqliteCommand sqlite)
        {
            sqlite.CommandText = "SELECT definition FROM procedures WHERE name = @name";
            sqlite.Parameters.Add(new SqliteParameter("@name", CommandText));
            string definition = sqlite.ExecuteScalar() as string;
            sqlite.Parameters.Clear();
            // A missing procedure raises InvalidOperationException here, where SqlClient raises
            // SqlException.
            return definition ?? throw new InvalidOperationException($"Could not find stored procedure '{CommandText}'.");
        }

        /// <summary>
        /// Dates are stored as text that sorts as it compares.
        /// </summary>
        private static object ToSqlite(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                // Fractions of a second are dropped and decimals become double, so values SQL
                // Server keeps exactly can come back rounded.
                case DateTime date: return date.ToString("yyyy-MM-dd HH:mm:ss");
                case decimal number: return (double)number;
                default: return value;
            }
        }

        private static string Rewrite(string sql)
        {
            sql = sql.Replace("[dbo].", "").Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            sql = Regex.Replace(sql, @"^INSERT \[", "INSERT INTO [");
            sql = Regex.Replace(sql, @"^DELETE \[", "DELETE FROM [");
            sql = Regex.Replace(sql, @"(?s)^(INSERT .*?\))\s*\nSELECT", "$1;\nSELECT");
            return Regex.Replace(sql, @"\bN'", "'");
        }
    }
}
