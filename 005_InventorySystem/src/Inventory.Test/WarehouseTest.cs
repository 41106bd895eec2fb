/*
 * Checks which warehouses the Warehouse business API returns, on rows each test builds through
 * TestRows in one context and saves before querying. GetWarehousesForCurrentUser is compared for
 * the default test user and, under RunAs, for the storekeeper, whose visible set depends on
 * keeper, project, destination and delegation links. The GetWarehouses overloads are checked for
 * status, transaction-type, destination and project filters, and for the exceptions raised on a
 * project ID, transaction type or status that has no match.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Test
{
    /// <summary>
    /// The warehouses that each user sees when he makes a transaction
    /// </summary>
    [TestClass()]
    public class WarehouseTest
    {
        /// <summary>
        /// testuser, an Administrator, sees every warehouse; the storekeeper only those he keeps or that reach him through a
        /// destination, a project or a delegation, and every warehouse when the list is not limited to him
        /// </summary>
        [TestMethod()]
        public void GetWarehousesForCurrentUserTest()
        {
            // Five new warehouses: one linked to the storekeeper in no way, and four each reaching
            // him by a different link.
            DAL.Warehouse none, kept, ofProject, ofDestination, delegated;
            using (InventoryEntities context = new InventoryEntities())
            {
                aspnet_Users storekeeper = TestRows.User(context, "storekeeper");
                aspnet_Users absent = TestRows.NewUser(context);
                // The new absent user delegates his work to the storekeeper, so warehouses kept by
                // absent reach the storekeeper.
                TestRows.Delegation(context, absent, storekeeper);
                DAL.Destination destination = TestRows.Destination(context);
                // In a project of a destination with no users and with no keepers, so nothing
                // links it to the storekeeper.
                none = TestRows.Warehouse(context, WarehouseStatus.Active, TestRows.Project(context, destination));
                kept = TestRows.Warehouse(context, WarehouseStatus.Active, null, storekeeper);
                // The storekeeper is a user of this warehouse's project.
                ofProject = TestRows.Warehouse(context, WarehouseStatus.Active, TestRows.Project(context, destination, storekeeper));
                // The storekeeper is a user of the destination of this warehouse's project.
                ofDestination = TestRows.Warehouse(context, WarehouseStatus.Active, TestRows.Project(context, TestRows.Destination(context, storekeeper)));
                delegated = TestRows.Warehouse(context, WarehouseStatus.Active, null, absent);
                context.SaveChanges();
            }
            // The expected order is by name; the check below keeps only the new IDs from the
            // result, so it tests the order without depending on the other rows.
            int[] added = new[] { none, kept, ofProject, ofDestination, delegated }.OrderBy(w => w.Name).Select(w => w.ID).ToArray();

            int[] warehouses = Inventory.Business.API.Warehouse.GetWarehousesForCurrentUser().Select(w => w.ID).ToArray();
            // The default user's list must hold these existing warehouse IDs as well as all five
            // new ones.
            CollectionAssert.IsSubsetOf(new[] { 1, 2, 4, 19, 52, 68, 75 }.Concat(added).ToArray(), warehouses);
            CollectionAssert.AreEqual(added, warehouses.Where(id => added.Contains(id)).ToArray());

            TestRows.RunAs("storekeeper", () =>
            {
                int[] visible = Inventory.Business.API.Warehouse.GetWarehousesForCurrentUser().Select(w => w.ID).ToArray();
                // The storekeeper's list holds the two listed existing warehouses and the four
                // linked new ones, but not the unlinked one.
                CollectionAssert.IsSubsetOf(new[] { 4, 52, kept.ID, ofProject.ID, ofDestination.ID, delegated.ID }, visible);
                CollectionAssert.DoesNotContain(visible, none.ID);
                // Passing false lifts the limit to the user, so all five new warehouses appear.
                CollectionAssert.IsSubsetOf(added, Inventory.Business.API.Warehouse.GetWarehousesForCurrentUser(false).Select(w => w.ID).ToArray());
            });
        }

        /// <summary>
        /// The warehouses of a status; a project, transaction type or status that does not exist is refused
        /// </summary>
        [TestMethod()]
        public void GetWarehousesTest()
        {
            DAL.Warehouse active, suspended;
            using (InventoryEntities context = new InventoryEntities())
            {
                active = TestRows.Warehouse(context, WarehouseStatus.Active, null);
                suspended = TestRows.Warehouse(context, WarehouseStatus.Suspended, null);
                context.SaveChanges();
            }

            // The result is still a query, so Include can eager-load the status before ToArray
            // runs it; only suspended warehouses come back.
            DAL.Warehouse[] warehouses = Inventory.Business.API.Warehouse.GetWarehouses(null, WarehouseStatus.Suspended, true).Include("WarehouseStatus").ToArray();
            CollectionAssert.Contains(warehouses.Select(w => w.ID).ToArray(), suspended.ID);
            CollectionAssert.DoesNotContain(warehouses.Select(w => w.ID).ToArray(), active.ID);
            Assert.IsTrue(warehouses.All(w => w.WarehouseStatus.ID == (int)WarehouseStatus.Suspended));

            try
            {
                // No project has this ID, so EntityNotFoundException is expected.
                Inventory.Business.API.Warehouse.GetWarehouses(int.MaxValue);
                Assert.Fail("the warehouses of a project that does not exist were listed");
            }
            catch (EntityNotFoundException)
            {
            }
            try
            {
                // 99 is not a member of the enum, so ArgumentOutOfRangeException is expected; the
                // same holds for the status below.
                Inventory.Business.API.Warehouse.GetWarehouses((WarehouseTransactionType)99, true);
                Assert.Fail("a transaction type that does not exist was taken");
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            try
            {
                Inventory.Business.API.Warehouse.GetWarehouses((WarehouseStatus)99, true);
                Assert.Fail("a warehouse status that does not exist was taken");
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// The warehouses of a transaction type and a destination, of a project, or of a project with a status and a transaction type
        /// </summary>
        [TestMethod()]
        public void GetWarehousesByTypeAndDestinationTest()
        {
            DAL.Destination destination;
            DAL.Project project;
            DAL.Warehouse active, suspended, otherType;
            using (InventoryEntities context = new InventoryEntities())
            {
                // All three warehouses belong to one project of a new destination.
                destination = TestRows.Destination(context);
                project = TestRows.Project(context, destination);
                active = TestRows.Warehouse(context, WarehouseStatus.Active, project);
                suspended = TestRows.Warehouse(context, WarehouseStatus.Suspended, project);
                otherType = TestRows.Warehouse(context, WarehouseStatus.Active, project);
                // Its transaction-type links are cleared before saving, so no Adjustment link is
                // ever stored for it.
                otherType.TransactionType.Clear();
                context.SaveChanges();
            }

            // By Adjustment and destination with no status: the active and suspended warehouses in
            // name order, without the one with no transaction types.
            CollectionAssert.AreEqual(new[] { active, suspended }.OrderBy(w => w.Name).Select(w => w.ID).ToArray(),
                Inventory.Business.API.Warehouse.GetWarehouses(WarehouseTransactionType.Adjustment, null, destination.ID, true).Select(w => w.ID).ToArray());
            // Adding the Active status leaves only the active one.
            CollectionAssert.AreEqual(new[] { active.ID },
                Inventory.Business.API.Warehouse.GetWarehouses(WarehouseTransactionType.Adjustment, WarehouseStatus.Active, destination.ID, true).Select(w => w.ID).ToArray());
            // By project alone all three come back; AreEquivalent ignores their order.
            CollectionAssert.AreEquivalent(new[] { active.ID, suspended.ID, otherType.ID },
                Inventory.Business.API.Warehouse.GetWarehouses(project.ID).Select(w => w.ID).ToArray());
            // Project, Active status and Adjustment together leave only the active one.
            CollectionAssert.AreEqual(new[] { active.ID },
                Inventory.Business.API.Warehouse.GetWarehouses(project.ID, WarehouseStatus.Active, WarehouseTransactionType.Adjustment).Select(w => w.ID).ToArray());
        }
    }
}
