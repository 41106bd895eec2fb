/*
 * Tests indirect cost types and indirect costs through the business API. A type's Type and SunCode
 * must each be unique, and GetList filters and sorts them. An indirect cost belongs to a user and
 * a date and carries lines that each give a type and a value; one user may save only one cost for
 * a date, while another user may use the same date. NewType and NewCost build fresh rows with Guid
 * text and a unique date so each test sees only its own data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;
using API = Inventory.Business.API;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// Indirect cost types (unique type and Sun code) and the indirect costs a user enters, one entry a date
    /// </summary>
    [TestClass]
    public class IndirectCostTest
    {
        [TestMethod]
        public void SaveTypeTest()
        {
            string type = "Indirect " + Guid.NewGuid().ToString("N");
            // The SunCodes end in 2 and 1, so sorting by SunCode reverses the order of A and B.
            var first = new DO.IndirectCostType { Type = type + " A", SunCode = type + " 2", Comments = "Site offices" };
            var second = new DO.IndirectCostType { Type = type + " B", SunCode = type + " 1" };
            new API.IndirectCostType().Save(first);
            new API.IndirectCostType().Save(second);

            using (var context = new InventoryEntities())
            {
                IndirectCostType saved = context.IndirectCostType.First(t => t.ID == first.ID);
                Assert.AreEqual(type + " 2", saved.SunCode);
                Assert.AreEqual("Site offices", saved.Comments);
            }

            // The filter text matches both types though neither Type equals it, and false sorts
            // ascending: second (ending 1) then first (ending 2).
            var list = new API.IndirectCostType().GetList(new DO.IndirectCostTypeFilterationOptions { Type = type }, "SunCode", false);
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(t => t.ID).ToArray());
        }

        [TestMethod]
        public void TypeUniquenessTest()
        {
            DO.IndirectCostType existing = NewType();
            // A repeated Type and, separately, a repeated SunCode each throw ExistNameException.
            Assert.ThrowsException<ExistNameException>(() =>
                new API.IndirectCostType().Save(new DO.IndirectCostType { Type = existing.Type, SunCode = Guid.NewGuid().ToString("N") }));
            Assert.ThrowsException<ExistNameException>(() =>
                new API.IndirectCostType().Save(new DO.IndirectCostType { Type = Guid.NewGuid().ToString("N"), SunCode = existing.SunCode }));
            // With its own ID, CheckType reports the existing type's name as acceptable.
            Assert.IsTrue(new API.IndirectCostType().CheckType(existing.Type, existing.ID));

            using (var context = new InventoryEntities())
                Assert.AreEqual(1, context.IndirectCostType.Count(t => t.Type == existing.Type || t.SunCode == existing.SunCode));
        }

        [TestMethod]
        public void SaveTest()
        {
            DO.IndirectCostType rent = NewType(), power = NewType();
            DO.IndirectCost cost = NewCost(TestRows.UniqueDate(), rent.ID, power.ID);
            new API.IndirectCost().Save(cost);

            using (var context = new InventoryEntities())
            {
                // The Include path loads the lines together with the type of each line.
                IndirectCost saved = context.IndirectCost.Include("IndirectCostLines.IndirectCostType").Include("aspnet_Users").First(c => c.ID == cost.ID);
                Assert.AreEqual(WebHost.UserName, saved.aspnet_Users.UserName);
                CollectionAssert.AreEquivalent(new[] { rent.ID, power.ID }, saved.IndirectCostLines.Select(l => l.IndirectCostType.ID).ToArray());
            }

            var list = new API.IndirectCost().GetList(new DO.IndirectCostFilterationOptions { Date = cost.Date, UserID = cost.UserID }, "Value", true);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(cost.ID, list[0].ID);
            // A list row's Value is the sum of its lines: 1500 + 320.75 = 1820.75.
            Assert.AreEqual(1500m + 320.75m, list[0].Value);
        }

        [TestMethod]
        public void OneEntryADateTest()
        {
            DO.IndirectCostType rent = NewType(), power = NewType();
            DateTime date = TestRows.UniqueDate();
            DO.IndirectCost cost = NewCost(date, rent.ID, power.ID);
            new API.IndirectCost().Save(cost);

            // Same user and same date as the saved cost, so Save is rejected.
            Assert.ThrowsException<ExistNameException>(() => new API.IndirectCost().Save(NewCost(date, rent.ID, power.ID)));
            Assert.AreEqual(cost.ID, new API.IndirectCost().GetByDate(date, cost.UserID).ID);

            DO.IndirectCost otherUsers = null;
            // The assignment inside the lambda keeps the saved object for the check below; a
            // non-zero ID shows storekeeper's cost on the same date was saved.
            TestRows.RunAs("storekeeper", () => new API.IndirectCost().Save(otherUsers = NewCost(date, rent.ID, power.ID)));
            Assert.AreNotEqual(0, otherUsers.ID);
        }

        private static DO.IndirectCostType NewType()
        {
            string type = "Indirect " + Guid.NewGuid().ToString("N");
            // The S prefix keeps SunCode distinct from Type while both stay unique.
            var entity = new DO.IndirectCostType { Type = type, SunCode = "S" + type };
            new API.IndirectCostType().Save(entity);
            return entity;
        }

        // the page enters the costs of the signed-in user
        private static DO.IndirectCost NewCost(DateTime date, int firstType, int secondType)
        {
            return new DO.IndirectCost
            {
                Date = date,
                UserID = TestRows.CurrentUserId(),
                IndirectCostLines = new List<DO.IndirectCostLine>
                {
                    new DO.IndirectCostLine { IndirectCostTypeID = firstType, Value = 1500m },
                    new DO.IndirectCostLine { IndirectCostTypeID = secondType, Value = 320.75m }
                }
            };
        }
    }
}
