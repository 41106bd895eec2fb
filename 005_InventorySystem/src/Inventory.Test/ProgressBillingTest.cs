using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for ProgressBillingTest and is intended
    ///to contain all ProgressBillingTest Unit Tests
    ///</summary>
    [TestClass()]
    public class ProgressBillingTest
    {
        #region Additional test attributes
        private TestContext testContextInstance;
        #endregion

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        ///A test for Create
        ///</summary>
        [TestMethod()]
        public void TestCreateProgressBilling()
        {
            Inventory.Business.API.Contract contractBillinngManager = new Inventory.Business.API.Contract();
            Assert.IsNotNull(contractBillinngManager,"Unable to Construct API.Contract");
            Inventory.Business.API.ProgressBilling progressBillingManager = new Inventory.Business.API.ProgressBilling();
            Assert.IsNotNull(progressBillingManager,"Unable to Construct API.ProgressBilling");

            int totalCount;
            // The null, null and false arguments go through unchanged. totalCount is filled in but
            // never checked.
            List<Inventory.Business.DomainObjects.Contract> contractList =
                contractBillinngManager.GetList(null, null, false, out totalCount);
            /*Contract requirements(is Valid to do Progress Billing):
            1-contract should have tiems
            2-contract should have payment term
            3-all contract should have quantity > 0*/
            //1-there is some Contracts to do test on
            Assert.IsNotNull(contractList,"not Contract found");
            Assert.AreNotEqual(0, contractList.Count, "not Contract found");

            // The first contract that allows billing and has at least one item and one payment
            // term. Every item must have a non-null quantity above zero, because the filtered
            // count has to equal the full item count.
            Inventory.Business.DomainObjects.Contract contractToDoProgressBillingOn = contractList.FirstOrDefault(
                c => c.CanDoProgressBilling
                && c.ContractItems.Count > 0 && c.ContractPaymentTerms.Count > 0
                        && c.ContractItems.Where(i => i.Quantity > 0 && i.Quantity != null).Count() == c.ContractItems.Count
                );
            Assert.IsNotNull(contractToDoProgressBillingOn, "no Contract valid to create progressBilling found");

            //2-Test initialize function
            Inventory.Business.DomainObjects.ProgressBilling progressBilling = progressBillingManager.InitialProgressBilling(contractToDoProgressBillingOn.ID);

            // Raises every item by 2 done and 1 held, so the saved billing carries values that
            // differ from what InitialProgressBilling produced.
            foreach (var group in progressBilling.ProgressBillingItemCollection)
                foreach(var item in group.ProgressBillingItems)
                {
                    item.TotalQuantityDone+=2;
                    item.QuantityHeld++;
                }
            
            //3-Test Save function, save, test for retrieve
            progressBillingManager.Save(progressBilling);
            // Save is expected to give this same object a nonzero ID.
            Assert.AreNotEqual(0, progressBilling.ID);

            //4-Update contract can Do progress Billing
            Inventory.Business.DomainObjects.Contract contractAfterCreateProgressBilling = contractBillinngManager.GetById(contractToDoProgressBillingOn.ID);
            // After a billing is saved, the contract must no longer allow a new one.
            Assert.IsFalse(contractAfterCreateProgressBilling.CanDoProgressBilling);

            //5-try to retrieve created object
            Inventory.Business.DomainObjects.ProgressBilling createdProgressBilling = progressBillingManager.GetById(progressBilling.ID);
            Assert.IsNotNull(createdProgressBilling);
            // Flattening the groups should give exactly one billing item per contract item.
            Assert.AreEqual(createdProgressBilling.ProgressBillingItemCollection.ToProgressBillingItemList().Count
                            ,contractAfterCreateProgressBilling.ContractItems.Count);
        }

        /// <summary>
        ///A test for Edit
        ///</summary>
        [TestMethod()]
        public void TestEditProgressBilling()
        {
            Inventory.Business.API.ProgressBilling target = new Inventory.Business.API.ProgressBilling();
            // Relies on a progress billing with ID 5 already existing in the database. TestGetById
            // below relies on the same record.
            Inventory.Business.DomainObjects.ProgressBilling progressBilling = target.GetById(5);
            foreach (var group in progressBilling.ProgressBillingItemCollection)
                foreach (var item in group.ProgressBillingItems)
                {
                    item.TotalQuantityDone += 2;
                    item.QuantityHeld++;
                }
            target.Save(progressBilling);
            // A fresh read, so the comparison below checks stored values rather than the in-memory
            // object.
            Inventory.Business.DomainObjects.ProgressBilling retrivedprogressBilling = target.GetById(5);


            // Only the first group is compared, item by item in matching order. This needs at
            // least one group, with the retrieved list at least as long as the edited one.
            for (var i = 0; i < progressBilling.ProgressBillingItemCollection[0].ProgressBillingItems.Count; i++)
                Assert.AreEqual(progressBilling.ProgressBillingItemCollection[0].ProgressBillingItems[i].CompletionPercentage
                                ,retrivedprogressBilling.ProgressBillingItemCollection[0].ProgressBillingItems[i].CompletionPercentage);
            
        }

        /// <summary>
        ///A test for GetById
        ///</summary>
        [TestMethod()]
        public void TestGetById()
        {
            Inventory.Business.API.ProgressBilling target = new Inventory.Business.API.ProgressBilling();
            Inventory.Business.DomainObjects.ProgressBilling actual = target.GetById(5);
            Assert.IsNotNull(actual);
            Assert.AreNotEqual(0, actual.ProgressBillingItemCollection.ToProgressBillingItemList().Count);
        }
    }
}
