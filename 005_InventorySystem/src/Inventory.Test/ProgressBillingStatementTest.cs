/*
 * Moves a progress billing statement through its approval workflow and checks the rules that guard
 * each step. NewStatement builds a statement on a fresh, non-final progress billing and saves it
 * in Draft. The tests then call Commit once and ProcessFlow for each later step, rereading the
 * statement by ID to see what was stored. Workflow history rows of type 4 for the statement's ID
 * record every state it passed through, in ID order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business;
using ProgressBilling = Inventory.Business.DomainObjects.ProgressBilling;
using Statement = Inventory.Business.DomainObjects.ProgressBillingStatment;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;

namespace Inventory.Test
{
    /// <summary>
    /// Progress billing statements: Draft → project manager → CC department → construction → financial control → Approved
    /// </summary>
    [TestClass]
    public class ProgressBillingStatementTest
    {
        /// <summary>
        /// The statement is first filled from billing.ID, so the billing must already be saved. The
        /// totals are set by hand to agree: a work value of 12000 less 120 in deductions gives the
        /// 11880 net.
        /// </summary>
        private static Statement NewStatement()
        {
            ProgressBilling billing = ProgressBillingWorkflowTest.NewProgressBilling(false);
            Statement statement = new ProgressBillingStatment().GetProgressBillingForThatStatment(new Statement(), billing.ID);
            statement.TransactionDate = DateTime.Today;
            statement.TransactionNumber = "TR-" + billing.ID;
            statement.Taxes = 120;
            statement.TaxesPercentage = 1;
            statement.TotalWorkValue = 12000;
            statement.TotalNet = 11880;
            statement.TotalDeductions = 120;
            statement.DownPaymentAmount = 1000;
            statement.DownPaymentsPercenetage = 10;
            statement.PreviousTotalValueDone = 8000;
            // Save assigns statement.ID and, as SaveCommitProcessFlowTest checks, points the
            // progress billing back at the statement through StatementId.
            new ProgressBillingStatment().Save(statement);
            return statement;
        }

        [TestMethod]
        public void SaveCommitProcessFlowTest()
        {
            Statement statement = NewStatement();
            Statement saved = new ProgressBillingStatment().GetById(statement.ID);
            Assert.AreEqual(WorkFlowState.ProgressBillingStatement_Draft, saved.State);
            Assert.AreEqual(statement.ProgressBilling.ID, saved.ProgressBillingID);
            Assert.AreEqual(11880m, saved.TotalNet);
            // NewStatement never sets WorkInssurance, so the 5 asserted here is filled in by the
            // business layer.
            Assert.AreEqual(5m, saved.WorkInssurance);
            Assert.AreEqual(statement.ID, new Business.API.ProgressBilling().GetById(saved.ProgressBillingID).StatementId);

            ProgressBillingStatment manager = new ProgressBillingStatment();
            // Commit takes the Draft to the first review step. The four ProcessFlow calls with
            // rejection false then step through the remaining reviews up to Approved, so the loop
            // count must match the number of steps after the commit.
            manager.Commit(saved);
            for (int step = 0; step < 4; step++)
                manager.ProcessFlow(saved, false, null);

            Statement approved = new ProgressBillingStatment().GetById(statement.ID);
            Assert.AreEqual(WorkFlowState.ProgressBillingStatement_Approved, approved.State);
            Assert.AreEqual("TR-" + saved.ProgressBillingID, approved.TransactionNumber);
            CollectionAssert.AreEqual(new decimal?[] { 120, 1000, 10, 8000 },
                new[] { approved.TotalDeductions, approved.DownPaymentAmount, approved.DownPaymentsPercenetage, approved.PreviousTotalValueDone });
            // History is read through a new context so that it reflects stored rows. Ordering by
            // ID gives the order in which the transitions were written.
            List<DAL.WorkFlowHistory> history = new DAL.InventoryEntities().WorkFlowHistory.Include("WorkFlowState")
                .Where(h => h.EntityID == statement.ID && h.WorkFlowHistoryType.ID == 4).OrderBy(h => h.ID).ToList();
            // There are five entries, one from Commit and one from each of the four ProcessFlow
            // calls. The first one is named Submitted.
            CollectionAssert.AreEqual(new[] { 15, 16, 17, 18, 19 }, history.Select(h => h.WorkFlowState.ID).ToArray());
            Assert.AreEqual("Submitted", history[0].ActionName);
        }

        [TestMethod]
        public void StateRulesTest()
        {
            Statement statement = new ProgressBillingStatment().GetById(NewStatement().ID);
            ProgressBillingStatment manager = new ProgressBillingStatment();
            try
            {
                // ProcessFlow on a statement still in Draft throws InvalidStateException; a draft
                // has to be committed first.
                manager.ProcessFlow(statement);
                Assert.Fail("InvalidStateException expected");
            }
            catch (InvalidStateException)
            {
            }

            manager.Commit(statement);
            try
            {
                // A second Commit is refused because the statement has already left Draft.
                manager.Commit(statement);
                Assert.Fail("ElnolorException expected");
            }
            catch (ElnolorException)
            {
            }

            // Passing true with a reason rejects the step and sends the statement back to Draft,
            // where it could be committed again.
            manager.ProcessFlow(statement, true, "taxes to be checked");
            Assert.AreEqual(WorkFlowState.ProgressBillingStatement_Draft, new ProgressBillingStatment().GetById(statement.ID).State);

            // Under a user whose roles give no access to statements, even reading one by ID
            // throws.
            TestRows.RunAs("storekeeper", () =>
            {
                try
                {
                    new ProgressBillingStatment().GetById(statement.ID);
                    Assert.Fail("AccessIsDeniedException expected");
                }
                catch (AccessIsDeniedException)
                {
                }
            });
            try
            {
                // int.MaxValue is used as an ID that no row holds. For a missing ID this GetById
                // throws rather than returning null.
                manager.GetById(int.MaxValue);
                Assert.Fail("EntityNotFoundException expected");
            }
            catch (EntityNotFoundException)
            {
            }
        }
    }
}
