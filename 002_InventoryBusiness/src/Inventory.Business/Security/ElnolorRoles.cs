/*
 * Holds role names as constants for role checks such as ElnolorRoleManager.IsUserInRole.
 */
namespace Inventory.Business.Security
{
    public static class ElnolorRoles
    {
        public const string Administrators = "Administrators";
    }
}
