/*
 * Builds a progress billing on a freshly approved contract and checks how Commit and ProcessFlow
 * move the billing, and with it the contract, between states. NewProgressBilling takes the initial
 * billing the manager proposes, marks half of each contract quantity as done and due, saves it and
 * rereads it. ProgressBillingStatementTest uses the same helper. States are checked through new
 * manager instances. History is read by entity ID and history type: type 3 with billing IDs and
 * type 2 with contract IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using ContractManager = Inventory.Business.API.Contract;
using ProgressBillingManager = Inventory.Business.API.ProgressBilling;
using Contract = Inventory.Business.DomainObjects.Contract;
using ProgressBilling = Inventory.Business.DomainObjects.ProgressBilling;
using ProgressBillingItem = Inventory.Business.DomainObjects.ProgressBillingItem;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;

namespace Inventory.Test
{
    /// <summary>
    /// The progress billing's workflow Draft → TechnicalOffice → Accountant → Approved, and the contract's with it
    /// </summary>
    [TestClass]
    public class ProgressBillingWorkflowTest
    {
        /// <summary>
        /// The first progress billing of a new approved contract, saved, as its page shows it then
        /// </summary>
        internal static ProgressBilling NewProgressBilling(bool isFinal)
        {
            // A new approved contract is needed each time because the manager refuses an initial
            // billing for a contract that already has one under way, as StateRulesTest shows.
            Contract contract = ContractTest.NewApprovedContract();
            ProgressBilling billing = new ProgressBillingManager().InitialProgressBilling(contract.ID);
            billing.IsFinal = isFinal;
            // Items are grouped in collections, so SelectMany flattens them first. Each item gets
            // half its contract quantity. For example, a contract quantity of 100 at unit price 8
            // gives 50 done, 50 due and an amount of 400.
            foreach (ProgressBillingItem item in billing.ProgressBillingItemCollection.SelectMany(c => c.ProgressBillingItems))
            {
                item.TotalQuantityDone = item.ContractQuantity / 2;
                item.QuantityDue = item.TotalQuantityDone;
                item.TotalAmount = item.QuantityDue * item.UnitPrice;
            }
            new ProgressBillingManager().Save(billing);
            // The billing is reread by ID so that callers get the number, state and IDs as they
            // were stored.
            return new ProgressBillingManager().GetById(billing.ID);
        }

        /// <summary>
        /// A new context is opened on each call, so every read sees all rows written so far.
        /// Ordering by ID gives the order of the transitions.
        /// </summary>
        private static List<DAL.WorkFlowHistory> History(int entityId, int typeId)
        {
            return new DAL.InventoryEntities().WorkFlowHistory.Include("WorkFlowState")
                .Where(h => h.EntityID == entityId && h.WorkFlowHistoryType.ID == typeId).OrderBy(h => h.ID).ToList();
        }

        [TestMethod]
        public void CommitAndProcessFlowTest()
        {
            ProgressBilling billing = NewProgressBilling(true);
            // The first billing of a new contract is numbered 0001, and saving it has already
            // moved the approved contract to InProgress.
            Assert.AreEqual("0001", billing.Number);
            Assert.AreEqual(WorkFlowState.Contract_InProgress, new ContractManager().GetById(billing.ContractID).State);

            ProgressBillingManager manager = new ProgressBillingManager();
            manager.Commit(billing);
            // Commit plus the two forward ProcessFlow calls reach Approved. This writes three
            // history rows, and the last two are both named Approved.
            manager.ProcessFlow(billing);
            manager.ProcessFlow(billing, false, "checked against the site measurements");

            Assert.AreEqual(WorkFlowState.ProgressBilling_Approved, new ProgressBillingManager().GetById(billing.ID).State);
            List<DAL.WorkFlowHistory> history = History(billing.ID, 3);
            CollectionAssert.AreEqual(new[] { "Submitted", "Approved", "Approved" }, history.Select(h => h.ActionName).ToArray());
            CollectionAssert.AreEqual(new[] { 8, 9, 11 }, history.Select(h => h.WorkFlowState.ID).ToArray());

            // the final progress billing, approved, completes the contract
            Assert.AreEqual(WorkFlowState.Contract_Completed, new ContractManager().GetById(billing.ContractID).State);
            // The contract's history is compared in full, so any extra or missing transition in
            // its own approval or in the completion caused by this final billing fails the test.
            CollectionAssert.AreEqual(new[] { 5, 6, 12, 13 }, History(billing.ContractID, 2).Select(h => h.WorkFlowState.ID).ToArray());
        }

        [TestMethod]
        public void ProcessFlowBackwardTest()
        {
            ProgressBilling billing = NewProgressBilling(false);
            ProgressBillingManager manager = new ProgressBillingManager();
            manager.Commit(billing);

            // Rejecting right after Commit sends the billing back to Draft. The Rejected history
            // row carries Draft, the state the billing returned to, not the state it left.
            manager.ProcessFlow(billing, true, "quantities above the measured ones");
            Assert.AreEqual(WorkFlowState.ProgressBilling_Draft, new ProgressBillingManager().GetById(billing.ID).State);
            DAL.WorkFlowHistory rejection = History(billing.ID, 3).Last();
            Assert.AreEqual("Rejected", rejection.ActionName);
            Assert.AreEqual((int)WorkFlowState.ProgressBilling_Draft, rejection.WorkFlowState.ID);

            // approved again, a progress billing that is not the final one leaves the contract in progress
            manager.Commit(billing);
            // After a fresh Commit, two forward steps reach Approved again, just as in
            // CommitAndProcessFlowTest.
            manager.ProcessFlow(billing);
            manager.ProcessFlow(billing);
            Assert.AreEqual(WorkFlowState.ProgressBilling_Approved, new ProgressBillingManager().GetById(billing.ID).State);
            // IsFinal was false for this billing, so approving it leaves the contract InProgress
            // instead of completing it.
            Assert.AreEqual(WorkFlowState.Contract_InProgress, new ContractManager().GetById(billing.ContractID).State);
        }

        [TestMethod]
        public void StateRulesTest()
        {
            ProgressBilling billing = NewProgressBilling(false);
            ProgressBillingManager manager = new ProgressBillingManager();

            // a contract with a progress billing under way takes no other
            try
            {
                // The billing from NewProgressBilling is saved but not approved, so it still
                // counts as under way for its contract.
                manager.InitialProgressBilling(billing.ContractID);
                Assert.Fail("ElnolorException expected");
            }
            catch (ElnolorException)
            {
            }

            // a draft is committed, not processed, and only a draft is committed
            try
            {
                manager.ProcessFlow(billing);
                Assert.Fail("InvalidStateException expected");
            }
            catch (InvalidStateException)
            {
            }
            manager.Commit(billing);
            try
            {
                manager.Commit(billing);
                Assert.Fail("ElnolorException expected");
            }
            catch (ElnolorException)
            {
            }

            // a user whose roles name no progress billing state sees none
            TestRows.RunAs("storekeeper", () =>
            {
                try
                {
                    // The refusal happens on reading by ID, not only on changing the billing.
                    new ProgressBillingManager().GetById(billing.ID);
                    Assert.Fail("AccessIsDeniedException expected");
                }
                catch (AccessIsDeniedException)
                {
                }
            });
        }
    }
}
