// Stand-in for the sign-in service (ASP.NET's SqlMembershipProvider over SQL Server): finds the users
// in the aspnet_Users and aspnet_Membership tables; what the application never calls is not supported.
using System;
using System.Collections.Specialized;
using System.Web.Security;

namespace WebSecurity
{
    public class PostgreSqlMembershipProvider : MembershipProvider
    {
        private string connectionString;

        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            connectionString = AspNetTables.ConnectionString(config);
            ApplicationName = config["applicationName"] ?? "/";
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // The name is matched case-insensitively across all applications, and ApplicationName
            // and userIsOnline are ignored here. SqlMembershipProvider limits the lookup to its
            // application and, when userIsOnline is true, updates the last-activity date.
            return Find("u.\"LoweredUserName\" = lower(@p0)", username ?? "");
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            // A key that is not a Guid throws InvalidCastException here, whereas
            // SqlMembershipProvider throws ArgumentException.
            return Find("u.\"UserId\" = @p0", (Guid)providerUserKey);
        }

        private MembershipUser Find(string condition, object key)
        {
            var rows = AspNetTables.Query(connectionString,
                "SELECT u.\"UserName\", u.\"UserId\", m.\"Email\", m.\"PasswordQuestion\", m.\"Comment\", " +
                "coalesce(m.\"IsApproved\", true), coalesce(m.\"IsLockedOut\", false), coalesce(m.\"CreateDate\", u.\"LastActivityDate\"), " +
                "coalesce(m.\"LastLoginDate\", u.\"LastActivityDate\"), u.\"LastActivityDate\", " +
                "coalesce(m.\"LastPasswordChangedDate\", u.\"LastActivityDate\"), coalesce(m.\"LastLockoutDate\", u.\"LastActivityDate\") " +
                "FROM \"aspnet_Users\" u LEFT JOIN \"aspnet_Membership\" m ON m.\"UserId\" = u.\"UserId\" WHERE " + condition, key);
            if (rows.Count == 0)
                return null;
            object[] r = rows[0];
            return new MembershipUser(Name, (string)r[0], r[1], r[2] as string, r[3] as string, r[4] as string,
                (bool)r[5], (bool)r[6], (DateTime)r[7], (DateTime)r[8], (DateTime)r[9], (DateTime)r[10], (DateTime)r[11]);
        }

        #region Not used by the application

        /// <summary>
        /// These settings are fixed and ignore the configuration attributes, which
        /// SqlMembershipProvider reads.
        /// </summary>
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return 5; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 6; } }
        public override int PasswordAttemptWindow { get { return 10; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }

        /// <summary>
        /// Each of these throws NotSupportedException, so ValidateUser cannot check a password in
        /// this stub.
        /// </summary>
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool ValidateUser(string username, string password) { throw new NotSupportedException(); }

        #endregion
    }
}
