/*
 * Saves contracting types and checks that each new code continues the last one, that the row is
 * stored as saved, and that a name filter with descending sort returns them in the expected order.
 * A second test checks the name check and that a deleted type can no longer be read.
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
    /// Contracting types: master data whose code continues the code of the last contracting type
    /// </summary>
    [TestClass]
    public class ContractingTypeTest
    {
        [TestMethod]
        public void SaveTest()
        {
            // A GUID in "N" format adds 32 hex digits without hyphens, so these names match no
            // other rows.
            string name = "Contracting " + Guid.NewGuid().ToString("N");
            var first = new DO.ContractingType { Name = name + " A" };
            var second = new DO.ContractingType { Name = name + " B" };
            new API.ContractingType().Save(first);
            new API.ContractingType().Save(second);

            // Saved back to back, the second code is one more than the first: a first code of 17
            // means the second is 18.
            Assert.AreEqual(int.Parse(first.Code) + 1, int.Parse(second.Code));
            using (var context = new InventoryEntities())
            {
                ContractingTypes saved = context.ContractingTypes.First(c => c.ID == second.ID);
                Assert.AreEqual(second.Code, saved.Code);
                Assert.AreEqual(name + " B", saved.Name);
            }

            var list = new API.ContractingType().GetList(new DO.ContractingTypeFilterations { name = name }, "Name", true);
            // With true as the sort flag, the list comes back descending by name: " B" before "
            // A".
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(c => c.ID).ToArray());
        }

        [TestMethod]
        public void NameCheckAndDeleteTest()
        {
            var type = new DO.ContractingType { Name = "Contracting " + Guid.NewGuid().ToString("N") };
            var manager = new API.ContractingType();
            manager.Save(type);

            // IsNameExist answers as the page's validator: true when the name is free
            Assert.IsFalse(manager.IsNameExist(type.Name, null));
            // Passing the type's own ID excludes its row from the check, so the name counts as
            // free.
            Assert.IsTrue(manager.IsNameExist(type.Name, type.ID));

            manager.Delete(type.ID);
            Assert.ThrowsException<EntityNotFoundException>(() => new API.ContractingType().GetById(type.ID));
        }
    }
}
