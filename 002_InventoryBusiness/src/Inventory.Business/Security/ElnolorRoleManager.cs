using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;

namespace Inventory.Business.Security
{
    /// <summary>
    /// Role checks for the current user, counting the work delegated to him
    /// </summary>
    public static class ElnolorRoleManager
    {
        private static string CurrentUserName
        {
            get { return HttpContext.Current.User.Identity.Name; }
        }

        public static bool IsUserInRole(string role)
        {
            if (Roles.IsUserInRole(CurrentUserName, role))
                return true;

            return new API.Delegation().GetRolesDelelgatedTo(CurrentUserName).Contains(role);
        }

        /// <summary>
        /// The current user and the users who delegated their work to him, as "{{user}}{{user}}..."
        /// </summary>
        public static string GetUsersDelegatedThierWorkFor()
        {
            StringBuilder users = new StringBuilder();
            users.Append("{{" + CurrentUserName + "}}");
            foreach (string userName in new API.Delegation().GetUsersDelegatedThierWorkFor(CurrentUserName))
                users.Append("{{" + userName + "}}");
            return users.ToString();
        }

        /// <summary>
        /// The roles of the current user and the roles delegated to him, as "{{role}}{{role}}..."
        /// </summary>
        public static string GetRolesForUser()
        {
            StringBuilder roles = new StringBuilder();
            foreach (string role in Roles.GetRolesForUser(CurrentUserName).Union(new API.Delegation().GetRolesDelelgatedTo(CurrentUserName)))
                roles.Append("{{" + role + "}}");
            return roles.ToString();
        }

        public static bool CanPerformAction(string action)
        {
            return IsUserInRole(action);
        }
    }
}
