// Stand-in for SQL Server's EF support (the SqlClient EF provider), running the model on PostgreSQL:
// the ADO.NET provider factory that App.config registers (invariant name PostgreSqlEntityProvider).
using System;
using System.Data.Common;
using System.Linq;
using Npgsql;

namespace PostgreSqlEntityProvider
{
    public sealed class PostgreSqlProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PostgreSqlProviderFactory Instance = new PostgreSqlProviderFactory();

        // Mono's System.Data.Entity.dll lacks its embedded XML schemas and raises ResourceResolve for them.
        // EF reads this factory's Instance when an EntityConnection is made, before any metadata loads.
        static PostgreSqlProviderFactory()
        {
            var assembly = typeof(PostgreSqlProviderFactory).Assembly;
            var names = assembly.GetManifestResourceNames();
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) => names.Contains(args.Name) ? assembly : null;
        }

        private PostgreSqlProviderFactory()
        {
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return NpgsqlFactory.Instance.CreateConnectionStringBuilder(); }
        public override DbCommandBuilder CreateCommandBuilder() { return NpgsqlFactory.Instance.CreateCommandBuilder(); }
        public override DbDataAdapter CreateDataAdapter() { return NpgsqlFactory.Instance.CreateDataAdapter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PostgreSqlProviderServices.Instance : null;
        }
    }
}
