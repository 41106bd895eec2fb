// Stand-in for the sign-in service (ASP.NET's SqlRoleProvider over SQL Server): reads a user's roles
// from the aspnet_Roles and aspnet_UsersInRoles tables; what the application never calls is not supported.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Security;

namespace WebSecurity
{
    public class PostgreSqlRoleProvider : RoleProvider
    {
        private string connectionString;

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            connectionString = AspNetTables.ConnectionString(config);
            ApplicationName = config["applicationName"] ?? "/";
        }

        public override string[] GetRolesForUser(string username)
        {
            // Roles are read by user name across all applications, while SqlRoleProvider limits
            // them to its ApplicationName. A null name gives an empty array here, but
            // SqlRoleProvider throws.
            return AspNetTables.Query(connectionString,
                "SELECT r.\"RoleName\" FROM \"aspnet_Roles\" r " +
                "JOIN \"aspnet_UsersInRoles\" ur ON ur.\"RoleId\" = r.\"RoleId\" " +
                "JOIN \"aspnet_Users\" u ON u.\"UserId\" = ur.\"UserId\" " +
                "WHERE u.\"LoweredUserName\" = lower(@p0) ORDER BY r.\"RoleName\"", username ?? "")
                .Select(r => (string)r[0]).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return GetRolesForUser(username).Any(r => string.Equals(r, roleName, StringComparison.OrdinalIgnoreCase));
        }

        #region Not used by the application

        public override void AddUsersToRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
        public override bool RoleExists(string roleName) { throw new NotSupportedException(); }

        #endregion
    }
}
