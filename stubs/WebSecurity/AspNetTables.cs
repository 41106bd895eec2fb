// Stand-in for the sign-in service (ASP.NET's SqlMembershipProvider and SqlRoleProvider over SQL Server):
// reads the users and roles from the aspnet_* tables of the application's PostgreSQL database.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.EntityClient;
using Npgsql;

namespace WebSecurity
{
    internal static class AspNetTables
    {
        // The provider connection string inside the entity connection string that the provider's connectionStringName names
        public static string ConnectionString(NameValueCollection config)
        {
            string name = config["connectionStringName"];
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("The connection string '" + name + "' was not found.");
            return new EntityConnectionStringBuilder(settings.ConnectionString).ProviderConnectionString;
        }

        public static List<object[]> Query(string connectionString, string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("p" + i, args[i]);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
