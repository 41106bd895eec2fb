/*
 * Saves cost center types and checks that the codes run on, that the unit is stored, and that
 * filtering by type and unit narrows the list. A second test checks that CheckName accepts a
 * type's own name and that saving a duplicate type throws ExistNameException. It then confirms
 * that no second row was written.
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
    /// Cost center types: a unique type measured in a unit, with a code that continues the code of the last type
    /// </summary>
    [TestClass]
    public class CostCenterTypeTest
    {
        [TestMethod]
        public void SaveTest()
        {
            string type = "Cost center " + Guid.NewGuid().ToString("N");
            var first = new DO.CostCenterType { Type = type + " A", UOMID = 3 };
            var second = new DO.CostCenterType { Type = type + " B", UOMID = 3 };
            new API.CostCenterType().Save(first);
            new API.CostCenterType().Save(second);

            using (var context = new InventoryEntities())
            {
                CostCenterType saved = context.CostCenterType.Include("UOM").First(c => c.ID == second.ID);
                // The code is read back from the database for both rows; the second must be the
                // first plus one.
                Assert.AreEqual(int.Parse(context.CostCenterType.First(c => c.ID == first.ID).Code) + 1, int.Parse(saved.Code));
                Assert.AreEqual("M3", saved.UOM.Code);
            }

            var list = new API.CostCenterType().GetList(new DO.CostCenterTypeFilterationOptions { Type = type, uomID = 3 }, "Type", true);
            // Sorted descending by type, so " B" comes before " A".
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(c => c.ID).ToArray());
            // Both rows were saved with unit 3, so a filter on unit 1 finds neither.
            Assert.AreEqual(0, new API.CostCenterType().GetList(new DO.CostCenterTypeFilterationOptions { Type = type, uomID = 1 }, "Type", true).Count);
        }

        [TestMethod]
        public void NameCheckTest()
        {
            var existing = new DO.CostCenterType { Type = "Cost center " + Guid.NewGuid().ToString("N"), UOMID = 4 };
            new API.CostCenterType().Save(existing);

            // With the row's own ID, its type counts as acceptable.
            Assert.IsTrue(new API.CostCenterType().CheckName(existing.Type, existing.ID));
            Assert.ThrowsException<ExistNameException>(() =>
                new API.CostCenterType().Save(new DO.CostCenterType { Type = existing.Type, UOMID = 4 }));
            using (var context = new InventoryEntities())
                Assert.AreEqual(1, context.CostCenterType.Count(c => c.Type == existing.Type));
        }
    }
}
