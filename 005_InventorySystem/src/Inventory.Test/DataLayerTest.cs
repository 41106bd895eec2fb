/*
 * Tests the Entity Framework data layer against a live database through InventoryEntities
 * contexts. One test reflects over the context's query properties, checks them against the
 * conceptual model's entity sets and reads every row of each. Another creates a warehouse with its
 * status, transaction types and project link, then reads, edits and deletes it, using a new
 * context for each step so each check sees what was saved. A third checks page rules and code
 * generation on rows reloaded in fresh contexts. These tests rely on existing rows with fixed IDs
 * such as 1, 2, 3, 9 and 53.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// The data layer against the database: the model, its mapping and the schema agree
    /// </summary>
    [TestClass]
    public class DataLayerTest
    {
        /// <summary>
        /// Fails if the model and the context disagree on which sets exist, or if reading any set
        /// throws.
        /// </summary>
        [TestMethod]
        public void EveryEntitySetTest()
        {
            // Failures are collected so every set is still tried, and the final message lists them
            // all.
            var failed = new List<string>();
            using (var context = new InventoryEntities())
            {
                // Keeps only generic properties assignable to ObjectQuery, which are the context's
                // typed set properties.
                List<PropertyInfo> sets = typeof(InventoryEntities).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && typeof(ObjectQuery).IsAssignableFrom(p.PropertyType)).ToList();
                // CSpace is the conceptual model, so the names compared come from the entity model
                // and not from the store schema.
                EntityContainer container = context.MetadataWorkspace.GetEntityContainer(context.DefaultContainerName, DataSpace.CSpace);
                // AreEquivalent ignores order, so a set that is in the model with no property, or
                // the reverse, fails here before any rows are read.
                CollectionAssert.AreEquivalent(container.BaseEntitySets.OfType<EntitySet>().Select(s => s.Name).ToList(), sets.Select(p => p.Name).ToList());

                foreach (PropertyInfo set in sets)
                {
                    try
                    {
                        // Enumerating runs the query and materializes each row, so a mismatch
                        // between mapping and table shows up as an exception here.
                        foreach (object row in (IEnumerable)set.GetValue(context, null))
                            Assert.IsNotNull(row);
                    }
                    catch (Exception ex)
                    {
                        // Uses the inner exception's message when there is one, otherwise the
                        // exception's own message.
                        failed.Add(set.Name + ": " + (ex.InnerException ?? ex).Message);
                    }
                }
            }
            Assert.AreEqual(0, failed.Count, string.Join(Environment.NewLine, failed.ToArray()));
        }

        /// <summary>
        /// Round trip over a new warehouse: insert with links, check, edit, check, delete, then
        /// confirm nothing refers to it.
        /// </summary>
        [TestMethod]
        public void AssociationsTest()
        {
            int id;
            // The first 8 of the GUID's 32 hex digits give a code that is unlikely to clash with
            // rows from earlier runs.
            string code = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var context = new InventoryEntities())
            {
                var warehouse = new Warehouse { Code = code, Name = "Store " + code, CurrentInCode = "26-00000", CurrentOutCode = "26-00000" };
                warehouse.WarehouseStatus = context.WarehouseStatus.First(s => s.ID == 1);
                foreach (TransactionType type in context.TransactionType.Where(t => t.TransactionID == 1 || t.TransactionID == 9).ToList())
                    warehouse.TransactionType.Add(type);
                warehouse.ProjectWarehouse.Add(new ProjectWarehouse { Project = context.Project.First(p => p.ID == 2) });
                // Adding the root adds the whole graph, so SaveChanges inserts the warehouse, its
                // type links and the ProjectWarehouse row together.
                context.AddToWarehouse(warehouse);
                context.SaveChanges();
                // The ID is read after the save so that later contexts can find the row.
                id = warehouse.ID;
            }

            // A new context has no cached objects, so what follows is read from the database.
            using (var context = new InventoryEntities())
            {
                Warehouse warehouse = Read(context, id);
                Assert.AreEqual("Store " + code, warehouse.Name);
                Assert.AreEqual(1, warehouse.WarehouseStatus.ID);
                CollectionAssert.AreEquivalent(new[] { 1, 9 }, warehouse.TransactionType.Select(t => t.TransactionID).ToArray());
                Assert.AreEqual(2, warehouse.ProjectWarehouse.Single().Project.ID);

                warehouse.Name = "Renamed " + code;
                warehouse.WarehouseStatus = context.WarehouseStatus.First(s => s.ID == 3);
                warehouse.TransactionType.Remove(warehouse.TransactionType.First(t => t.TransactionID == 9));
                context.SaveChanges();
            }

            using (var context = new InventoryEntities())
            {
                Warehouse warehouse = Read(context, id);
                Assert.AreEqual("Renamed " + code, warehouse.Name);
                Assert.AreEqual(3, warehouse.WarehouseStatus.ID);
                CollectionAssert.AreEquivalent(new[] { 1 }, warehouse.TransactionType.Select(t => t.TransactionID).ToArray());

                // The links and the ProjectWarehouse row go in the same save as the warehouse, so
                // no row still refers to it.
                warehouse.TransactionType.Clear();
                context.DeleteObject(warehouse.ProjectWarehouse.Single());
                context.DeleteObject(warehouse);
                context.SaveChanges();
            }

            using (var context = new InventoryEntities())
            {
                Assert.IsFalse(context.Warehouse.Any(w => w.ID == id));
                Assert.IsFalse(context.ProjectWarehouse.Any(pw => pw.Warehouse.ID == id));
                Assert.IsFalse(context.TransactionType.Any(t => t.Warehouse.Any(w => w.ID == id)));
            }
        }

        /// <summary>
        /// What the site's pages ask of new and edited rows: full codes, uniqueness, received quantities, keys bound back and codes for rows read alone
        /// </summary>
        [TestMethod]
        public void PageRulesTest()
        {
            using (var context = new InventoryEntities())
            {
                ProjectWarehouse store = context.ProjectWarehouse.Include("Warehouse").First(pw => pw.ID == 1);
                // With number 42 the expected code is the warehouse code, a dash and the number
                // padded to six digits.
                Assert.AreEqual(store.Warehouse.Code + "-000042", DalService.GetFullCode(42, store, null));
                // A project with a new random code is expected to report no uniqueness problems.
                Assert.AreEqual(0, new Project { Name = "Unplaced project", Code = Guid.NewGuid().ToString("N").Substring(0, 8) }.CheckUniqueness().Count);
                Assert.AreEqual(5m, new PurchaseOrderLine { QuantityReceivedInInventoryUOM = 5 }.QuantityReceivedInInventoryUOM);
                WarehouseMaterial stock = context.WarehouseMaterial.First(wm => wm.ID == 1);
                // Sets the key to the value it already has, and the test expects no exception.
                stock.ID = 1;

                var returned = new ReturntoSupplier { Title = "Returned", CreationDate = DateTime.Now, FullCode = "", Warehouse = store.Warehouse };
                var issue = new IssuetoCC { CreationDate = DateTime.Now, FullCode = "", ProjectWarehouse = store };
                var fromIssue = new ReturnfromCC { CreationDate = DateTime.Now, FullCode = "", IssuetoCC = issue };
                var order = new PurchaseOrder { CreatedDate = DateTime.Now, Creator = "Buyer", ProjectWarehouse = store };
                var received = new PORecieving { ReceivingDate = DateTime.Now, SupplierInvoiceNumber = "", ManualCode = "", Type = "", PurchaseOrder = order };
                context.AddToReturntoSupplier(returned);
                context.AddToReturnfromCC(fromIssue);
                context.AddToPORecieving(received);
                context.SaveChanges();
                // Each of these rows is reloaded in its own new context, so GenerateCode runs
                // without the related objects from this context loaded.
                ReturntoSupplier returnedAlone = new InventoryEntities().ReturntoSupplier.First(r => r.ID == returned.ID);
                returnedAlone.GenerateCode();
                Assert.AreEqual("NCS-000001", returnedAlone.FullCode);
                IssuetoCC issueAlone = new InventoryEntities().IssuetoCC.First(i => i.ID == issue.ID);
                issueAlone.GenerateCode();
                StringAssert.StartsWith(issueAlone.FullCode, "NCS-");
                ReturnfromCC fromIssueAlone = new InventoryEntities().ReturnfromCC.First(r => r.ID == fromIssue.ID);
                fromIssueAlone.GenerateCode();
                StringAssert.StartsWith(fromIssueAlone.FullCode, "NCS-");
                PORecieving receivedAlone = new InventoryEntities().PORecieving.First(r => r.ID == received.ID);
                receivedAlone.GenerateCode();
                StringAssert.StartsWith(receivedAlone.FullCode, "NCS-");
                Adjustment adjustment = new InventoryEntities().Adjustment.First(a => a.ID == 53);
                adjustment.GenerateCode();
                StringAssert.StartsWith(adjustment.FullCode, "NSC-");
                Transfer transfer = new InventoryEntities().Transfer.First(t => t.ID == 1);
                // Clearing the out code makes GenerateCode produce it, and the in code is checked
                // afterwards too.
                transfer.OutFullCode = null;
                transfer.GenerateCode();
                StringAssert.StartsWith(transfer.OutFullCode, "OCS-");
                StringAssert.StartsWith(transfer.InFullCode, "ABS-");
            }
        }

        /// <summary>
        /// Loads the status, the transaction types and each ProjectWarehouse with its Project, so
        /// the checks above see them filled in; First throws if the ID is missing.
        /// </summary>
        private static Warehouse Read(InventoryEntities context, int id)
        {
            return context.Warehouse.Include("WarehouseStatus").Include("TransactionType").Include("ProjectWarehouse.Project").First(w => w.ID == id);
        }
    }
}
