/*
 * Tests which destinations Inventory.Business.API.Destination returns: per signed-in user, and by
 * the transaction type and status of the warehouses of a destination's projects. Each test commits
 * its rows through TestRows in one context before calling the API. Because the database also holds
 * other rows, the checks either allow extra results or first narrow the results to the IDs created
 * here.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Test
{
    /// <summary>
    /// The destinations that each user sees
    /// </summary>
    [TestClass()]
    public class DestinationTest
    {
        /// <summary>
        /// An Administrator sees every destination; another user those he works in and those of the users who delegated their work to him,
        /// each once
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
                // absent delegates his work to user, so user should also see absent's
                // destinations.
                TestRows.Delegation(context, absent, user);
                none = TestRows.Destination(context);
                // own is linked to both users, so it reaches user both directly and through the
                // delegation; the expected list still has it once.
                own = TestRows.Destination(context, user, absent);
                delegated = TestRows.Destination(context, absent);
                context.SaveChanges();
            }

            // Outside RunAs the call runs as the test's default user, who must see every
            // destination, including destination 1 that already exists; IsSubsetOf allows the
            // other rows.
            CollectionAssert.IsSubsetOf(new[] { 1, none.ID, own.ID, delegated.ID },
                Inventory.Business.API.Destination.GetDestinationsForCurrentUser().Select(d => d.ID).ToArray());
            // As user the result is exactly own and delegated, sorted by name, without none and
            // without a second copy of own.
            TestRows.RunAs(user.UserName, () =>
                CollectionAssert.AreEqual(new[] { own, delegated }.OrderBy(d => d.Name).Select(d => d.ID).ToArray(),
                    Inventory.Business.API.Destination.GetDestinationsForCurrentUser().Select(d => d.ID).ToArray()));
        }

        /// <summary>
        /// The destinations with a project whose active warehouse takes the transaction; or whose warehouse of any status takes it
        /// </summary>
        [TestMethod()]
        public void GetByProjectWithWarehouseTransactionTypeTest()
        {
            DAL.Destination active, suspended, otherType, empty;
            using (InventoryEntities context = new InventoryEntities())
            {
                active = TestRows.Destination(context);
                TestRows.Warehouse(context, WarehouseStatus.Active, TestRows.Project(context, active));
                suspended = TestRows.Destination(context);
                TestRows.Warehouse(context, WarehouseStatus.Suspended, TestRows.Project(context, suspended));
                otherType = TestRows.Destination(context);
                // Clearing the warehouse's transaction types leaves an active warehouse that takes
                // no IssueToCostCenter.
                TestRows.Warehouse(context, WarehouseStatus.Active, TestRows.Project(context, otherType)).TransactionType.Clear();
                empty = TestRows.Destination(context);
                // A project without any warehouse.
                TestRows.Project(context, empty);
                context.SaveChanges();
            }
            int[] added = { active.ID, suspended.ID, otherType.ID, empty.ID };

            // AsEnumerable moves the Contains filter against the local array into memory; of the
            // four destinations, only the one with an active warehouse is returned.
            CollectionAssert.AreEqual(new[] { active.ID },
                Inventory.Business.API.Destination.GetByProjectWithWarehouseTransactionType(WarehouseTransactionType.IssueToCostCenter)
                    .Select(d => d.ID).AsEnumerable().Where(id => added.Contains(id)).ToArray());
            // The All variant ignores warehouse status and so adds suspended; AreEquivalent does
            // not check order.
            CollectionAssert.AreEquivalent(new[] { active.ID, suspended.ID },
                Inventory.Business.API.Destination.GetAllByProjectWithWarehouseTransavtionType(WarehouseTransactionType.IssueToCostCenter)
                    .Select(d => d.ID).AsEnumerable().Where(id => added.Contains(id)).ToArray());
        }
    }
}
