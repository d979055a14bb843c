// Stand-in for SQL Server, which cannot be had here. Registered in Web.config as EF6's provider for
// "System.Data.SqlClient": the manifest and the SQL stay those of EntityFramework.SqlServer, and the
// stand-in connection runs that SQL on a SQLite database.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;

namespace SqlServerStandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public const string InvariantName = "System.Data.SqlClient";

        public static StandInProviderServices Instance { get; } = new StandInProviderServices();

        public override object GetService(Type type, object key)
        {
            if (type == typeof(DbProviderFactory) && InvariantName.Equals(key))
            {
                return StandInFactory.Instance;
            }
            if (type == typeof(IProviderInvariantName) && key is StandInFactory)
            {
                return new ProviderName();
            }
            return base.GetService(type, key);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return new CommandDefinition(SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        private class ProviderName : IProviderInvariantName
        {
            public string Name => InvariantName;
        }

        /// <summary>
        /// Each command that SQL Server's definition creates is handed on as a stand-in command.
        /// </summary>
        private class CommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition _sqlServer;

            public CommandDefinition(DbCommandDefinition sqlServer)
            {
                _sqlServer = sqlServer;
            }

            public override DbCommand CreateCommand()
            {
                return StandInCommand.From((SqlCommand)_sqlServer.CreateCommand());
            }
        }
    }

    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbCommand CreateCommand() => new StandInCommand();
        public override DbParameter CreateParameter() => new SqlParameter();
    }
}
