/*
 * Runs OpeningBalanceTransaction's read, edit, create and commit operations against live data,
 * asserting the object or boolean each returns. The tests use fixed record, warehouse and material
 * IDs, so they pass only where those rows exist. EditTest and CommitTest both act on record 41.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for OpeningBalanceTransactionTest and is intended
    ///to contain all OpeningBalanceTransactionTest Unit Tests
    ///</summary>
    [TestClass()]
    public class OpeningBalanceTransactionTest
    {
        /// <summary>
        /// MSTest builds a new class instance for each test method, so every test gets its own
        /// transaction object.
        /// </summary>
        OpeningBalanceTransaction transaction = new OpeningBalanceTransaction();

        /// <summary>
        ///A test for GetById
        ///</summary>
        [TestMethod()]
        public void GetByIdTest()
        {
            // Record 40 must exist and hold at least one item for both assertions to pass.
            OpeningBalance actual = transaction.GetById(40);
            Assert.IsNotNull(actual);
            Assert.AreNotEqual<int>(0, actual.Items.Count);    
        }

        /// <summary>
        ///A test for Edit
        ///</summary>
        [TestMethod()]
        public void EditTest()
        {
            OpeningBalance target = transaction.GetById(41);
            // Doubling changes the stored quantity on every run; a quantity of zero stays zero.
            target.Items[0].Quantity *= 2;
            Assert.IsTrue(transaction.Edit(target));
        }

        /// <summary>
        ///A test for Create
        ///</summary>
        [TestMethod()]
        public void CreateTest()
        {
            OpeningBalance target = new OpeningBalance {
                CreationDate = DateTime.Now,
                Status=TransactionStatus.Open,
                Warehouse=1
            };

            
            // Decimal(11, 0, 0, false, 1) is 11 with a scale of one decimal place, so the cost is
            // 1.1 for a quantity of 600.
            target.Items.Add(new OBMaterialItem
            {
                Id = 19102,
                Area = Area.Inventory,
                Cost = new Decimal(11, 0, 0, false, 1),
                Quantity = new Decimal(600 )
            }
);
            // With the same scale, 25 gives a cost of 2.5 for 202 units, booked on site rather
            // than in inventory.
            target.Items.Add(new OBMaterialItem
            {
                Id = 19100,
                Area = Area.OnSite,
                Cost = new Decimal(25, 0, 0, false,1),
                Quantity = new Decimal(202)
            }
);
            bool actual;
            actual = transaction.Create(target);
            Assert.IsTrue(actual);
        }

        /// <summary>
        ///A test for Commit
        ///</summary>
        [TestMethod()]
        public void CommitTest()
        {
            OpeningBalance target = transaction.GetById(41);
             // Commits record 41, the same record that EditTest changes.
             Assert.IsTrue(transaction.Commit(target));
        }
    }
}
