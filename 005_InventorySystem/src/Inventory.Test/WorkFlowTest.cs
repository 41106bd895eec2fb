/*
 * Tests ProcessWorkFlow's static state rules and its role-based visibility checks against the
 * contract and subcontractor workflows. Viewing rights come from database rows. NewUserInStates
 * creates a user and a role of the same application and links that role to given workflow states.
 * The checks then run as that user through TestRows.RunAs. Outside RunAs, calls act as the user
 * that WebHost signs in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.DAL;
using Contract = Inventory.Business.DomainObjects.Contract;
using WorkFlowState = Inventory.Business.DomainObjects.WorkFlowState;
using WorkFlowStateType = Inventory.Business.DomainObjects.WorkFlowStateType;

namespace Inventory.Test
{
    /// <summary>
    /// The workflow engine's state rules and the roles that may see a state
    /// </summary>
    [TestClass]
    public class WorkFlowTest
    {
        [TestMethod]
        public void StatesTest()
        {
            // Next and previous states follow the contract workflow's sequence; Draft is its first
            // state and Completed its last.
            Assert.AreEqual(WorkFlowState.Contract_InProgress, ProcessWorkFlow.GetNextState(WorkFlowState.Contract_Approved));
            Assert.AreEqual(WorkFlowState.Contract_Draft, ProcessWorkFlow.GetPreviousState(WorkFlowState.Contract_ContractingApproval));
            Assert.IsTrue(ProcessWorkFlow.IsFirstState(WorkFlowState.Contract_Draft));
            Assert.IsFalse(ProcessWorkFlow.IsFirstState(WorkFlowState.Contract_ContractingApproval));
            Assert.IsTrue(ProcessWorkFlow.IsLastState(WorkFlowState.Contract_Completed));
            Assert.IsFalse(ProcessWorkFlow.IsLastState(WorkFlowState.Contract_InProgress));

            // states awaiting an approval read "Pending at ..."
            Assert.AreEqual("Pending at Contracting Approval", ProcessWorkFlow.ToStringName(WorkFlowState.Contract_ContractingApproval));
            Assert.AreEqual("Approved", ProcessWorkFlow.ToStringName(WorkFlowState.Contract_Approved));

            // The list starts with an entry keyed 0, followed by the contract state ids in any
            // order.
            List<KeyValuePair<int, string>> states = ProcessWorkFlow.GetStates(WorkFlowStateType.Contract);
            Assert.AreEqual(0, states[0].Key);
            CollectionAssert.AreEquivalent(new[] { 4, 5, 6, 12, 13 }, states.Skip(1).Select(s => s.Key).ToArray());
            // List labels use the same "Pending at ..." text as ToStringName.
            Assert.AreEqual("Pending at Contracting Approval", states.First(s => s.Key == 5).Value);
        }

        [TestMethod]
        public void IsUserAuthorizedToViewTest()
        {
            // Runs as the user WebHost signs in, who is expected to see the subcontractor
            // workflow.
            Assert.IsTrue(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.SubContractor));
            // The new user's role is linked to Contract_ContractingApproval only.
            string reviewer = NewUserInStates(WorkFlowState.Contract_ContractingApproval);
            TestRows.RunAs(reviewer, () =>
            {
                Assert.IsTrue(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.Contract));
                Assert.IsFalse(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.SubContractor));
                // With a state name, the check covers that single state: the linked one passes,
                // Draft fails.
                Assert.IsTrue(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.Contract, "ContractingApproval"));
                Assert.IsFalse(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.Contract, "Draft"));
            });
            // The storekeeper is expected to see no contract state.
            TestRows.RunAs("storekeeper", () => Assert.IsFalse(ProcessWorkFlow.IsUserAuthorizedToView(WorkFlowStateType.Contract)));
        }

        [TestMethod]
        public void GetLastActionTest()
        {
            Contract contract = ContractTest.NewContract();
            new Business.API.Contract().Save(contract);
            // A contract that has only been saved has no last action yet, so the result is the
            // empty string.
            Assert.AreEqual("", ProcessWorkFlow.GetLastAction(contract));

            new Business.API.Contract().Submit(contract);
            // The action text names the signed-in user and his role, joined by a backslash.
            Assert.AreEqual("Submitted by testuser\\Administrators", new Business.API.Contract().GetById(contract.ID).LastAction);
        }

        /// <summary>
        /// A new user in a new role that the given workflow states name (WorkFlowStateRole)
        /// </summary>
        internal static string NewUserInStates(params WorkFlowState[] states)
        {
            InventoryEntities context = new InventoryEntities();
            aspnet_Roles role = NewRole(context);
            foreach (WorkFlowState state in states)
            {
                // The enum is taken into a local int so the query compares the ID with a plain
                // integer.
                int stateId = (int)state;
                context.AddToWorkFlowStateRole(new WorkFlowStateRole { aspnet_Roles = role, WorkFlowState = context.WorkFlowState.First(s => s.ID == stateId) });
            }
            context.SaveChanges();
            // The role holds only the user NewRole added, so First returns that user's name.
            return role.aspnet_Users.First().UserName;
        }

        /// <summary>
        /// A new role of the application with a new user in it, added to the context
        /// </summary>
        internal static aspnet_Roles NewRole(InventoryEntities context)
        {
            aspnet_Users user = TestRows.NewUser(context);
            // The role joins the user's application, and its lowered name is the name in lower
            // case.
            aspnet_Roles role = new aspnet_Roles { RoleId = Guid.NewGuid(), RoleName = "Role of " + user.UserName, LoweredRoleName = ("Role of " + user.UserName).ToLower(), aspnet_Applications = user.aspnet_Applications };
            role.aspnet_Users.Add(user);
            return role;
        }
    }
}
