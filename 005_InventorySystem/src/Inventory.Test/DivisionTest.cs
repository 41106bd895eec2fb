/*
 * Tests Inventory.Business.API.Division: Save gives each new division a numeric code one above the
 * previous one, GetList filters and sorts, IsNameExist checks a name, and Delete removes the row
 * so GetById throws. A Guid in each name keeps the rows of one run apart from all others.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;
using API = Inventory.Business.API;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// Divisions: master data whose code continues the code of the last division
    /// </summary>
    [TestClass]
    public class DivisionTest
    {
        [TestMethod]
        public void SaveTest()
        {
            string name = "Division " + Guid.NewGuid().ToString("N");
            var first = new DO.Division { Name = name + " A" };
            var second = new DO.Division { Name = name + " B" };
            new API.Division().Save(first);
            new API.Division().Save(second);

            // Codes are numeric strings; saved back to back, B gets A's code plus one, e.g. 41
            // then 42.
            Assert.AreEqual(int.Parse(first.Code) + 1, int.Parse(second.Code));
            using (var context = new InventoryEntities())
            {
                Division saved = context.Division.First(d => d.ID == second.ID);
                Assert.AreEqual(second.Code, saved.Code);
                Assert.AreEqual(name + " B", saved.Name);
            }

            // The name filter finds both A and B, and true sorts by Name descending, so B comes
            // first.
            var list = new API.Division().GetList(new DO.DivisionFilterations { name = name }, "Name", true);
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(d => d.ID).ToArray());
        }

        [TestMethod]
        public void NameCheckAndDeleteTest()
        {
            var division = new DO.Division { Name = "Division " + Guid.NewGuid().ToString("N") };
            var manager = new API.Division();
            manager.Save(division);

            // IsNameExist answers as the page's validator: true when the name is free
            Assert.IsFalse(manager.IsNameExist(division.Name, 0));
            // With the division's own ID the name counts as free, which lets the row be saved
            // again under its name.
            Assert.IsTrue(manager.IsNameExist(division.Name, division.ID));
            Assert.AreEqual(division.Name, manager.GetById(division.ID).Name);

            manager.Delete(division.ID);
            Assert.ThrowsException<EntityNotFoundException>(() => new API.Division().GetById(division.ID));
        }
    }
}
