using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.Configurations;
using Inventory.Business.DomainObjects;
using Inventory.Business.Security;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// The signed-in user's roles, his own and those delegated to him, and his profile
    /// </summary>
    [TestClass()]
    public class SecurityTest
    {
        /// <summary>
        /// testuser is an Administrator and the storekeeper has delegated his work (InventoryReceipt_Add) to him
        /// </summary>
        [TestMethod()]
        public void RolesOfTheSignedInUserTest()
        {
            // These asserts rely on testuser being the signed-in user.
            Assert.IsTrue(ElnolorRoleManager.IsUserInRole("Administrators"));
            // testuser holds this role only through the storekeeper's delegation.
            Assert.IsTrue(ElnolorRoleManager.IsUserInRole("InventoryReceipt_Add"));
            Assert.IsFalse(ElnolorRoleManager.IsUserInRole("Project Managers"));

            // Each name in these strings is wrapped in {{ }}, so searching for "{{name}}" matches
            // whole names, not prefixes.
            StringAssert.Contains(ElnolorRoleManager.GetUsersDelegatedThierWorkFor(), "{{testuser}}");
            StringAssert.Contains(ElnolorRoleManager.GetUsersDelegatedThierWorkFor(), "{{storekeeper}}");
            StringAssert.Contains(ElnolorRoleManager.GetRolesForUser(), "{{Administrators}}");
            StringAssert.Contains(ElnolorRoleManager.GetRolesForUser(), "{{InventoryReceipt_Add}}");

            // Delegation is one-way: the storekeeper gets none of testuser's roles.
            TestRows.RunAs("storekeeper", () =>
            {
                Assert.IsTrue(ElnolorRoleManager.IsUserInRole("InventoryReceipt_Add"));
                Assert.IsFalse(ElnolorRoleManager.IsUserInRole("Administrators"));
                Assert.IsFalse(ElnolorRoleManager.GetUsersDelegatedThierWorkFor().Contains("{{testuser}}"));
                Assert.IsFalse(ElnolorRoleManager.GetRolesForUser().Contains("{{Administrators}}"));
            });
        }

        /// <summary>
        /// The right to receive inventory: the application allows it (AllowInventoryReceipt) and the user has the role, his own or delegated
        /// </summary>
        [TestMethod()]
        public void UserProfileTest()
        {
            string newUser;
            using (InventoryEntities context = new InventoryEntities())
            {
                newUser = TestRows.NewUser(context).UserName;
                // The user is saved before RunAs, since the managers read through their own
                // contexts.
                context.SaveChanges();
            }

            Assert.IsTrue(Configuration.IsOman);
            Assert.AreEqual("testuser", UserProfile.Username);
            Assert.IsTrue(UserProfile.CanAddInventoryReceipt);
            TestRows.RunAs("storekeeper", () =>
            {
                Assert.AreEqual("storekeeper", UserProfile.Username);
                Assert.IsTrue(UserProfile.CanAddInventoryReceipt);
            });
            // A user with no roles, own or delegated, has no right to receive inventory.
            TestRows.RunAs(newUser, () => Assert.IsFalse(UserProfile.CanAddInventoryReceipt));
        }
    }
}
