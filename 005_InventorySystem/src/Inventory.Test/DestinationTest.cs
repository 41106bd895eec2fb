using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// The destinations that each user sees
    /// </summary>
    [TestClass()]
    public class DestinationTest
    {
        /// <summary>
        /// An Administrator sees every destination; another user those he works in and those of the users who delegated their work to him
        /// </summary>
        [TestMethod()]
        public void GetDestinationsForCurrentUserTest()
        {
            aspnet_Users user;
            DAL.Destination none, own, delegated;
            using (InventoryEntities context = new InventoryEntities())
            {
                user = TestRows.NewUser(context);
                aspnet_Users absent = TestRows.NewUser(context);
                TestRows.Delegation(context, absent, user);
                none = TestRows.Destination(context);
                own = TestRows.Destination(context, user);
                delegated = TestRows.Destination(context, absent);
                context.SaveChanges();
            }

            CollectionAssert.IsSubsetOf(new[] { 1, none.ID, own.ID, delegated.ID },
                Inventory.Business.API.Destination.GetDestinationsForCurrentUser().Select(d => d.ID).ToArray());
            TestRows.RunAs(user.UserName, () =>
                CollectionAssert.AreEqual(new[] { own, delegated }.OrderBy(d => d.Name).Select(d => d.ID).ToArray(),
                    Inventory.Business.API.Destination.GetDestinationsForCurrentUser().Select(d => d.ID).ToArray()));
        }
    }
}
