/*
 * Exercises the SubContractors API against the database: saving, moving a subcontractor through
 * its workflow with Commit, refusing a duplicate name, and listing with filters and state-based
 * visibility. NewSubContractor builds an unsaved subcontractor, and each test appends a new Guid
 * to the name so the name check and name filters see only that test's rows. Results are read back
 * through fresh SubContractors instances or a new entity context, so the asserts see stored data
 * rather than the objects the test holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
using WorkFlowHistoryType = Inventory.Business.DomainObjects.WorkFlowHistoryType;

namespace Inventory.Test
{
    /// <summary>
    /// The subcontractors' register and its workflow Draft → DestinationFinancial → Completed
    /// </summary>
    [TestClass]
    public class SubContractorTest
    {
        /// <summary>
        /// Unsaved; it marks Apply and carries one categorization for working item subcategory 1.
        /// </summary>
        internal static SubContractor NewSubContractor(string name)
        {
            return new SubContractor
            {
                Name = name,
                Apply = true,
                ContactPersonName = "Samir Fawzy",
                Address = "Helwan",
                Telephone = "0225551234",
                CityID = 1,
                TaxStatus = TaxStatus.Taxable,
                SubContractorCategorization = new List<SubContractorCategorization> { new SubContractorCategorization { WorkingItemSubCategoryID = 1 } }
            };
        }

        [TestMethod]
        public void SaveAndProcessFlowTest()
        {
            SubContractors manager = new SubContractors();
            SubContractor subContractor = NewSubContractor("Nile Steel Fixers " + Guid.NewGuid());
            manager.Save(subContractor);
            // A newly saved subcontractor is stored in the Draft state.
            Assert.AreEqual(WorkFlowState.SubContractor_Draft, new SubContractors().GetById(subContractor.ID).State);

            // Each Commit advances one state and writes a history row with its comment: Draft to
            // DestinationFinancial as "Submitted", then to Completed as "Approved".
            manager.Commit(subContractor, "papers complete");
            manager.Commit(subContractor, "account opened");

            SubContractor completed = new SubContractors().GetById(subContractor.ID);
            Assert.AreEqual(WorkFlowState.SubContractor_Completed, completed.State);
            Assert.AreEqual(1, completed.SubContractorCategorization.Count);

            // History rows of this subcontractor with history type ID 1, in the order they were
            // written.
            var history = new DAL.InventoryEntities().WorkFlowHistory.Include("WorkFlowState").Include("aspnet_Users")
                .Where(h => h.EntityID == subContractor.ID && h.WorkFlowHistoryType.ID == 1).OrderBy(h => h.ID).ToList();
            Assert.AreEqual(2, history.Count);
            Assert.AreEqual((int)WorkFlowState.SubContractor_DestinationFinancial, history[0].WorkFlowState.ID);
            Assert.AreEqual("Submitted", history[0].ActionName);
            Assert.AreEqual("papers complete", history[0].Comment);
            Assert.AreEqual((int)WorkFlowState.SubContractor_Completed, history[1].WorkFlowState.ID);
            Assert.AreEqual("Approved", history[1].ActionName);
            Assert.AreEqual(WebHost.UserName, history[1].aspnet_Users.UserName);
            // GetHistory by the SubContractor history type returns the same two rows.
            Assert.AreEqual(2, ProcessWorkFlow.GetHistory(subContractor.ID, WorkFlowHistoryType.SubContractor).Count);

            // the last state has no next one
            try
            {
                manager.Commit(completed, null);
                Assert.Fail("EntityNotFoundException expected");
            }
            catch (EntityNotFoundException)
            {
            }
        }

        [TestMethod]
        public void SaveWithExistingNameTest()
        {
            string name = "Cairo Plasterers " + Guid.NewGuid();
            SubContractor first = NewSubContractor(name);
            new SubContractors().Save(first);

            // CheckName is expected to return true for the stored name together with the
            // subcontractor's own ID.
            Assert.IsTrue(new SubContractors().CheckName(name, first.ID));
            try
            {
                // A second subcontractor with the same name is refused with ExistNameException.
                new SubContractors().Save(NewSubContractor(name));
                Assert.Fail("ExistNameException expected");
            }
            catch (ExistNameException)
            {
            }
        }

        [TestMethod]
        public void GetListTest()
        {
            string name = "Delta Painters " + Guid.NewGuid();
            SubContractor a = NewSubContractor(name + " A");
            SubContractor b = NewSubContractor(name + " B");
            new SubContractors().Save(a);
            new SubContractors().Save(b);
            // Committing b moves it to DestinationFinancial, while a stays in Draft.
            new SubContractors().Commit(b, null);
            // All three supply flags false still return both; the name filter matches both names,
            // which share the prefix.
            SubContractorFilterationOptions options = new SubContractorFilterationOptions { Name = name, Apply = false, Supply = false, ApplyAndSupply = false };

            List<SubContractor> list = new SubContractors().GetList(options, "Name", true);
            // True sorts by name descending, so the " B" one comes first.
            CollectionAssert.AreEqual(new[] { b.ID, a.ID }, list.Select(s => s.ID).ToArray());
            Assert.AreEqual(2, new SubContractors().GetList(new SubContractorFilterationOptions { Name = name }, "Name", true).Count);

            options.StateID = (int)WorkFlowState.SubContractor_Draft;
            // Filtering on Draft leaves only a.
            CollectionAssert.AreEqual(new[] { a.ID }, new SubContractors().GetList(options, "Name", true).Select(s => s.ID).ToArray());

            // other users see the subcontractors in the states that their roles name
            options.StateID = null;
            // A new user whose roles name only DestinationFinancial sees just b, which is in that
            // state.
            string reviewer = WorkFlowTest.NewUserInStates(WorkFlowState.SubContractor_DestinationFinancial);
            TestRows.RunAs(reviewer, () =>
                CollectionAssert.AreEqual(new[] { b.ID }, new SubContractors().GetList(options, "Name", true).Select(s => s.ID).ToArray()));
            TestRows.RunAs("storekeeper", () =>
                Assert.AreEqual(0, new SubContractors().GetList(options, "Name", true).Count));
        }
    }
}
