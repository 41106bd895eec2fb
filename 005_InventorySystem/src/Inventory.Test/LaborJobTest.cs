/*
 * Tests Inventory.Business.API.LaborJob: each job belongs to a division, gets a numeric code one
 * above the previous job's, is listed by division with the division's name, can be name-checked,
 * and is removed by Delete. Each test creates its own division with a Guid name, so the division
 * filter sees only that test's jobs.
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
    /// Labor jobs: master data of a division, with a code that continues the code of the last labor job
    /// </summary>
    [TestClass]
    public class LaborJobTest
    {
        [TestMethod]
        public void SaveTest()
        {
            string name = "Job " + Guid.NewGuid().ToString("N");
            var division = new DO.Division { Name = name };
            new API.Division().Save(division);

            var first = new DO.LaborJob { Name = name + " A", DivisionID = division.ID };
            var second = new DO.LaborJob { Name = name + " B", DivisionID = division.ID };
            new API.LaborJob().Save(first);
            new API.LaborJob().Save(second);

            // Consecutive saves give consecutive codes, as with divisions.
            Assert.AreEqual(int.Parse(first.Code) + 1, int.Parse(second.Code));
            using (var context = new InventoryEntities())
            {
                LaborJob saved = context.LaborJob.Include("Division").First(j => j.ID == second.ID);
                Assert.AreEqual(second.Code, saved.Code);
                Assert.AreEqual(division.ID, saved.Division.ID);
            }

            // The new division holds only A and B, and true sorts by Name descending, so B is
            // first.
            var list = new API.LaborJob().GetList(new DO.LaborJobFilterations { divisionID = division.ID }, "Name", true);
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(j => j.ID).ToArray());
            Assert.AreEqual(name, list[0].DivisionName);
        }

        [TestMethod]
        public void NameCheckAndDeleteTest()
        {
            var division = new DO.Division { Name = "Job " + Guid.NewGuid().ToString("N") };
            new API.Division().Save(division);
            // The job reuses the division's name; since division and job are separate entities,
            // the Save succeeds.
            var job = new DO.LaborJob { Name = division.Name, DivisionID = division.ID };
            var manager = new API.LaborJob();
            manager.Save(job);

            // IsNameExist answers as the page's validator: true when the name is free
            Assert.IsFalse(manager.IsNameExist(job.Name, null));
            // With its own ID the job's name counts as free; unlike divisions, a new job is
            // checked with null rather than 0.
            Assert.IsTrue(manager.IsNameExist(job.Name, job.ID));

            manager.Delete(job.ID);
            Assert.ThrowsException<EntityNotFoundException>(() => new API.LaborJob().GetById(job.ID));
        }
    }
}
