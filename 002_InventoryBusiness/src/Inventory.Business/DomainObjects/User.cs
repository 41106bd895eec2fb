/*
 * Static user helpers: the current membership user name, and an inventory receipt permission that
 * requires both Configuration.IsOman and the InventoryReceipt_Add action.
 */
using System.Web.Security;
using Inventory.Business.Configurations;
using Inventory.Business.Security;

namespace Inventory.Business.DomainObjects
{
    public class UserProfile
    {
        public static string Username
        {
            get{ return Membership.GetUser().UserName;}
        }

        public static bool CanAddInventoryReceipt
        {
            get { return Configuration.IsOman && ElnolorRoleManager.CanPerformAction("InventoryReceipt_Add"); }
        }
    }
}
