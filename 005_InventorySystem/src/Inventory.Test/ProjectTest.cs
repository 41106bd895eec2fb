/*
 * Checks saving projects with their user lists, and the queries that decide which projects a user
 * or a warehouse transaction may use. Rows are built through TestRows in an InventoryEntities
 * context and saved before the business layer is queried. Queries made as another user are wrapped
 * in TestRows.RunAs. Most checks use IsSubsetOf, Contains or DoesNotContain, so projects already
 * in the database do not change the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using ProjectUsers = Inventory.Business.DomainObjects.ProjectUsers;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Test
{
    /// <summary>
    /// Projects, their users, and the projects that each user sees
    /// </summary>
    [TestClass()]
    public class ProjectTest
    {
        /// <summary>
        /// A project saved with its users; saved again with other users, the old ones are replaced
        /// </summary>
        [TestMethod()]
        public void SaveWithUsersTest()
        {
            // The code is taken below as the last eight characters of this name, so the name must
            // be at least eight characters long or Substring throws.
            string name = TestRows.NewName("Test project");
            Inventory.Business.DomainObjects.Project project = new Inventory.Business.DomainObjects.Project
            {
                Code = name.Substring(name.Length - 8),
                Name = name,
                Area = "New Capital",
                Fax = "556-PrjOwn",
                DestinationID = 1,
                ProjectUsers = new List<ProjectUsers> { new ProjectUsers { UserName = "testuser" }, new ProjectUsers { UserName = "storekeeper" } }
            };
            // Save fills project.ID and links the users given by their user names.
            new Inventory.Business.API.Project().Save(project);

            Inventory.Business.DomainObjects.Project saved = new Inventory.Business.API.Project().GetById(project.ID);
            Assert.AreEqual(name, saved.Name);
            Assert.AreEqual("New Capital", saved.Area);
            Assert.AreEqual("556-PrjOwn", saved.Fax);
            Assert.AreEqual(1, saved.DestinationID);
            CollectionAssert.AreEquivalent(new[] { "testuser", "storekeeper" }, saved.ProjectUsers.Select(u => u.UserName).ToArray());

            // Replacing the list and saving again must remove the link to testuser, not just add
            // storekeeper.
            saved.ProjectUsers = new List<ProjectUsers> { new ProjectUsers { UserName = "storekeeper" } };
            new Inventory.Business.API.Project().Save(saved);

            using (InventoryEntities context = new InventoryEntities())
            {
                // This reads the link rows directly through a new context, so a leftover link
                // would show up here even if the manager's view hid it.
                CollectionAssert.AreEqual(new[] { "storekeeper" },
                    context.ProjectUsers.Where(pu => pu.Project.ID == project.ID).Select(pu => pu.aspnet_Users.UserName).ToArray());
                // The second Save updated the same row: there is still one project with this name,
                // and it keeps its fax.
                Assert.AreEqual(1, context.Project.Count(p => p.Name == name));
                Assert.AreEqual("556-PrjOwn", context.Project.First(p => p.Name == name).Fax);
            }
            // For a missing ID this GetById returns null instead of throwing.
            Assert.IsNull(new Inventory.Business.API.Project().GetById(int.MaxValue));
        }

        /// <summary>
        /// An Administrator sees every project; another user those he works on, those of his destinations, those of the users
        /// who delegated their work to him and, when asked, those of the warehouses he keeps
        /// </summary>
        [TestMethod()]
        public void GetProjectsForUserTest()
        {
            aspnet_Users user;
            DAL.Destination destination, usersDestination;
            // There is one project per route. none has no tie to the user. own lists him as a
            // user. ofDestination belongs to his destination. ofWarehouse has a warehouse he
            // keeps. delegated lists the user who delegated to him.
            DAL.Project none, own, ofDestination, ofWarehouse, delegated;
            using (InventoryEntities context = new InventoryEntities())
            {
                user = TestRows.NewUser(context);
                aspnet_Users absent = TestRows.NewUser(context);
                // absent delegates to user, so projects that list absent must be visible to user.
                TestRows.Delegation(context, absent, user);
                destination = TestRows.Destination(context);
                usersDestination = TestRows.Destination(context, user);
                none = TestRows.Project(context, destination);
                own = TestRows.Project(context, destination, user);
                ofDestination = TestRows.Project(context, usersDestination);
                ofWarehouse = TestRows.Project(context, destination);
                TestRows.Warehouse(context, WarehouseStatus.Active, ofWarehouse, user);
                delegated = TestRows.Project(context, destination, absent);
                context.SaveChanges();
            }

            // This runs as the default test user, who is expected to see all five new projects.
            List<int> all = Inventory.Business.API.Project.GetProjects().Select(p => p.ID).ToList();
            CollectionAssert.IsSubsetOf(new[] { none.ID, own.ID, ofDestination.ID, ofWarehouse.ID, delegated.ID }, all);

            TestRows.RunAs(user.UserName, () =>
            {
                List<DAL.Project> projects = Inventory.Business.API.Project.GetProjects();
                CollectionAssert.IsSubsetOf(new[] { own.ID, ofDestination.ID, ofWarehouse.ID, delegated.ID }, projects.Select(p => p.ID).ToArray());
                CollectionAssert.DoesNotContain(projects.Select(p => p.ID).ToArray(), none.ID);
                // The list must already be sorted by name in ordinal order, which compares
                // character codes rather than culture rules.
                CollectionAssert.AreEqual(projects.Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray(), projects.Select(p => p.Name).ToArray());

                // With a destination ID, only the user's projects in that destination come back,
                // sorted by name. ofDestination lies in his other destination, and none is not
                // his.
                CollectionAssert.AreEqual(new[] { own, ofWarehouse, delegated }.OrderBy(p => p.Name).Select(p => p.ID).ToArray(),
                    Inventory.Business.API.Project.GetProjects(destination.ID).Select(p => p.ID).ToArray());

                // With a null type and false, the warehouses he keeps are not counted, so
                // ofWarehouse drops out and only own and delegated remain.
                CollectionAssert.AreEquivalent(new[] { own.ID, delegated.ID },
                    Inventory.Business.API.Project.GetAllByWarehouseTransactionType(null, false).Where(p => p.Destination.ID == destination.ID).Select(p => p.ID).ToArray());
            });
        }

        /// <summary>
        /// The projects where a transaction can be made: those with an active warehouse that takes the transaction, or with the
        /// warehouse that is chosen; a type that does not exist is refused
        /// </summary>
        [TestMethod()]
        public void GetByWarehouseTransactionTypeTest()
        {
            // There is one project per case: one with an active warehouse that takes the
            // transaction, one with a suspended warehouse, one whose active warehouse has no
            // transaction types, and one with no warehouse.
            DAL.Project active, suspended, otherType, empty;
            DAL.Warehouse activeWarehouse, suspendedWarehouse;
            using (InventoryEntities context = new InventoryEntities())
            {
                DAL.Destination destination = TestRows.Destination(context);
                active = TestRows.Project(context, destination);
                activeWarehouse = TestRows.Warehouse(context, WarehouseStatus.Active, active);
                suspended = TestRows.Project(context, destination);
                suspendedWarehouse = TestRows.Warehouse(context, WarehouseStatus.Suspended, suspended);
                otherType = TestRows.Project(context, destination);
                // Clearing TransactionType before SaveChanges stores that warehouse with no
                // transaction types at all.
                TestRows.Warehouse(context, WarehouseStatus.Active, otherType).TransactionType.Clear();
                empty = TestRows.Project(context, destination);
                context.SaveChanges();
            }

            int[] projects = Inventory.Business.API.Project.GetByWarehouseTransactionType(WarehouseTransactionType.TransferOut).Select(p => p.ID).ToArray();
            CollectionAssert.Contains(projects, active.ID);
            CollectionAssert.DoesNotContain(projects, suspended.ID);
            CollectionAssert.DoesNotContain(projects, otherType.ID);
            CollectionAssert.DoesNotContain(projects, empty.ID);
            // Passing the active warehouse's ID narrows the result to the project of that
            // warehouse.
            CollectionAssert.AreEqual(new[] { active.ID },
                Inventory.Business.API.Project.GetByWarehouseTransactionType(WarehouseTransactionType.TransferOut, activeWarehouse.ID).Select(p => p.ID).ToArray());
            // The suspended warehouse is returned when it is the chosen one, whatever its status.
            CollectionAssert.AreEqual(new[] { suspended.ID },
                Inventory.Business.API.Project.GetAllByWarehouseTransactionType(WarehouseTransactionType.TransferOut, suspendedWarehouse.ID, true).Select(p => p.ID).ToArray());

            try
            {
                // C# allows casting 99 to the enum even though no member has that value, so the
                // ArgumentOutOfRangeException must come from the method's own check.
                Inventory.Business.API.Project.GetAllByWarehouseTransactionType((WarehouseTransactionType)99, true);
                Assert.Fail("a transaction type that does not exist was taken");
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }
    }
}
