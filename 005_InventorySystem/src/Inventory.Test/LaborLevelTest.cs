/*
 * Tests Inventory.Business.API.LaborLevel: levels belong to a labor job, are direct or indirect,
 * get consecutive numeric codes and need a unique name. NewLaborJob builds a fresh division and
 * job sharing one Guid name, and levels are named from it, so filters by job or division see only
 * this test's levels.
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
    /// Labor levels: the direct or indirect levels of a labor job, with a generated code and a unique name
    /// </summary>
    [TestClass]
    public class LaborLevelTest
    {
        [TestMethod]
        public void SaveTest()
        {
            DO.LaborJob job = NewLaborJob();
            string name = job.Name;
            var direct = new DO.LaborLevel { Name = name + " A", LaborJobID = job.ID, IsDirect = true };
            var indirect = new DO.LaborLevel { Name = name + " B", LaborJobID = job.ID, IsDirect = false };
            new API.LaborLevel().Save(direct);
            new API.LaborLevel().Save(indirect);

            using (var context = new InventoryEntities())
            {
                LaborLevel saved = context.LaborLevel.Include("LaborJob").First(l => l.ID == direct.ID);
                // The indirect level, saved second, has the direct level's code plus one.
                Assert.AreEqual(int.Parse(saved.Code) + 1, int.Parse(context.LaborLevel.First(l => l.ID == indirect.ID).Code));
                Assert.AreEqual(true, saved.IsDirect);
                Assert.AreEqual(job.ID, saved.LaborJob.ID);
            }

            // Name with true sorts descending, so B (indirect) comes before A (direct).
            var list = new API.LaborLevel().GetList(new DO.LaborLevelFilterationOptions { JobID = job.ID }, "Name", true);
            CollectionAssert.AreEqual(new[] { indirect.ID, direct.ID }, list.Select(l => l.ID).ToArray());
            // Filtering by the division with CostType true keeps only the level whose IsDirect is
            // true.
            list = new API.LaborLevel().GetList(new DO.LaborLevelFilterationOptions { DivisionID = job.DivisionID, CostType = true }, "Code", false);
            CollectionAssert.AreEqual(new[] { direct.ID }, list.Select(l => l.ID).ToArray());
        }

        [TestMethod]
        public void NameCheckTest()
        {
            DO.LaborJob job = NewLaborJob();
            // IsDirect is not set here; the test checks only the name.
            var level = new DO.LaborLevel { Name = job.Name, LaborJobID = job.ID };
            new API.LaborLevel().Save(level);

            Assert.IsTrue(new API.LaborLevel().CheckName(level.Name, level.ID));
            // A second level with the same name, even in the same job, throws ExistNameException,
            // and the count below shows nothing was saved.
            Assert.ThrowsException<ExistNameException>(() =>
                new API.LaborLevel().Save(new DO.LaborLevel { Name = level.Name, LaborJobID = job.ID }));
            using (var context = new InventoryEntities())
                Assert.AreEqual(1, context.LaborLevel.Count(l => l.Name == level.Name));
        }

        private static DO.LaborJob NewLaborJob()
        {
            var division = new DO.Division { Name = "Level " + Guid.NewGuid().ToString("N") };
            new API.Division().Save(division);
            var job = new DO.LaborJob { Name = division.Name, DivisionID = division.ID };
            new API.LaborJob().Save(job);
            return job;
        }
    }
}
