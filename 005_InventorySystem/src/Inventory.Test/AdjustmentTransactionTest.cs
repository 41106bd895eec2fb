using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for AdjustmentTransactionTest and is intended
    ///to contain all AdjustmentTransactionTest Unit Tests
    ///</summary>
    [TestClass()]
    public class AdjustmentTransactionTest
    {
        /// <summary>
        /// One instance is shared by all tests. They depend on stored adjustment 53 existing with
        /// at least one item.
        /// </summary>
        AdjustmentTransaction transaction = new AdjustmentTransaction();
        
        /// <summary>
        ///A test for GetById
        ///</summary>
        [TestMethod()]
        public void GetByIdTest()
        {
            Adjustment actual = transaction.GetById(53);
            Assert.IsNotNull(actual);
            Assert.AreNotEqual<int>(0, actual.Items.Count);    
        }

        /// <summary>
        ///A test for Edit
        ///</summary>
        [TestMethod()]
        public void EditTest()
        {
            Adjustment target = transaction.GetById(53);

            // The quantity rises only when it is positive, so 3 becomes 4 and 0 stays 0. Every run
            // changes stored data.
            target.Items[0].Quantity += target.Items[0].Quantity > 0 ? 1 : 0;
            target.Items[0].Deduct += target.Items[0].Deduct > 0 ? 1 : 0;

            Assert.IsTrue(transaction.Edit(target));
        }

        /// <summary>
        ///A test for Create
        ///</summary>
        [TestMethod()]
        public void CreateTest()
        {
            Adjustment target = new Adjustment
            {
                CreationDate=DateTime.Now,
                Status= TransactionStatus.Open,
                Warehouse=4
            };

            // Material 19100 and warehouse 4 must exist in the database.
            target.Items.Add(new AdjMaterialItem()
            {
                Id = 19100 , Quantity=1, Area=Area.OnSite
            });

            Assert.IsTrue(transaction.Create(target));
        }

        /// <summary>
        ///A test for Commit
        ///</summary>
        [TestMethod()]
        public void CommitTest()
        {
            // Commits the same stored adjustment 53 that EditTest changes.
            Adjustment target = transaction.GetById(53);
            Assert.IsTrue(transaction.Commit(target));
        }
    }
}
