/*
 * Runs the physical-inventory transaction API against stored data. It reads transaction 31 and
 * expects exactly three items, raises the counted quantity of material 19100 in it and saves. It
 * also creates a new open count for warehouse 4 with three materials in three different areas, and
 * commits transaction 31. The tests share no state, but they depend on what transaction 31 holds,
 * and EditTest and CommitTest change it.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for PhysicalInventoryTransactionTest and is intended
    ///to contain all PhysicalInventoryTransactionTest Unit Tests
    ///</summary>
    [TestClass()]
    public class PhysicalInventoryTransactionTest
    {
        /// <summary>
        /// A fresh instance per test, since MSTest creates the class anew for each test method.
        /// </summary>
        PhysicalInventoryTransaction transaction = new PhysicalInventoryTransaction();

        /// <summary>
        ///A test for GetById
        ///</summary>
        [TestMethod()]
        public void GetByIdTest()
        {
            PhysicalInventory pi = transaction.GetById(31);
            Assert.IsNotNull(pi);
            Assert.AreNotEqual(0, pi.Items.Count);
            Assert.AreEqual(3, pi.Items.Count);
        }
        /// <summary>
        ///A test for Edit
        ///</summary>
        [TestMethod()]
        public void EditTest()
        {
            PhysicalInventory transaction1 = transaction.GetById(31);
            // List.Find returns null when transaction 31 has no item with id 19100, so the test
            // then fails with a NullReferenceException rather than an assertion.
            transaction1.Items.Find(i => i.Id == 19100).Quantity = 600;

            Assert.IsTrue(transaction.Edit(transaction1));

        }

        /// <summary>
        ///A test for Create
        ///</summary>
        [TestMethod()]
        public void CreateTest()
        {

            PhysicalInventory transaction1 = new PhysicalInventory()
            {
                CreationDate = DateTime.Now,
                Status = TransactionStatus.Open,
                Warehouse = 4
            };

            // Each item pairs an expected count with the counted Quantity, for example 0 expected
            // and 7 counted for material 19102 in the Inventory area.
            transaction1.Items.Add(new PIMaterialItem()
            {
                Id = 19102,
                Area = Area.Inventory,
                Expected = 0,
                Quantity = 7
            });

            transaction1.Items.Add(new PIMaterialItem()
            {
                Id = 19101,
                Area = Area.Quarantine,
                Expected = 1,
                Quantity = 107
            });

            transaction1.Items.Add(new PIMaterialItem()
            {
                Id = 19100,
                Area = Area.OnSite,
                Expected = 1,
                Quantity = 5
            });

            Assert.IsTrue(transaction.Create(transaction1));
        }

        /// <summary>
        ///A test for Commit
        ///</summary>
        [TestMethod()]
        public void CommitTest()
        {
            PhysicalInventory transaction1 = transaction.GetById(31);
            Assert.IsTrue(transaction.Commit(transaction1));
        }

    }
}
