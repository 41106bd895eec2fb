/*
 * Checks that each kind of coded master data gets a code whose trailing number rises by one from
 * one save to the next. The parent rows come first: a division, labor job, equipment
 * classification and equipment type, saved in one request so that later saves can reference their
 * IDs. Each entry of a table of save functions then runs four times, each run on a request of its
 * own. Consecutive codes are compared through Serial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;
using API = Inventory.Business.API;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// Master data whose code comes from a code generator, saved as the site saves it: each save on a request of its own
    /// </summary>
    [TestClass]
    public class CodeGeneratorTest
    {
        [TestMethod]
        public void SavesOnRequestsOfTheirOwnTest()
        {
            string name = TestRows.NewName("Coded");
            var division = new DO.Division { Name = name };
            var job = new DO.LaborJob { Name = name };
            var classification = new DO.EquipmentClassification { Name = name };
            var type = new DO.EquipmentType { Name = name };
            // Save fills in the parent's ID, which is copied onto the child before the child is
            // saved, so the order of these steps matters.
            Request.Run(() =>
            {
                new API.Division().Save(division);
                job.DivisionID = division.ID;
                new API.LaborJob().Save(job);
                new API.EquipmentClassification().Save(classification);
                type.ClassificationID = classification.ID;
                new Inventory.Business.EquipmentType().Save(type);
            });

            // Each function takes a number appended to the name so the four saved names differ,
            // and returns the new code. Several read the code back through GetById or a fresh
            // context rather than from the object they saved.
            var saves = new Dictionary<string, Func<int, string>>
            {
                { "division", i => { var d = new DO.Division { Name = name + i }; new API.Division().Save(d); return d.Code; } },
                { "contracting type", i => { var c = new DO.ContractingType { Name = name + i }; new API.ContractingType().Save(c); return c.Code; } },
                { "labor job", i => { var j = new DO.LaborJob { Name = name + i, DivisionID = division.ID }; new API.LaborJob().Save(j); return j.Code; } },
                { "labor level", i => { var l = new DO.LaborLevel { Name = name + i, LaborJobID = job.ID, IsDirect = true }; new API.LaborLevel().Save(l); return new API.LaborLevel().GetById(l.ID).Code; } },
                { "equipment classification", i => { var c = new DO.EquipmentClassification { Name = name + i }; new API.EquipmentClassification().Save(c); return new API.EquipmentClassification().GetById(c.ID).Code; } },
                { "equipment type", i => { var t = new DO.EquipmentType { Name = name + i, ClassificationID = classification.ID }; new Inventory.Business.EquipmentType().Save(t); return new Inventory.Business.EquipmentType().GetById(t.ID).Code; } },
                { "equipment", i => { var e = new DO.Equipment { Name = name + i, EquipmentTypeID = type.ID, DestinationID = 1, WarehouseID = 4, ChassisNumber = name + i, MotorNumber = name + i, TableauNumber = name + i }; new API.Equipment().Save(e); return new API.Equipment().GetById(e.ID).Code; } },
                { "cost center type", i => { var c = new DO.CostCenterType { Type = name + i, UOMID = 3 }; new API.CostCenterType().Save(c); return new InventoryEntities().CostCenterType.First(s => s.ID == c.ID).Code; } },
                { "contract", i => { var c = ContractTest.NewContract(); new API.Contract().Save(c); Assert.IsTrue(c.ID > 0); return c.ContractCode; } }
            };
            foreach (var save in saves)
            {
                var codes = new List<string>();
                for (int i = 0; i < 4; i++)
                    Request.Run(() => codes.Add(save.Value(codes.Count)));
                // Compares each code with the one before it: a serial of 5 followed by 6 passes. A
                // gap or a repeat fails with a message naming the kind and listing all four codes.
                for (int i = 1; i < codes.Count; i++)
                    Assert.AreEqual(Serial(codes[i - 1]) + 1, Serial(codes[i]), save.Key + " " + string.Join(", ", codes));
            }
        }

        // the number that ends the code: "12", "03-01-07", "P01/26-C0005"
        private static int Serial(string code)
        {
            // Takes the run of digits at the very end, so "03-01-07" gives 7. A code that does not
            // end in a digit gives an empty match, and int.Parse then throws a FormatException.
            return int.Parse(Regex.Match(code, @"\d+$").Value);
        }
    }
}
