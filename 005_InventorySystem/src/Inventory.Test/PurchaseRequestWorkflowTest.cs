/*
 * Drives purchase requests through the business API against the database, then reads back the
 * stored rows to check them. NewProjectWarehouse and NewPurchaseRequest build each test's own
 * fixture: a fresh project warehouse stocked with material 19101, and a saved request for some
 * quantity of it. The workflow tests call Commit, then ProcessFlow one or more times, or Reject,
 * and compare the in-memory State with what Stored loads back, including history rows. Other tests
 * check state-role access under RunAs, paged listing, and the quantities a request's statistics
 * and lines report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using PurchaseRequest = Inventory.Business.DomainObjects.PurchaseRequest;
using PurchaseRequestLine = Inventory.Business.DomainObjects.PurchaseRequestLine;
using PurchaseRequestState = Inventory.Business.DomainObjects.PurchaseRequestState;
using PurchaseRequestStatus = Inventory.Business.DomainObjects.PurchaseRequestStatus;
using PurchaseRequestManager = Inventory.Business.API.PurchaseRequest;

namespace Inventory.Test
{
    /// <summary>
    /// Purchase requests: Initialized → InLogistics → central or on-site purchasing → finished as a central or on-site PO, or rejected
    /// </summary>
    [TestClass]
    public class PurchaseRequestWorkflowTest
    {
        /// <summary>
        /// A new project of destination 1 with a new active store, which holds 40 (and 5 on site) of material 19101
        /// </summary>
        internal static DAL.ProjectWarehouse NewProjectWarehouse()
        {
            // Project, warehouse and stock row are all added through this one context, so the
            // single SaveChanges below stores them together.
            DAL.InventoryEntities context = new DAL.InventoryEntities();
            DAL.Project project = TestRows.Project(context, context.Destination.First(d => d.ID == 1));
            DAL.Warehouse warehouse = TestRows.Warehouse(context, WarehouseStatus.Active, project);
            // TestRows.Warehouse links every transaction type; clearing the links here before
            // saving leaves this store with none.
            warehouse.TransactionType.Clear();
            // These figures feed GetStatisticsTest: on-hand quantity there is 40 in stock plus 5
            // on site, 45.
            warehouse.WarehouseMaterial.Add(new DAL.WarehouseMaterial { Material = context.Material.First(m => m.ID == 19101), InventoryQuantity = 40, OnSiteQuantity = 5, AvgCost = 8, ReOrderPoint = 10, ReStockLevel = 60 });
            context.SaveChanges();
            // Single holds because TestRows.Warehouse adds exactly one ProjectWarehouse when it is
            // given a project.
            return warehouse.ProjectWarehouse.Single();
        }

        /// <summary>
        /// A new purchase request of the project warehouse for the given quantity of material 19101, saved
        /// </summary>
        internal static PurchaseRequest NewPurchaseRequest(DAL.ProjectWarehouse projectWarehouse, decimal neededQuantity)
        {
            // The request carries both the temporary project and warehouse IDs and the project
            // warehouse key; it starts Open with one line added next.
            PurchaseRequest purchaseRequest = new PurchaseRequest
            {
                TempProjectID = projectWarehouse.Project.ID,
                TempWarehouseID = projectWarehouse.Warehouse.ID,
                ProjectWarehouseId = projectWarehouse.ID,
                DatePlaced = DateTime.Now,
                Description = "Steel bars for the columns",
                PurchaseRequestStatus = PurchaseRequestStatus.Open
            };
            purchaseRequest.PurchaseRequestLine.Add(new PurchaseRequestLine { MaterialID = 19101, NeededQuantity = neededQuantity, NeededDate = DateTime.Today.AddDays(14), Specs = "B500B" });
            // Save fills in the object's ID and PurchaseRequestNumber; the tests read both from
            // the returned instance.
            new PurchaseRequestManager().Save(purchaseRequest);
            return purchaseRequest;
        }

        /// <summary>
        /// A fresh context reads the persisted row rather than tracked objects; the includes
        /// eager-load the state, status and history users that the asserts touch.
        /// </summary>
        private static DAL.PurchaseRequest Stored(int id)
        {
            return new DAL.InventoryEntities().PurchaseRequest.Include("PurchaseRequestState").Include("PurchaseRequestStatus")
                .Include("PurchaseRequestHistory.PurchaseRequestState").Include("PurchaseRequestHistory.aspnet_Users").First(pr => pr.ID == id);
        }

        [TestMethod]
        public void ProcessFlowToCentralPurchaseOrderTest()
        {
            // The expected number is derived from the newest stored request of any project, so
            // this assumes no other request is saved between here and the Save below.
            string lastNumber = new DAL.InventoryEntities().PurchaseRequest.OrderByDescending(pr => pr.ID).First().PurchaseRequestNumber;
            string year = DateTime.Now.ToString("yy");
            string[] last = lastNumber.Split('-');
            // Numbers end in "-yy-serial", so the parts are taken from the end. Example: if the
            // newest is "X-yy-0041" and yy is this year, serial is 42; if its year part differs,
            // the serial restarts at 1.
            int serial = last[last.Length - 2] == year ? int.Parse(last[last.Length - 1]) + 1 : 1;
            DAL.ProjectWarehouse projectWarehouse = NewProjectWarehouse();

            PurchaseRequest purchaseRequest = NewPurchaseRequest(projectWarehouse, 30);
            // Expected form is project code, two-digit year and a four-digit serial, e.g.
            // code-yy-0042.
            Assert.AreEqual(projectWarehouse.Project.Code + "-" + year + "-" + serial.ToString("0000"), purchaseRequest.PurchaseRequestNumber);

            PurchaseRequestManager manager = new PurchaseRequestManager();
            // Commit moves the request out of Initialized into logistics and records the
            // Initialized history row.
            manager.Commit(purchaseRequest);
            Assert.AreEqual(PurchaseRequestState.InLogistics, purchaseRequest.State);
            manager.ProcessFlow(purchaseRequest);
            Assert.AreEqual(PurchaseRequestState.InCenteralPurchasingDepartment, purchaseRequest.State);
            // Setting this flag before the second ProcessFlow makes the step out of central
            // purchasing finish as a central PO.
            purchaseRequest.WorkflowCreateCenteralPO = true;
            manager.ProcessFlow(purchaseRequest);

            DAL.PurchaseRequest stored = Stored(purchaseRequest.ID);
            Assert.AreEqual((int)PurchaseRequestState.FinishedAsCenteralPO, stored.PurchaseRequestState.ID);
            Assert.AreEqual((int)PurchaseRequestStatus.Closed, stored.PurchaseRequestStatus.ID);
            // Only the Initialized row is expected in the history: the ProcessFlow steps add none,
            // and the row is credited to the host's signed-in user.
            Assert.AreEqual(1, stored.PurchaseRequestHistory.Count);
            Assert.AreEqual((int)PurchaseRequestState.Initialized, stored.PurchaseRequestHistory.First().PurchaseRequestState.ID);
            Assert.AreEqual(WebHost.UserName, stored.PurchaseRequestHistory.First().aspnet_Users.UserName);
        }

        [TestMethod]
        public void ProcessFlowToOnSitePurchaseOrderAndRejectTest()
        {
            DAL.ProjectWarehouse projectWarehouse = NewProjectWarehouse();
            PurchaseRequestManager manager = new PurchaseRequestManager();
            PurchaseRequest onSite = NewPurchaseRequest(projectWarehouse, 30);
            manager.Commit(onSite);
            manager.ProcessFlow(onSite);
            // Without WorkflowCreateCenteralPO, this second step leaves central purchasing for
            // on-site purchasing instead of finishing.
            manager.ProcessFlow(onSite);
            Assert.AreEqual(PurchaseRequestState.InOnSitePurchasingDepartment, onSite.State);
            // A third step out of on-site purchasing finishes the request as an on-site PO.
            manager.ProcessFlow(onSite);
            Assert.AreEqual((int)PurchaseRequestState.FinishedAsOnsitePO, Stored(onSite.ID).PurchaseRequestState.ID);

            // Reject works on a committed request; the rejection is written as the newest history
            // row, holding the Rejected state and the given comment.
            PurchaseRequest rejected = NewPurchaseRequest(projectWarehouse, 500);
            manager.Commit(rejected);
            manager.Reject(rejected, "more than the project's budget");
            DAL.PurchaseRequest stored = Stored(rejected.ID);
            Assert.AreEqual((int)PurchaseRequestState.Rejected, stored.PurchaseRequestState.ID);
            // History is ordered by ID because the Initialized row from Commit comes first.
            DAL.PurchaseRequestHistory rejection = stored.PurchaseRequestHistory.OrderBy(h => h.ID).Last();
            Assert.AreEqual((int)PurchaseRequestState.Rejected, rejection.PurchaseRequestState.ID);
            Assert.AreEqual("more than the project's budget", rejection.Comment);
        }

        [TestMethod]
        public void StateRolesTest()
        {
            DAL.ProjectWarehouse projectWarehouse = NewProjectWarehouse();
            // This request is never committed, so it stays in Initialized, a state the officer's
            // role does not name.
            PurchaseRequest initialized = NewPurchaseRequest(projectWarehouse, 30);
            PurchaseRequest inLogistics = NewPurchaseRequest(projectWarehouse, 40);
            new PurchaseRequestManager().Commit(inLogistics);

            // a logistics officer: a new user in a new role of the state InLogistics
            DAL.InventoryEntities context = new DAL.InventoryEntities();
            DAL.aspnet_Roles role = WorkFlowTest.NewRole(context);
            context.AddToPurchaseRequestStateRoles(new DAL.PurchaseRequestStateRoles { aspnet_Roles = role, PurchaseRequestState = context.PurchaseRequestState.First(s => s.ID == 2) });
            context.SaveChanges();
            // The officer is the first user of the new role.
            string officer = role.aspnet_Users.First().UserName;

            TestRows.RunAs(officer, () =>
            {
                PurchaseRequestManager manager = new PurchaseRequestManager();
                // Without a state, the check is true as long as any of the user's roles names some
                // state.
                Assert.IsTrue(manager.IsUserInStateRoles(officer));
                Assert.IsTrue(manager.IsUserInStateRoles(officer, PurchaseRequestState.InLogistics));
                Assert.IsFalse(manager.IsUserInStateRoles(officer, PurchaseRequestState.Initialized));
                // The officer may load a request in a state his role names, while one in another
                // state raises AccessIsDeniedException.
                Assert.AreEqual(inLogistics.PurchaseRequestNumber, manager.GetById(inLogistics.ID).PurchaseRequestNumber);
                try
                {
                    manager.GetById(initialized.ID);
                    Assert.Fail("AccessIsDeniedException expected");
                }
                catch (AccessIsDeniedException)
                {
                }
            });
            // The storekeeper's roles name no purchase request state.
            TestRows.RunAs("storekeeper", () => Assert.IsFalse(new PurchaseRequestManager().IsUserInStateRoles("storekeeper")));

            try
            {
                // This runs again as the default user; an ID with no row gives
                // EntityNotFoundException.
                new PurchaseRequestManager().GetById(int.MaxValue);
                Assert.Fail("EntityNotFoundException expected");
            }
            catch (EntityNotFoundException)
            {
            }
        }

        [TestMethod]
        public void GetListTest()
        {
            DAL.ProjectWarehouse projectWarehouse = NewProjectWarehouse();
            // Requests are saved in order, so their serial numbers rise: ids[0] has the lowest,
            // ids[2] the highest.
            int[] ids = new[] { 10m, 20m, 30m }.Select(quantity => NewPurchaseRequest(projectWarehouse, quantity).ID).ToArray();
            // PageNumber is zero-based, and NumberOfRows is the page size.
            PurchaseRequestFiltrationOptions options = new PurchaseRequestFiltrationOptions { ProjectId = projectWarehouse.Project.ID, PageNumber = 0, NumberOfRows = 2 };
            int count;

            // True sorts descending: with numbers n, n+1, n+2 page 0 holds n+2 and n+1, and count
            // still reports all 3 matches, not the page size.
            List<PurchaseRequest> firstPage = new PurchaseRequestManager().GetList(options, "PurchaseRequestNumber", true, out count);
            Assert.AreEqual(3, count);
            CollectionAssert.AreEqual(new[] { ids[2], ids[1] }, firstPage.Select(pr => pr.ID).ToArray());

            options.PageNumber = 1;
            // Page 1 holds the one remaining request, n.
            CollectionAssert.AreEqual(new[] { ids[0] }, new PurchaseRequestManager().GetList(options, "PurchaseRequestNumber", true, out count).Select(pr => pr.ID).ToArray());

            // the project's requests in its warehouse
            options.PageNumber = null;
            options.WarehouseId = projectWarehouse.Warehouse.ID;
            // A null PageNumber turns paging off, a null sort leaves the order unset, and adding
            // the warehouse filter still matches all three.
            new PurchaseRequestManager().GetList(options, null, false, out count);
            Assert.AreEqual(3, count);

            // a user whose roles name no purchase request state sees none
            TestRows.RunAs("storekeeper", () => Assert.AreEqual(0, new PurchaseRequestManager().GetList(options, null, false, out count).Count));
        }

        [TestMethod]
        public void GetStatisticsTest()
        {
            DAL.ProjectWarehouse projectWarehouse = NewProjectWarehouse();
            NewPurchaseRequest(projectWarehouse, 30);
            PurchaseRequest second = NewPurchaseRequest(projectWarehouse, 50);
            // Orders 20 against the second request's line.
            PurchaseOrderTest.NewPurchaseOrder(second, 20);

            // For the second request: 20 ordered against it, 30 from the one request saved before
            // it, and 45 on hand from the 40 plus 5 of the fixture.
            PurchaseRequestLineStatistics statistics = BusinessService.GetStatistics(second, 19101);
            Assert.AreEqual(20m, statistics.OrderedQuantity);
            Assert.AreEqual(30m, statistics.PreviousPRsQuantity);
            Assert.AreEqual(45m, statistics.OnHandQuantity);

            // a new request counts every request of its project warehouse before it
            Assert.AreEqual(80m, BusinessService.GetStatistics(new PurchaseRequest { ProjectWarehouseId = projectWarehouse.ID }, 19101).PreviousPRsQuantity);

            // the request's lines show them
            PurchaseRequestLine line = new PurchaseRequestManager().GetById(second.ID).PurchaseRequestLine.Single();
            // GetById fills each line with the same ordered and on-hand figures that GetStatistics
            // computes.
            Assert.AreEqual(20m, line.OrderedQuantity);
            Assert.AreEqual(45m, line.OnHandQuantity);
        }
    }
}
