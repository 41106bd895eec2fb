/*
 * Tests Inventory.Business.API.EquipmentDepreciationandAmortization: entries are saved for the
 * current user and a date, and GetList returns only the current user's entries. SaveTest puts an
 * entry of the default user and one of storekeeper on the same unique date and expects only the
 * first in the list; DeleteTest checks that GetById throws once the entry is gone.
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
    /// Equipment depreciation and amortization: the figures a project manager enters for a date; each user lists his own
    /// </summary>
    [TestClass]
    public class EquipmentDepreciationTest
    {
        [TestMethod]
        public void SaveTest()
        {
            // A date no other entry uses, so the date filter returns only this test's rows.
            DateTime date = TestRows.UniqueDate();
            var mine = NewEntry(date, 120.5m);
            new API.EquipmentDepreciationandAmortization().Save(mine);
            // NewEntry runs inside the lambda, so CurrentUserId is read while storekeeper is the
            // current user.
            TestRows.RunAs("storekeeper", () => new API.EquipmentDepreciationandAmortization().Save(NewEntry(date, 7m)));

            using (var context = new InventoryEntities())
            {
                EquipmentDepreciationandAmortization saved = context.EquipmentDepreciationandAmortization.Include("aspnet_Users").First(e => e.ID == mine.ID);
                Assert.AreEqual(WebHost.UserName, saved.aspnet_Users.UserName);
                Assert.AreEqual(120.5m, saved.Depreciation);
            }

            var list = new API.EquipmentDepreciationandAmortization().GetList(
                new DO.EquipmentDepreciationandAmortizationFilterations { date = date }, "Date", false);
            // Two entries share the date, yet the list holds one: the storekeeper's entry is not
            // listed for the default user.
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(mine.ID, list[0].ID);
            Assert.AreEqual(WebHost.UserName, list[0].ProjectManagerName);
        }

        [TestMethod]
        public void DeleteTest()
        {
            var entry = NewEntry(TestRows.UniqueDate(), 10m);
            new API.EquipmentDepreciationandAmortization().Save(entry);
            Assert.AreEqual(10m, new API.EquipmentDepreciationandAmortization().GetById(entry.ID).Depreciation);

            new API.EquipmentDepreciationandAmortization().Delete(entry.ID);
            Assert.ThrowsException<EntityNotFoundException>(() => new API.EquipmentDepreciationandAmortization().GetById(entry.ID));
        }

        // the page enters the figures for the signed-in user
        private static DO.EquipmentDepreciationandAmortization NewEntry(DateTime date, decimal depreciation)
        {
            // Electricity and Water are fixed; only the date and Depreciation vary between calls.
            return new DO.EquipmentDepreciationandAmortization
            {
                Date = date,
                UserID = TestRows.CurrentUserId(),
                Electricity = 30m,
                Water = 4.25m,
                Depreciation = depreciation
            };
        }
    }
}
