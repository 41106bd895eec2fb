// Stand-in for SQL Server's EF support (the SqlClient EF provider), running the model on PostgreSQL:
// the provider services, and the commands that they make from EF's command trees.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using Npgsql;
using NpgsqlTypes;

namespace PostgreSqlEntityProvider
{
    internal sealed class PostgreSqlProviderServices : DbProviderServices
    {
        internal static readonly PostgreSqlProviderServices Instance = new PostgreSqlProviderServices();

        /// <summary>
        /// The token is fixed at "2008" whatever the connection, whereas SQL Server's provider
        /// services derive it from the server version of the connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return PostgreSqlProviderManifest.Instance;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var columnTypes = new List<Type>();
            string sql = SqlGenerator.Generate(commandTree, columnTypes);
            var parameters = new List<NpgsqlParameter>();
            foreach (var parameter in commandTree.Parameters)
                parameters.Add(new NpgsqlParameter(parameter.Key, DbType(parameter.Value)));
            return new PostgreSqlCommandDefinition(sql, parameters, columnTypes);
        }

        // Strings go as 'unknown' so that the server types them from their use (citext compares case-insensitively).
        private static NpgsqlDbType DbType(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                default: return NpgsqlDbType.Unknown;
            }
        }
    }

    internal sealed class PostgreSqlCommandDefinition : DbCommandDefinition
    {
        private readonly string sql;
        private readonly List<NpgsqlParameter> parameters;
        private readonly List<Type> columnTypes;

        internal PostgreSqlCommandDefinition(string sql, List<NpgsqlParameter> parameters, List<Type> columnTypes)
        {
            this.sql = sql;
            this.parameters = parameters;
            this.columnTypes = columnTypes;
        }

        public override DbCommand CreateCommand()
        {
            var command = new NpgsqlCommand(sql);
            foreach (var parameter in parameters) command.Parameters.Add(parameter.Clone());
            return new PostgreSqlCommand(command, columnTypes);
        }
    }

    // An NpgsqlCommand whose readers are read to the end at once (Npgsql allows one open reader per
    // connection; SQL Server allowed several) and give each column in the CLR type that EF expects.
    internal sealed class PostgreSqlCommand : DbCommand
    {
        private readonly NpgsqlCommand command;
        private readonly List<Type> columnTypes;

        internal PostgreSqlCommand(NpgsqlCommand command, List<Type> columnTypes)
        {
            this.command = command;
            this.columnTypes = columnTypes;
        }

        public override string CommandText { get { return command.CommandText; } set { command.CommandText = value; } }
        public override int CommandTimeout { get { return command.CommandTimeout; } set { command.CommandTimeout = value; } }
        public override CommandType CommandType { get { return command.CommandType; } set { command.CommandType = value; } }
        /// <summary>
        /// DesignTimeVisible is always false and ignores what is set, whereas SqlCommand keeps the
        /// value set, true by default.
        /// </summary>
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return command.UpdatedRowSource; } set { command.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return command.Connection; } set { command.Connection = (NpgsqlConnection)value; } }
        protected override DbTransaction DbTransaction { get { return command.Transaction; } set { command.Transaction = (NpgsqlTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return command.Parameters; } }

        public override void Cancel() { command.Cancel(); }
        public override int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (var reader = ExecuteReader()) return reader.Read() ? reader.GetValue(0) : null; }
        /// <summary>
        /// Prepare does nothing here, whereas SqlCommand.Prepare creates a prepared version of the
        /// command on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return command.CreateParameter(); }

        /// <summary>
        /// SequentialAccess is dropped and all result sets are read into memory before returning,
        /// whereas SqlCommand's reader streams rows and honours SequentialAccess.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            using (var reader = command.ExecuteReader(behavior & ~CommandBehavior.SequentialAccess))
                return new BufferedDataReader(reader, columnTypes);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) command.Dispose();
            base.Dispose(disposing);
        }
    }
}
