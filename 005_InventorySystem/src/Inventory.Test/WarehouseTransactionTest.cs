/*
 * Tests that the warehouse transaction API refuses a second edit or commit of a closed
 * transaction, a send of material the sender does not hold, and a second receive of one transfer.
 * Each test builds fresh warehouse rows through TestWarehouse. Stocked creates and commits an
 * opening balance, so every test starts from known stock. Stock then re-reads the committed
 * quantities in a new context. Each transaction follows the same order: Create sets its Id,
 * GetById reads a fresh copy, Commit closes that copy, and any later Edit or Commit of it is
 * expected to throw.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.API;
using Inventory.DAL;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// The warehouse transactions' refusals: a closed transaction is not edited or committed again,
    /// a warehouse sends only materials it holds, and a transfer is received once
    /// </summary>
    [TestClass]
    public class WarehouseTransactionTest
    {
        [TestMethod]
        public void ClosedTransactionsTest()
        {
            // Stocked has already committed the opening balance, so the copy read here is closed.
            TestWarehouse store = TestWarehouse.Stocked();
            var openingBalances = new OpeningBalanceTransaction();
            DO.OpeningBalance openingBalance = openingBalances.GetById(store.OpeningBalanceId);
            Assert.AreEqual(DO.TransactionStatus.Close, openingBalance.Status);
            // The exception types differ between transaction kinds: opening balances and physical
            // inventories are expected to throw ArgumentOutOfRangeException, adjustments
            // ArithmeticException.
            Assert.ThrowsException<ArgumentOutOfRangeException>(() => new OpeningBalanceTransaction().Edit(openingBalance));
            Assert.ThrowsException<ArgumentOutOfRangeException>(() => new OpeningBalanceTransaction().Commit(openingBalance));

            var adjustment = new DO.Adjustment { CreationDate = DateTime.Now, Warehouse = store.WarehouseId, Comment = "Found in the yard" };
            // The 5 bags are added on top of the 100 from the opening balance; the final check
            // expects 105, so the adjustment counts once.
            adjustment.Items.Add(new DO.AdjMaterialItem { Id = 19100, Area = DO.Area.Inventory, Quantity = 5, CurrentQuantity = 100 });
            Assert.IsTrue(new AdjustmentTransaction().Create(adjustment));
            // Create fills adjustment.Id, which GetById needs to read the copy that is committed.
            Assert.IsTrue(new AdjustmentTransaction().Commit(new AdjustmentTransaction().GetById(adjustment.Id.Value)));
            DO.Adjustment closedAdjustment = new AdjustmentTransaction().GetById(adjustment.Id.Value);
            Assert.ThrowsException<ArithmeticException>(() => new AdjustmentTransaction().Edit(closedAdjustment));
            Assert.ThrowsException<ArithmeticException>(() => new AdjustmentTransaction().Commit(closedAdjustment));

            var count = new DO.PhysicalInventory { CreationDate = DateTime.Now, Warehouse = store.WarehouseId };
            // Expected 40 matches the opening balance's steel bars; committing the count of 38
            // sets the stock to 38.
            count.Items.Add(new DO.PIMaterialItem { Id = 19101, Area = DO.Area.Inventory, Expected = 40, Quantity = 38 });
            Assert.IsTrue(new PhysicalInventoryTransaction().Create(count));
            Assert.IsTrue(new PhysicalInventoryTransaction().Commit(new PhysicalInventoryTransaction().GetById(count.Id.Value)));
            DO.PhysicalInventory closedCount = new PhysicalInventoryTransaction().GetById(count.Id.Value);
            // The closed copy's quantity is changed to 1, so the check below would see 1 if the
            // refused Edit or Commit had still written it.
            closedCount.Items[0].Quantity = 1;
            Assert.ThrowsException<ArgumentOutOfRangeException>(() => new PhysicalInventoryTransaction().Edit(closedCount));
            Assert.ThrowsException<ArgumentOutOfRangeException>(() => new PhysicalInventoryTransaction().Commit(closedCount));

            // each committed once: 100 + 5 bags of cement, 38 steel bars counted
            Assert.AreEqual(105m, store.Stock(19100).InventoryQuantity);
            // Steel stays at the counted 38, not the altered 1.
            Assert.AreEqual(38m, store.Stock(19101).InventoryQuantity);
        }

        [TestMethod]
        public void TransferTest()
        {
            // The sender holds 100 cement (19100) and 40 steel (19101); the receiver is Active and
            // holds nothing.
            TestWarehouse sender = TestWarehouse.Stocked();
            TestWarehouse receiver = TestWarehouse.New(DO.WarehouseStatus.Active);

            // Transfers name project-warehouse ids, not warehouse ids.
            var tiles = new DO.Transfer { CreateDate = DateTime.Now, Title = "Tiles", SendingWarehouse = sender.ProjectWarehouseId, RecievingWarehouse = receiver.ProjectWarehouseId, OutManualNumber = "OUT-1" };
            // Material 19178 is not in the sender's opening balance, so Send is expected to throw
            // ArgumentException.
            tiles.Items.Add(new DO.TransferMaterialItem { Id = 19178, Area = DO.Area.Inventory, Quantity = 5, Cost = 12.5m });
            Assert.ThrowsException<ArgumentException>(() => new TransferTransaction().Send(tiles));
            using (var context = new InventoryEntities())
            {
                // The refused send left no transfer row for the sender.
                Assert.AreEqual(0, context.Transfer.Count(t => t.FromProjectWarehouse.ID == sender.ProjectWarehouseId));
                // The sender's out-code counter is expected still at the current year's two digits
                // and 00000, so a refused send takes no number.
                Assert.AreEqual(DateTime.Now.ToString("yy") + "-00000", context.Warehouse.First(w => w.ID == sender.WarehouseId).CurrentOutCode);
            }

            var cement = new DO.Transfer { CreateDate = DateTime.Now, Title = "Cement", SendingWarehouse = sender.ProjectWarehouseId, RecievingWarehouse = receiver.ProjectWarehouseId, OutManualNumber = "OUT-2" };
            cement.Items.Add(new DO.TransferMaterialItem { Id = 19100, Area = DO.Area.Inventory, Quantity = 10, Cost = 2.5m });
            Assert.IsTrue(new TransferTransaction().Send(cement));
            // Receive works on a fresh copy read by the Id that Send assigned, with the receipt
            // date and inbound number filled in.
            DO.Transfer received = new TransferTransaction().GetById(cement.Id);
            received.ReceivedDate = DateTime.Now;
            received.InManualNumber = "IN-1";
            Assert.IsTrue(new TransferTransaction().Receive(received));

            DO.Transfer again = new TransferTransaction().GetById(cement.Id);
            again.ReceivedDate = DateTime.Now;
            // A second Receive of the same transfer must throw; the stocks confirm the 10 bags
            // moved once: 100 - 10 = 90 at the sender, 10 at the receiver.
            Assert.ThrowsException<ElnolorException>(() => new TransferTransaction().Receive(again));
            Assert.AreEqual(90m, sender.Stock(19100).InventoryQuantity);
            Assert.AreEqual(10m, receiver.Stock(19100).InventoryQuantity);
        }

        /// <summary>
        /// A send or receive refused on one request leaves the warehouse to the next request's transfer
        /// </summary>
        [TestMethod]
        public void TransferAfterRefusalTest()
        {
            TestWarehouse sender = TestWarehouse.Stocked();
            TestWarehouse receiver = TestWarehouse.New(DO.WarehouseStatus.Active);
            // Builds an unsent transfer from the sender to the receiver with one item; unlike
            // TransferTest, it sets no OutManualNumber.
            Func<int, decimal, decimal, DO.Transfer> transfer = (material, quantity, cost) =>
            {
                var t = new DO.Transfer { CreateDate = DateTime.Now, Title = "Site supply", SendingWarehouse = sender.ProjectWarehouseId, RecievingWarehouse = receiver.ProjectWarehouseId };
                t.Items.Add(new DO.TransferMaterialItem { Id = material, Area = DO.Area.Inventory, Quantity = quantity, Cost = cost });
                return t;
            };
            // Re-reads a sent transfer by its Id and stamps the receipt date, ready for Receive.
            Func<DO.Transfer, DO.Transfer> received = sent =>
            {
                DO.Transfer t = new TransferTransaction().GetById(sent.Id);
                t.ReceivedDate = DateTime.Now;
                return t;
            };
            // tooMany asks for 41 steel bars against 40 held; free carries cost 0; cement is a
            // valid 10 bags at 2.5.
            DO.Transfer tooMany = transfer(19101, 41, 8), free = transfer(19100, 5, 0), cement = transfer(19100, 10, 2.5m);

            // Each step is passed to its own Request.Run, so every refusal falls in a different
            // run from the transfer that follows it.
            Request.Run(() => Assert.ThrowsException<ArgumentOutOfRangeException>(() => new TransferTransaction().Send(tooMany)));
            Request.Run(() => Assert.IsTrue(new TransferTransaction().Send(free) && new TransferTransaction().Send(cement)));
            // Receiving the zero-cost transfer is expected to be refused, even though its send
            // succeeded.
            Request.Run(() => Assert.ThrowsException<ArgumentOutOfRangeException>(() => new TransferTransaction().Receive(received(free))));
            Request.Run(() => Assert.IsTrue(new TransferTransaction().Receive(received(cement))));
            // Both sends left the sender, 100 - 5 - 10 = 85, but only the received cement reached
            // the receiver: 10.
            Assert.AreEqual(85m, sender.Stock(19100).InventoryQuantity);
            Assert.AreEqual(10m, receiver.Stock(19100).InventoryQuantity);
        }
    }

    /// <summary>
    /// A warehouse of project 1 for one test, open to every warehouse transaction, as the site's scaffolded pages enter it
    /// </summary>
    internal class TestWarehouse
    {
        /// <summary>
        /// Key of the warehouse row; Stock looks up materials by it.
        /// </summary>
        public int WarehouseId { get; private set; }
        /// <summary>
        /// Key of the warehouse's link to project 1, which transfers use as sending and receiving
        /// warehouse.
        /// </summary>
        public int ProjectWarehouseId { get; private set; }
        /// <summary>
        /// Set only by Stocked; a warehouse from New keeps 0.
        /// </summary>
        public int OpeningBalanceId { get; private set; }

        /// <summary>
        /// Saves the warehouse before reading ids, since the keys exist only after SaveChanges;
        /// Single requires exactly one project link.
        /// </summary>
        public static TestWarehouse New(DO.WarehouseStatus status)
        {
            using (var context = new InventoryEntities())
            {
                var warehouse = TestRows.Warehouse(context, status, context.Project.First(p => p.ID == 1));
                context.SaveChanges();
                return new TestWarehouse { WarehouseId = warehouse.ID, ProjectWarehouseId = warehouse.ProjectWarehouse.Single().ID };
            }
        }

        /// <summary>
        /// A warehouse opened through its opening balance: 100 bags of cement (19100) at 2.5 and 40 steel bars (19101) at 8
        /// </summary>
        public static TestWarehouse Stocked()
        {
            // Starts in the New status, as Program's warehouses do before their opening balance.
            TestWarehouse store = New(DO.WarehouseStatus.New);
            var openingBalance = new DO.OpeningBalance { CreationDate = DateTime.Now, Warehouse = store.WarehouseId };
            // Total is quantity times cost: 100 × 2.5 = 250, 40 × 8 = 320.
            openingBalance.Items.Add(new DO.OBMaterialItem { Id = 19100, Area = DO.Area.Inventory, Quantity = 100, Cost = 2.5m, Total = 250 });
            openingBalance.Items.Add(new DO.OBMaterialItem { Id = 19101, Area = DO.Area.Inventory, Quantity = 40, Cost = 8, Total = 320 });
            var transaction = new OpeningBalanceTransaction();
            Assert.IsTrue(transaction.Create(openingBalance));
            // Create fills openingBalance.Id; the commit is made on a copy read back by that Id.
            Assert.IsTrue(new OpeningBalanceTransaction().Commit(transaction.GetById(openingBalance.Id.Value)));
            store.OpeningBalanceId = openingBalance.Id.Value;
            return store;
        }

        /// <summary>
        /// Reads in a new context each call, so it returns the committed quantities; First throws
        /// if the warehouse has no row for the material.
        /// </summary>
        public WarehouseMaterial Stock(int materialId)
        {
            using (var context = new InventoryEntities())
                return context.WarehouseMaterial.First(wm => wm.Warehouse.ID == WarehouseId && wm.Material.ID == materialId);
        }
    }
}
