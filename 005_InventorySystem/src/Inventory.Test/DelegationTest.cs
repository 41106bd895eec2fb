/*
 * Tests delegation through the business API: a keeper created with the InventoryReceipt_Add role
 * hands his work to a deputy, and the tests check what the API and the database report before and
 * after the delegation is deleted or made inactive. Each test first commits two fresh users
 * through its own InventoryEntities context, then calls Inventory.Business.API.Delegation, then
 * reads rows back in a new context. Save fills in the delegation's ID, and every later lookup and
 * the Delete rely on that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    /// A user hands his work over to another user for a time
    /// </summary>
    [TestClass()]
    public class DelegationTest
    {
        /// <summary>
        /// A store keeper delegates his work: the other user works for him with his roles until the delegation is deleted
        /// </summary>
        [TestMethod()]
        public void SaveAndDeleteTest()
        {
            aspnet_Users keeper, deputy;
            using (InventoryEntities context = new InventoryEntities())
            {
                keeper = TestRows.NewUser(context, "InventoryReceipt_Add");
                deputy = TestRows.NewUser(context);
                // The users are committed before the API runs, since the API object is created
                // without this context and so can't see its unsaved rows.
                context.SaveChanges();
            }

            Inventory.Business.API.Delegation target = new Inventory.Business.API.Delegation();
            Inventory.Business.DomainObjects.Delegation delegation = new Inventory.Business.DomainObjects.Delegation
            {
                FromUserID = keeper.UserId,
                ToUserID = deputy.UserId,
                EndDate = DateTime.Today.AddDays(14)
            };
            // Save sets delegation.ID and, as the asserts below show, stores IsActive as true and
            // StartDate as today when neither was given.
            target.Save(delegation);

            using (InventoryEntities context = new InventoryEntities())
            {
                // Include loads both users with the row, so their names can be read in the
                // asserts.
                Inventory.DAL.Delegation saved = context.Delegation.Include("FromUser").Include("ToUser").Single(d => d.ID == delegation.ID);
                Assert.AreEqual(keeper.UserName, saved.FromUser.UserName);
                Assert.AreEqual(deputy.UserName, saved.ToUser.UserName);
                Assert.AreEqual(true, saved.IsActive);
                Assert.AreEqual(DateTime.Today, saved.StartDate.Value.Date);
                Assert.AreEqual(DateTime.Today.AddDays(14), saved.EndDate);
            }
            Assert.AreEqual(deputy.UserName, target.GetById(delegation.ID).ToUserName);
            Assert.AreEqual(delegation.ID, target.GetByUserName(keeper.UserName).Single().ID);
            CollectionAssert.AreEqual(new[] { keeper.UserName }, target.GetUsersDelegatedThierWorkFor(deputy.UserName));
            // The deputy receives exactly the keeper's one role, and only while the delegation
            // lasts.
            CollectionAssert.AreEqual(new[] { "InventoryReceipt_Add" }, target.GetRolesDelelgatedTo(deputy.UserName));

            target.Delete(new List<Inventory.Business.DomainObjects.Delegation> { delegation });

            using (InventoryEntities context = new InventoryEntities())
                Assert.IsFalse(context.Delegation.Any(d => d.ID == delegation.ID));
            Assert.AreEqual(0, target.GetUsersDelegatedThierWorkFor(deputy.UserName).Count);
            Assert.AreEqual(0, target.GetRolesDelelgatedTo(deputy.UserName).Count);
        }

        /// <summary>
        /// A delegation that is made inactive hands no more work over; one that does not exist can't be edited
        /// </summary>
        [TestMethod()]
        public void InactiveDelegationTest()
        {
            aspnet_Users keeper, deputy;
            using (InventoryEntities context = new InventoryEntities())
            {
                keeper = TestRows.NewUser(context, "InventoryReceipt_Add");
                deputy = TestRows.NewUser(context);
                context.SaveChanges();
            }

            Inventory.Business.API.Delegation target = new Inventory.Business.API.Delegation();
            Inventory.Business.DomainObjects.Delegation delegation = new Inventory.Business.DomainObjects.Delegation { FromUserID = keeper.UserId, ToUserID = deputy.UserId };
            target.Save(delegation);
            delegation.IsActive = false;
            // A second API instance saves the same ID, so this is an update of the existing row
            // rather than a new delegation.
            new Inventory.Business.API.Delegation().Save(delegation);

            Assert.AreEqual(0, target.GetByUserName(keeper.UserName).Count);
            // The overload with false still returns the inactive delegation itself, while the
            // default call above lists none.
            Assert.AreEqual(delegation.ID, target.GetByUserName(keeper.UserName, false).ID);
            Assert.AreEqual(0, target.GetUsersDelegatedThierWorkFor(deputy.UserName).Count);
            Assert.AreEqual(0, target.GetRolesDelelgatedTo(deputy.UserName).Count);

            // Save with an ID that matches no row is expected to throw EntityNotFoundException;
            // int.MaxValue is used as that ID.
            delegation.ID = int.MaxValue;
            try
            {
                target.Save(delegation);
                // Assert.Fail throws an assertion exception that the catch below does not take, so
                // the test fails if Save returned.
                Assert.Fail("a delegation that does not exist was saved");
            }
            catch (EntityNotFoundException)
            {
            }
        }
    }
}
