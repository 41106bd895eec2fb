using System;
using System.Linq;
using System.Security.Principal;
using System.Web;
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
            DateTime date = UniqueDate();
            var mine = NewEntry(date, 120.5m);
            new API.EquipmentDepreciationandAmortization().Save(mine);
            AsUser("storekeeper", () => new API.EquipmentDepreciationandAmortization().Save(NewEntry(date, 7m)));

            using (var context = new InventoryEntities())
            {
                EquipmentDepreciationandAmortization saved = context.EquipmentDepreciationandAmortization.Include("aspnet_Users").First(e => e.ID == mine.ID);
                Assert.AreEqual(WebHost.UserName, saved.aspnet_Users.UserName);
                Assert.AreEqual(120.5m, saved.Depreciation);
            }

            var list = new API.EquipmentDepreciationandAmortization().GetList(
                new DO.EquipmentDepreciationandAmortizationFilterations { date = date }, "Date", false);
            Assert.AreEqual(1, list.Count);
            Assert.AreEqual(mine.ID, list[0].ID);
            Assert.AreEqual(WebHost.UserName, list[0].ProjectManagerName);
        }

        [TestMethod]
        public void DeleteTest()
        {
            var entry = NewEntry(UniqueDate(), 10m);
            new API.EquipmentDepreciationandAmortization().Save(entry);
            Assert.AreEqual(10m, new API.EquipmentDepreciationandAmortization().GetById(entry.ID).Depreciation);

            new API.EquipmentDepreciationandAmortization().Delete(entry.ID);
            Assert.ThrowsException<EntityNotFoundException>(() => new API.EquipmentDepreciationandAmortization().GetById(entry.ID));
        }

        // the page enters the figures for the signed-in user
        private static DO.EquipmentDepreciationandAmortization NewEntry(DateTime date, decimal depreciation)
        {
            return new DO.EquipmentDepreciationandAmortization
            {
                Date = date,
                UserID = CurrentUserId(),
                Electricity = 30m,
                Water = 4.25m,
                Depreciation = depreciation
            };
        }

        // the signed-in user's key, as the membership service gives it to the page
        private static Guid CurrentUserId()
        {
            string name = HttpContext.Current.User.Identity.Name;
            using (var context = new InventoryEntities())
                return context.aspnet_Users.First(u => u.UserName == name).UserId;
        }

        private static DateTime UniqueDate()
        {
            return new DateTime(1990, 1, 1).AddDays(new Random(Guid.NewGuid().GetHashCode()).Next(20000));
        }

        private static void AsUser(string userName, Action action)
        {
            IPrincipal signedIn = HttpContext.Current.User;
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(userName, "Forms"), new string[0]);
            try
            {
                action();
            }
            finally
            {
                HttpContext.Current.User = signedIn;
            }
        }
    }
}
