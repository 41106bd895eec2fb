/*
 * Takes contracts through their workflow with the contract manager: save, submit, approve, and
 * approval backward. It checks the generated code, the state after each step and the workflow
 * history rows read straight from the database. NewContract and NewApprovedContract also build
 * contracts for tests in other files. GetById is checked for a user without access and for IDs
 * that have no row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.DomainObjects;
using ContractManager = Inventory.Business.API.Contract;
using Contract = Inventory.Business.DomainObjects.Contract;
using ContractItem = Inventory.Business.DomainObjects.ContractItem;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;

namespace Inventory.Test
{
    /// <summary>
    /// Contracts: the generated code and the workflow Draft → ContractingApproval → Approved
    /// </summary>
    [TestClass]
    public class ContractTest
    {
        /// <summary>
        /// A new contract of project 1 with subcontractor 1, for concrete works of the working items 1 and 2
        /// </summary>
        internal static Contract NewContract()
        {
            return new Contract
            {
                ProjectID = 1,
                SubContractorID = 1,
                PaymentMethods = PaymentMethod.Cheque,
                StartDate = DateTime.Today,
                EndDate = DateTime.Today.AddMonths(6),
                Comment = "Monthly billing against measured quantities",
                WorkInsurance = 5,
                ProgressBillingNumberPerMonth = 2,
                ContractItems = new List<ContractItem>
                {
                    new ContractItem { ContractWorkingItem = "Foundations", Contract_AgreementWorkingItemCustomizationID = 1, CostCenterID = 1, UnitofMeasureID = 3, Quantity = 100, UnitPrice = 250, StartDate = DateTime.Today, EndDate = DateTime.Today.AddMonths(3) },
                    new ContractItem { ContractWorkingItem = "Columns", Contract_AgreementWorkingItemCustomizationID = 2, CostCenterID = 1, UnitofMeasureID = 3, Quantity = 40, UnitPrice = 400, StartDate = DateTime.Today, EndDate = DateTime.Today.AddMonths(6) }
                },
                ContractPaymentTerms = new List<ContractPaymentTerm> { new ContractPaymentTerm { Description = "On measured work", Percentage = 90 } }
            };
        }

        /// <summary>
        /// A new contract saved, submitted and approved
        /// </summary>
        internal static Contract NewApprovedContract()
        {
            ContractManager manager = new ContractManager();
            Contract contract = NewContract();
            manager.Save(contract);
            manager.Submit(contract);
            manager.Approve(contract, false, null);
            return contract;
        }

        /// <summary>
        /// Returns the history rows of type 2 for one entity in insertion order, loading each row's
        /// state so its ID can be read.
        /// </summary>
        private static List<DAL.WorkFlowHistory> History(int contractId)
        {
            return new DAL.InventoryEntities().WorkFlowHistory.Include("WorkFlowState")
                .Where(h => h.EntityID == contractId && h.WorkFlowHistoryType.ID == 2).OrderBy(h => h.ID).ToList();
        }

        [TestMethod]
        public void SaveSubmitApproveTest()
        {
            string lastCode = new DAL.InventoryEntities().Contract.OrderByDescending(c => c.ID).First().ContractCode;
            string year = DateTime.Now.ToString("yy");
            // If the newest code carries this year, the expected serial is its last four digits
            // plus one: a code ending "-C0041" gives 42. Otherwise numbering restarts at 1.
            int serial = lastCode.Contains("/" + year + "-C") ? int.Parse(lastCode.Substring(lastCode.Length - 4)) + 1 : 1;
            ContractManager manager = new ContractManager();
            Contract contract = NewContract();

            manager.Save(contract);
            // Serial 42 gives "P01/", then the year, then "-C0042".
            Assert.AreEqual("P01/" + year + "-C" + serial.ToString("0000"), contract.ContractCode);
            Assert.AreEqual(WorkFlowState.Contract_Draft, new ContractManager().GetById(contract.ID).State);

            manager.Submit(contract);
            Assert.AreEqual(WorkFlowState.Contract_ContractingApproval, new ContractManager().GetById(contract.ID).State);

            // false means a forward approval; the comment is stored on the history row.
            manager.Approve(contract, false, "prices checked");
            Contract approved = new ContractManager().GetById(contract.ID);
            Assert.AreEqual(WorkFlowState.Contract_Approved, approved.State);
            Assert.AreEqual(contract.ContractCode, approved.ContractCode);
            Assert.AreEqual(2, approved.ContractItems.Count);
            Assert.AreEqual(1, approved.ContractPaymentTerms.Count);
            Assert.IsTrue(approved.CanDoProgressBilling);

            List<DAL.WorkFlowHistory> history = History(contract.ID);
            CollectionAssert.AreEqual(new[] { "Submitted", "Approved" }, history.Select(h => h.ActionName).ToArray());
            // Submitting records state 5 and approving records state 6, in that order.
            CollectionAssert.AreEqual(new[] { 5, 6 }, history.Select(h => h.WorkFlowState.ID).ToArray());
            Assert.AreEqual("prices checked", history[1].Comment);
        }

        [TestMethod]
        public void ApproveBackwardTest()
        {
            ContractManager manager = new ContractManager();
            Contract contract = NewContract();
            manager.Save(contract);
            manager.Submit(contract);

            // true sends the contract one state back, from ContractingApproval to Draft. The
            // history records this as "Rejected", with the Draft state.
            manager.Approve(contract, true, "payment terms missing");
            Assert.AreEqual(WorkFlowState.Contract_Draft, new ContractManager().GetById(contract.ID).State);
            DAL.WorkFlowHistory rejection = History(contract.ID).Last();
            Assert.AreEqual("Rejected", rejection.ActionName);
            Assert.AreEqual((int)WorkFlowState.Contract_Draft, rejection.WorkFlowState.ID);

            // a draft has no previous state
            try
            {
                // Going back from Draft has no earlier state to reach, so the manager throws
                // EntityNotFoundException.
                manager.Approve(contract, true, null);
                Assert.Fail("EntityNotFoundException expected");
            }
            catch (EntityNotFoundException)
            {
            }
        }

        [TestMethod]
        public void GetByIdTest()
        {
            // a user whose roles name no contract state sees no contract
            TestRows.RunAs("storekeeper", () =>
            {
                try
                {
                    new ContractManager().GetById(1);
                    Assert.Fail("AccessIsDeniedException expected");
                }
                catch (AccessIsDeniedException)
                {
                }
            });

            // 0 and int.MaxValue are IDs with no row, and each must raise EntityNotFoundException.
            foreach (int id in new[] { 0, int.MaxValue })
                try
                {
                    new ContractManager().GetById(id);
                    Assert.Fail("EntityNotFoundException expected");
                }
                catch (EntityNotFoundException)
                {
                }
        }
    }
}
