/*
 * Gives each test a SQLite database in its own temporary folder, built from the shipped
 * LANLAREL.sql, and resets the static state the application reads. Execute and Scalar let tests
 * seed and inspect the database directly.
 */
using LANLAREL.DataAccess.Model;
using Mono.Data.Sqlite;
using System;
using System.IO;

namespace LANLAREL.Tests
{
    /// <summary>
    /// A database of its own for each test, made from the shipped schema, with the profile LANLAREL
    /// pointed at it.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "lanlarel-" + Guid.NewGuid().ToString("N"));
        private readonly SqliteConnection _connection;

        public TestDatabase()
        {
            Directory.CreateDirectory(_folder);
            // The folder is published as DataDirectory, which the profile's connection string and
            // the branch-copy test resolve against.
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
            _connection = new SqliteConnection("Data Source=" + Path.Combine(_folder, "LANLAREL.db"));
            _connection.Open();
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LANLAREL.sql")));
            // The profile, the signed-in user and the container are static, so they are reset here
            // to keep earlier tests from leaking into this one.
            ServerContext.ProfileKey = "LANLAREL";
            ServerContext.User = null;
            Api.StructureMap.ConfigureStructureMap();
        }

        public void Execute(string sql)
        {
            using (var command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var command = _connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // The connection is closed first, because the database file inside the folder can't be
            // deleted while it is still open.
            _connection.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
