/*
 * Checks which contracts the contract manager's GetList returns to different users. The test
 * inserts a role allowed to see one workflow state, a project with two users, and three contracts
 * in that project and another one. It lists them under the default identity, with a date filter,
 * and through TestRows.RunAs as each user. NewContract only adds rows to the caller's context, and
 * the test saves them all with one SaveChanges.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.DomainObjects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// The contracts that each user finds
    /// </summary>
    [TestClass()]
    public class ContractListTest
    {
        /// <summary>
        /// The code joins the project code, the two-digit year and the state ID padded to four
        /// digits. State 4 gives a code ending "-C0004", so the draft and the approved contract of
        /// one project get different codes.
        /// </summary>
        private static DAL.Contract NewContract(InventoryEntities context, DAL.Project project, int stateId)
        {
            DAL.Contract contract = new DAL.Contract
            {
                ContractCode = project.Code + "/" + DateTime.Now.ToString("yy") + "-C" + stateId.ToString("0000"),
                StartDate = DateTime.Today,
                EndDate = DateTime.Today.AddMonths(6),
                ProgressBillingNumberPerMonth = 1,
                Project = project,
                SubContractor = context.SubContractor.First(s => s.ID == 1),
                PaymentMethods = context.PaymentMethods.First(p => p.ID == 1),
                ContractStatus = context.ContractStatus.First(s => s.ID == 2),
                WorkFlowState = context.WorkFlowState.First(s => s.ID == stateId)
            };
            // The contract is only added here, and the caller's SaveChanges writes it.
            context.AddToContract(contract);
            return contract;
        }

        /// <summary>
        /// An Administrator finds every contract; another user the contracts of his projects whose state his roles may see
        /// </summary>
        [TestMethod()]
        public void GetListForUserTest()
        {
            // Declared outside the context, so the IDs that SaveChanges assigns can still be read
            // after the context is disposed.
            aspnet_Users approver, projectUser;
            DAL.Contract draft, approved, elsewhere;
            using (InventoryEntities context = new InventoryEntities())
            {
                aspnet_Roles role = WorkFlowTest.NewRole(context);
                // The new role may see contracts in state 6 only.
                context.AddToWorkFlowStateRole(new DAL.WorkFlowStateRole { aspnet_Roles = role, WorkFlowState = context.WorkFlowState.First(s => s.ID == 6) });
                approver = role.aspnet_Users.First();
                projectUser = TestRows.NewUser(context);
                DAL.Destination destination = TestRows.Destination(context);
                // Both users are placed on this project; the other project has neither of them.
                DAL.Project project = TestRows.Project(context, destination, approver, projectUser);
                draft = NewContract(context, project, 4);
                approved = NewContract(context, project, 6);
                DAL.Project other = TestRows.Project(context, destination);
                elsewhere = NewContract(context, other, 6);
                context.SaveChanges();
            }

            int count;
            // Under the default identity, the list must contain contracts 1 and 2 and all three
            // new ones, and the count returned must equal the number of rows returned.
            int[] all = new Inventory.Business.API.Contract().GetList(null, null, false, out count).Select(c => c.ID).ToArray();
            CollectionAssert.IsSubsetOf(new[] { 1, 2, draft.ID, approved.ID, elsewhere.ID }, all);
            Assert.AreEqual(all.Length, count);
            // The window runs from yesterday to seven months ahead, so it covers contracts placed
            // today.
            var placed = new ContractFilterationOptions { DatePlacedFrom = DateTime.Today.AddDays(-1), DatePlacedTo = DateTime.Today.AddMonths(7) };
            CollectionAssert.IsSubsetOf(new[] { draft.ID, approved.ID, elsewhere.ID },
                new Inventory.Business.API.Contract().GetList(placed, null, false, out count).Select(c => c.ID).ToArray());

            // The approver sees only the approved contract: the draft is in state 4, which his
            // role does not name, and elsewhere belongs to a project he is not on.
            TestRows.RunAs(approver.UserName, () =>
                CollectionAssert.AreEqual(new[] { approved.ID },
                    new Inventory.Business.API.Contract().GetList(null, null, false, out count).Select(c => c.ID).ToArray()));
            // The project user is on the project but holds no role that names a contract state, so
            // he sees nothing.
            TestRows.RunAs(projectUser.UserName, () =>
                Assert.AreEqual(0, new Inventory.Business.API.Contract().GetList(null, null, false, out count).Count));
        }
    }
}
