/*
 * Checks the lookup lists that fill the pages' combo boxes. Each test first writes its own rows
 * through an InventoryEntities context, saves them and disposes the context. Only then does it
 * call LookupFacade, which runs its own queries against the database. Every list is checked for
 * its leading placeholder item with ID 0 and then for the filtering or ordering of the rows after
 * it. Some row IDs from reference data are asserted as fixed values, so the tests rely on the
 * database's seeded rows.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using GlobalResource;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Test
{
    /// <summary>
    /// The sources of the pages' combo boxes: a "Select" item first, then the rows the user may choose, sorted
    /// </summary>
    [TestClass()]
    public class LookupFacadeTest
    {
        /// <summary>
        /// The warehouses the user sees, by name
        /// </summary>
        [TestMethod()]
        public void GetWarehousesTest()
        {
            // These are declared outside the using block so their IDs and names can still be read
            // after the context is disposed. The IDs are filled in by SaveChanges.
            DAL.Warehouse store, otherStore;
            using (InventoryEntities context = new InventoryEntities())
            {
                store = TestRows.Warehouse(context, WarehouseStatus.Active, null);
                otherStore = TestRows.Warehouse(context, WarehouseStatus.Active, null);
                // SaveChanges must run before LookupFacade is called, because the facade queries
                // the database and never sees this context's unsaved rows.
                context.SaveChanges();
            }

            List<Inventory.Business.DomainObjects.Warehouse> warehouses = LookupFacade.GetWarehouses();
            Assert.AreEqual(InventoryResources.Select, warehouses[0].Name);
            Assert.AreEqual(0, warehouses[0].ID);
            // IsSubsetOf checks membership only, so other warehouses already in the database do
            // not break the test. 4 and 52 are rows the seeded data is expected to hold.
            CollectionAssert.IsSubsetOf(new[] { 4, 52, store.ID, otherStore.ID }, warehouses.Select(w => w.ID).ToArray());
            // Order is checked only among the two new rows. Filtering the facade's list down to
            // their two IDs keeps the facade's order, which must equal the two rows sorted by
            // name. With names "B…" and "A…", the expected array is the ID of "A…" then the ID of
            // "B…".
            CollectionAssert.AreEqual(new[] { store, otherStore }.OrderBy(w => w.Name).Select(w => w.ID).ToArray(),
                warehouses.Where(w => w.ID == store.ID || w.ID == otherStore.ID).Select(w => w.ID).ToArray());
        }

        /// <summary>
        /// The active warehouses, with the warehouse already chosen for the transaction whatever its status, or the warehouse
        /// of the physical inventory
        /// </summary>
        [TestMethod()]
        public void GetWarehousesWithChosenWarehouseTest()
        {
            DAL.Warehouse active, suspended, counted;
            DAL.PhysicalInventory count;
            using (InventoryEntities context = new InventoryEntities())
            {
                active = TestRows.Warehouse(context, WarehouseStatus.Active, null);
                // The suspended and counted warehouses each get a project because the test reaches
                // their link rows through ProjectWarehouse.Single(), which throws unless exactly
                // one link exists.
                suspended = TestRows.Warehouse(context, WarehouseStatus.Suspended, TestRows.Project(context, TestRows.Destination(context)));
                counted = TestRows.Warehouse(context, WarehouseStatus.Suspended, TestRows.Project(context, TestRows.Destination(context)));
                // The physical inventory hangs on the counted warehouse's project-warehouse link,
                // so the facade can only reach that warehouse through this link and not through
                // its status.
                count = new DAL.PhysicalInventory { CreationDate = System.DateTime.Now, ProjectWarehouse = counted.ProjectWarehouse.Single() };
                context.AddToPhysicalInventory(count);
                context.SaveChanges();
            }

            // ProjectWarehouseID names the suspended warehouse's link, so that warehouse must be
            // returned even though the filter asks for Active ones.
            var options = new WarehouseFiltrationOptions { WarehouseStatus = WarehouseStatus.Active, ProjectWarehouseID = suspended.ProjectWarehouse.Single().ID };
            CollectionAssert.IsSubsetOf(new[] { active.ID, suspended.ID }, LookupFacade.GetWarehouses(options).Select(w => w.ID).ToArray());
            // With PhysicalInventoryID set instead, the counted warehouse is added while the
            // suspended one chosen in the first query is left out. This shows that the extra
            // warehouse comes only from the option that was passed.
            int[] ids = LookupFacade.GetWarehouses(new WarehouseFiltrationOptions { WarehouseStatus = WarehouseStatus.Active, PhysicalInventoryID = count.ID }).Select(w => w.ID).ToArray();
            CollectionAssert.IsSubsetOf(new[] { active.ID, counted.ID }, ids);
            CollectionAssert.DoesNotContain(ids, suspended.ID);
        }

        /// <summary>
        /// The agreement working items as customized for the catalogue's working items, with their names
        /// </summary>
        [TestMethod()]
        public void GetContractWorkingItemsCustomizationTest()
        {
            var item = new Inventory.Business.DomainObjects.Contract_AgreementWorkingItem { Name = TestRows.NewName("Formwork"), UnitofMeasureID = 4 };
            new Inventory.Business.API.Contract_AgreementWorkingItem().Save(item);
            // The customization references item.ID, which is only filled in by the Save on the
            // line above, so the item must be saved first. It ties the new item to working item 2.
            new Inventory.Business.API.Contract_AgreementWorkingItemCustomization().Save(
                new Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization { Contract_AgreementWorkingItemID = item.ID, WorkingItemID = 2 });

            // Single() fails if the facade returns this customization twice or not at all. The
            // name compared below is not set on the customization itself, so the facade must fill
            // it in from the linked item.
            var customization = LookupFacade.GetContractWorkingItemsCustomization().Single(c => c.Contract_AgreementWorkingItemID == item.ID);
            Assert.AreEqual(item.Name, customization.Contract_AgreementWorkingItemName);
            Assert.AreEqual(2, customization.WorkingItemID);
        }

        /// <summary>
        /// The projects of a warehouse, or of a destination, by name
        /// </summary>
        [TestMethod()]
        public void GetProjectsTest()
        {
            DAL.Destination destination;
            DAL.Project first, second;
            using (InventoryEntities context = new InventoryEntities())
            {
                destination = TestRows.Destination(context);
                first = TestRows.Project(context, destination);
                second = TestRows.Project(context, destination);
                context.SaveChanges();
            }

            // The seeded data is expected to give warehouse 19 only project 1, so after the
            // placeholder the list must be exactly that one ID.
            List<Inventory.Business.DomainObjects.Project> projects = LookupFacade.GetProjects(new ProjectFiltrationOptions { WarehousesID = 19 });
            Assert.AreEqual(InventoryResources.Select, projects[0].Name);
            Assert.AreEqual(0, projects[0].ID);
            CollectionAssert.AreEqual(new[] { 1 }, projects.Skip(1).Select(p => p.ID).ToArray());

            // The second argument replaces the placeholder text, here with SelectAll. Both new
            // projects share a destination created for this test, so the list holds just them,
            // sorted by name.
            projects = LookupFacade.GetProjects(new ProjectFiltrationOptions { DestinationID = destination.ID }, InventoryResources.SelectAll);
            CollectionAssert.AreEqual(new[] { InventoryResources.SelectAll }.Concat(new[] { first, second }.Select(p => p.Name).OrderBy(n => n)).ToArray(),
                projects.Select(p => p.Name).ToArray());
        }

        /// <summary>
        /// The states of a workflow (2: contracts) after "All"
        /// </summary>
        [TestMethod()]
        public void GetStatusTest()
        {
            // Here the placeholder text is SelectAll rather than the Select used by the warehouse
            // and project lists.
            List<Status> states = LookupFacade.GetStatus(2);
            Assert.AreEqual(InventoryResources.SelectAll, states[0].Name);
            Assert.AreEqual(0, states[0].ID);
            // AreEquivalent ignores order, so only the set of state IDs of workflow 2 is fixed
            // here, not how they are sorted.
            CollectionAssert.AreEquivalent(new[] { 4, 5, 6, 12, 13 }, states.Skip(1).Select(s => s.ID).ToArray());
            Assert.AreEqual("Approved", states.Single(s => s.ID == 6).Name);
        }
    }
}
