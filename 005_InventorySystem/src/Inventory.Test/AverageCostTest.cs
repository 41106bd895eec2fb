/*
 * Drives the average price and quantity service against a warehouse from TestWarehouse.Stocked,
 * which holds cement (19100) at 100 units costing 2.5 and steel (19101) at 40 costing 8, as the
 * assertions after rolled back and refused changes show. Each test builds change objects naming
 * the warehouse, materials, areas, quantities and, for receipts, prices. It hands them to the
 * service, then commits, rolls back or requests and then rolls back the commitable it returns, and
 * reads stock back through store.Stock. Some calls run inside Request.Run, so the service sees
 * them as separate site requests. Those tests check that an uncommitted change leaves the
 * warehouse free for the next one.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects.Exceptions;
using Inventory.Business.Services;
using Inventory.DAL;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// The average price and quantity service: a warehouse's quantities and weighted average costs
    /// </summary>
    [TestClass]
    public class AverageCostTest
    {
        [TestMethod]
        public void CalculateThenUpdateWarehouseTest()
        {
            TestWarehouse store = TestWarehouse.Stocked();
            var issued = new QuantityChange { Warehouse = store.WarehouseId };
            // A negative quantity issues stock: steel goes from 40 to 40 - 10 = 30. With no price
            // given, its average cost stays at 8.
            issued.Materials.Add(new MaterialWithQuantityAndArea { Material = 19101, Area = DO.Area.Inventory, Quantity = -10 });
            var received = new PriceQuantityChange { Warehouse = store.WarehouseId };
            received.Materials.Add(new MaterialWithQuantityAndAreaAndPrice { Material = 19100, Area = DO.Area.Inventory, Quantity = 50, Price = 4 });

            // Both changes go to one call and are committed together. Commit reports success as a
            // bool, so a false result fails the test here, before any stock is read.
            Assert.IsTrue(AveragePriceQuantityService.CalculateThenUpdateWarehouse(issued, received).Commit());

            // (100 x 2.5 + 50 x 4) / 150
            WarehouseMaterial cement = store.Stock(19100), steel = store.Stock(19101);
            Assert.AreEqual(150m, cement.InventoryQuantity);
            Assert.AreEqual(3m, cement.AvgCost);
            Assert.AreEqual(30m, steel.InventoryQuantity);
            Assert.AreEqual(8m, steel.AvgCost);
            using (var context = new InventoryEntities())
            {
                // Read once into a local, so the query compares every history row against the same
                // single value.
                DateTime today = DateTime.Today;
                // Committing also writes a history row for the day that carries the new quantity
                // and average cost, which must match the stock row.
                WarehouseMaterialHistory history = context.WarehouseMaterialHistory.First(h => h.WarehouseMaterial.ID == cement.ID && h.LastDate == today);
                Assert.AreEqual(150m, history.Quantity);
                Assert.AreEqual(3m, history.AvgCost);
            }

            // sand, new to the warehouse, set in two areas at once has one stock row
            var sand = new QuantityChange { Warehouse = store.WarehouseId };
            sand.Materials.Add(new MaterialWithQuantityAndArea { Material = 19102, Area = DO.Area.Inventory, Quantity = 5 });
            sand.Materials.Add(new MaterialWithQuantityAndArea { Material = 19102, Area = DO.Area.Quarantine, Quantity = 3 });
            Assert.IsTrue(AveragePriceQuantityService.SetWarehouse(sand).Commit());
            // Both areas' quantities are read from the one row that store.Stock returns for the
            // material.
            Assert.AreEqual(5m, store.Stock(19102).InventoryQuantity);
            Assert.AreEqual(3m, store.Stock(19102).QuarantineQuantity);
        }

        [TestMethod]
        public void RefusedChangeTest()
        {
            TestWarehouse store = TestWarehouse.Stocked();
            var tooMany = new QuantityChange { Warehouse = store.WarehouseId };
            // Issuing 41 bars from 40 would leave -1 in inventory. The service throws at once, so
            // there is no commitable and nothing to roll back.
            tooMany.Materials.Add(new MaterialWithQuantityAndArea { Material = 19101, Area = DO.Area.Inventory, Quantity = -41 });
            Assert.ThrowsException<ArgumentOutOfRangeException>(() => AveragePriceQuantityService.CalculateThenUpdateWarehouse(tooMany));

            // 40 x 8 - 30 x 20 leaves a negative value for the 10 bars left
            var tooDear = new PriceQuantityChange { Warehouse = store.WarehouseId };
            tooDear.Materials.Add(new MaterialWithQuantityAndAreaAndPrice { Material = 19101, Area = DO.Area.Inventory, Quantity = -30, Price = 20 });
            // The value check throws AveragePriceException, a different type from the quantity
            // check's ArgumentOutOfRangeException, so each refusal can be told apart.
            Assert.ThrowsException<AveragePriceException>(() => AveragePriceQuantityService.CalculateThenUpdateWarehouse(tooDear));

            // Neither refused change reached the stock: steel is still 40 at 8.
            WarehouseMaterial steel = store.Stock(19101);
            Assert.AreEqual(40m, steel.InventoryQuantity);
            Assert.AreEqual(8m, steel.AvgCost);
        }

        [TestMethod]
        public void RollbackTest()
        {
            TestWarehouse store = TestWarehouse.Stocked();
            var received = new PriceQuantityChange { Warehouse = store.WarehouseId };
            received.Materials.Add(new MaterialWithQuantityAndAreaAndPrice { Material = 19100, Area = DO.Area.Inventory, Quantity = 50, Price = 4 });
            // Rolled back without a commit, the receipt leaves cement at 100 and 2.5 instead of
            // the 150 and 3 a commit would give.
            AveragePriceQuantityService.CalculateThenUpdateWarehouse(received).Rollback();

            WarehouseMaterial cement = store.Stock(19100);
            Assert.AreEqual(100m, cement.InventoryQuantity);
            Assert.AreEqual(2.5m, cement.AvgCost);

            // the warehouse is free again for a change made elsewhere, as by another request of the site
            Request.Run(() => Assert.IsTrue(AveragePriceQuantityService.CalculateThenUpdateWarehouse(received).Commit()));
            Assert.AreEqual(150m, store.Stock(19100).InventoryQuantity);
        }

        /// <summary>
        /// A price change, a quantity change and a move to the quarantine, each requested to commit then rolled back on a request
        /// of its own, leave the warehouse as it was and free for the next request
        /// </summary>
        [TestMethod]
        public void RollbackRequestedCommitTest()
        {
            TestWarehouse store = TestWarehouse.Stocked();
            var received = new PriceQuantityChange { Warehouse = store.WarehouseId };
            received.Materials.Add(new MaterialWithQuantityAndAreaAndPrice { Material = 19100, Area = DO.Area.Inventory, Quantity = 50, Price = 4 });
            var issued = new QuantityChange { Warehouse = store.WarehouseId };
            issued.Materials.Add(new MaterialWithQuantityAndArea { Material = 19101, Area = DO.Area.Inventory, Quantity = -10 });
            // Casts to ITwoStepCommitable for the first step, CommitRequest, which must return
            // true. RollbackRequestedCommit then undoes that requested commit instead of finishing
            // it.
            Action<ICommitable> requestThenRollback = change =>
            {
                Assert.IsTrue(((ITwoStepCommitable)change).CommitRequest());
                ((ITwoStepCommitable)change).RollbackRequestedCommit();
            };

            Request.Run(() => requestThenRollback(AveragePriceQuantityService.CalculateThenUpdateWarehouse(received)));
            Request.Run(() => requestThenRollback(AveragePriceQuantityService.CalculateThenUpdateWarehouse(issued)));
            // Moves 10 cement from the inventory to the quarantine. After its rollback the
            // quarantine must still read 0.
            var quarantined = new MoveBetweenAreas { Warehouse = store.WarehouseId, Area = DO.Area.Inventory, AreaReceiving = DO.Area.Quarantine };
            quarantined.Materials.Add(new MaterialWithQuantityAndPrice { Material = 19100, Quantity = 10, Price = 4 });
            Request.Run(() => requestThenRollback(AveragePriceQuantityService.MoveBetweenAreas(quarantined)));
            WarehouseMaterial cement = store.Stock(19100);
            Assert.AreEqual(100m, cement.InventoryQuantity);
            Assert.AreEqual(0m, cement.QuarantineQuantity);
            Assert.AreEqual(2.5m, cement.AvgCost);
            Assert.AreEqual(40m, store.Stock(19101).InventoryQuantity);

            // The issue, rolled back once, is reused and committed: 40 - 10 = 30, so the earlier
            // requested commit left nothing behind.
            Request.Run(() => Assert.IsTrue(AveragePriceQuantityService.CalculateThenUpdateWarehouse(issued).Commit()));
            Assert.AreEqual(30m, store.Stock(19101).InventoryQuantity);
        }

        /// <summary>
        /// A move by material type puts the materials in the area of their type: steel bars back to the inventory
        /// </summary>
        [TestMethod]
        public void MoveBetweenAreasByMaterialTypeTest()
        {
            TestWarehouse store = TestWarehouse.Stocked();
            var quarantined = new MoveBetweenAreas { Warehouse = store.WarehouseId, Area = DO.Area.Inventory, AreaReceiving = DO.Area.Quarantine };
            quarantined.Materials.Add(new MaterialWithQuantityAndPrice { Material = 19101, Quantity = 5, Price = 8 });
            // Five bars go into the quarantine, leaving 35 in the inventory and 5 in the
            // quarantine.
            Assert.IsTrue(AveragePriceQuantityService.MoveBetweenAreas(quarantined).Commit());

            var released = new MoveBetweenAreas { Warehouse = store.WarehouseId, Area = DO.Area.Quarantine, AreaReceiving = DO.Area.Inventory };
            released.Materials.Add(new MaterialWithQuantityAndPrice { Material = 19101, Quantity = 2, Price = 8 });
            // The overload called with true moves by material type, so the 2 bars released land in
            // the inventory: 35 + 2 = 37, the quarantine holds 5 - 2 = 3, and the on-site area
            // stays at 0.
            Assert.IsTrue(AveragePriceQuantityService.MoveBetweenAreas(true, released).Commit());

            WarehouseMaterial steel = store.Stock(19101);
            Assert.AreEqual(37m, steel.InventoryQuantity);
            Assert.AreEqual(3m, steel.QuarantineQuantity);
            Assert.AreEqual(0m, steel.OnSiteQuantity);
        }
    }
}
