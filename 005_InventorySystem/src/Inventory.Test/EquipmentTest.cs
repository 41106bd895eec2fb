/*
 * Tests equipment master data through the business API: classifications and types get numeric
 * codes of at least two digits, and each new piece of equipment is coded as classification code,
 * type code and a two-digit serial joined by hyphens. Every test builds a fresh classification and
 * type with NewEquipmentType, so serials start at 01 for that type. NewEquipment fixes warehouse 4
 * and destination 1 and gives unique chassis, motor and tableau numbers; the tests check ordering,
 * uniqueness errors, a non-numeric serial and deletion.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;
using API = Inventory.Business.API;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    /// Equipment: classifications and types with two-digit codes, and equipment coded
    /// "classification-type-serial", whose chassis, motor and tableau numbers are unique
    /// </summary>
    [TestClass]
    public class EquipmentTest
    {
        [TestMethod]
        public void SaveTest()
        {
            DO.EquipmentType type = NewEquipmentType();
            DO.Equipment first = NewEquipment(type.ID);
            DO.Equipment second = NewEquipment(type.ID);
            new API.Equipment().Save(first);
            new API.Equipment().Save(second);

            // For example, classification 07 and type 03 give the prefix 07-03-, so the first two
            // saves get 07-03-01 and 07-03-02.
            string prefix = type.Classification.Code + "-" + type.Code + "-";
            StringAssert.Matches(type.Classification.Code, new Regex(@"^\d{2,}$"));
            StringAssert.Matches(type.Code, new Regex(@"^\d{2,}$"));
            Assert.AreEqual(prefix + "01", new API.Equipment().GetById(first.ID).Code);
            using (var context = new InventoryEntities())
            {
                Equipment saved = context.Equipment.Include("EquipmentType").Include("Warehouse").Include("Destination")
                    .First(e => e.ID == second.ID);
                Assert.AreEqual(prefix + "02", saved.Code);
                Assert.AreEqual(type.ID, saved.EquipmentType.ID);
                Assert.AreEqual(4, saved.Warehouse.ID);
                Assert.AreEqual(1, saved.Destination.ID);
            }

            // Sorting by Code with true puts the higher serial, the second item, first.
            var list = new API.Equipment().GetList(new DO.EquipmentFilterationOptions { EquipmentTypeID = type.ID }, "Code", true);
            CollectionAssert.AreEqual(new[] { second.ID, first.ID }, list.Select(e => e.ID).ToArray());
            // These names are not set by the test; they come from data already in the database for
            // the fixed warehouse and destination.
            Assert.AreEqual("Nasr City Site Store", list[0].OwnerName);
            Assert.AreEqual("Nile Builders", list[0].CompanyName);
        }

        [TestMethod]
        public void UniquenessTest()
        {
            DO.EquipmentType type = NewEquipmentType();
            // A classification with a taken name, and a type with a taken name in the same
            // classification, both throw ExistNameException.
            Assert.ThrowsException<ExistNameException>(() =>
                new API.EquipmentClassification().Save(new DO.EquipmentClassification { Name = type.Classification.Name }));
            Assert.ThrowsException<ExistNameException>(() =>
                new Inventory.Business.EquipmentType().Save(new DO.EquipmentType { Name = type.Name, ClassificationID = type.ClassificationID }));

            DO.Equipment equipment = NewEquipment(type.ID);
            new API.Equipment().Save(equipment);
            // Each copy repeats just one of the three numbers, so each number is checked for
            // uniqueness on its own.
            DO.Equipment sameChassis = NewEquipment(type.ID);
            sameChassis.ChassisNumber = equipment.ChassisNumber;
            DO.Equipment sameMotor = NewEquipment(type.ID);
            sameMotor.MotorNumber = equipment.MotorNumber;
            DO.Equipment sameTableau = NewEquipment(type.ID);
            sameTableau.TableauNumber = equipment.TableauNumber;
            Assert.ThrowsException<ExistNameException>(() => new API.Equipment().Save(sameChassis));
            Assert.ThrowsException<ExistNameException>(() => new API.Equipment().Save(sameMotor));
            Assert.ThrowsException<ExistNameException>(() => new API.Equipment().Save(sameTableau));

            using (var context = new InventoryEntities())
            {
                // Each count of 1 shows that a rejected Save wrote nothing.
                Assert.AreEqual(1, context.EquipmentClassification.Count(c => c.Name == type.Classification.Name));
                Assert.AreEqual(1, context.EquipmentType.Count(t => t.Name == type.Name));
                Assert.AreEqual(1, context.Equipment.Count(e => e.EquipmentType.ID == type.ID));
            }
        }

        [TestMethod]
        public void InvalidCodeTest()
        {
            DO.EquipmentType type = NewEquipmentType();
            using (var context = new InventoryEntities())
            {
                // Inserted straight through the context, so the API's code generation is skipped
                // and the serial A1 is not a number.
                context.AddToEquipment(new Equipment
                {
                    Name = "Old loader",
                    Code = type.Classification.Code + "-" + type.Code + "-A1",
                    EquipmentType = context.EquipmentType.First(t => t.ID == type.ID),
                    Destination = context.Destination.First(d => d.ID == 1)
                });
                context.SaveChanges();
            }

            // With A1 as the existing code of that type, Save throws InvalidCodeException and, as
            // the count below shows, adds no row.
            Assert.ThrowsException<InvalidCodeException>(() => new API.Equipment().Save(NewEquipment(type.ID)));
            using (var context = new InventoryEntities())
                Assert.AreEqual(1, context.Equipment.Count(e => e.EquipmentType.ID == type.ID));
        }

        [TestMethod]
        public void DeleteTest()
        {
            DO.EquipmentType type = NewEquipmentType();
            DO.Equipment kept = NewEquipment(type.ID);
            DO.Equipment deleted = NewEquipment(type.ID);
            new API.Equipment().Save(kept);
            new API.Equipment().Save(deleted);

            new API.Equipment().DeleteEquipment(deleted.ID);

            // No sort column is given; with one row left, order does not matter.
            var list = new API.Equipment().GetList(new DO.EquipmentFilterationOptions { EquipmentTypeID = type.ID }, null, false);
            CollectionAssert.AreEqual(new[] { kept.ID }, list.Select(e => e.ID).ToArray());
        }

        private static DO.EquipmentType NewEquipmentType()
        {
            string name = "Equipment " + Guid.NewGuid().ToString("N");
            var classification = new DO.EquipmentClassification { Name = name };
            new API.EquipmentClassification().Save(classification);
            var type = new DO.EquipmentType { Name = name, ClassificationID = classification.ID };
            new Inventory.Business.EquipmentType().Save(type);
            // The type is read back with GetById so that its generated Code and its
            // Classification, with that code and name, are filled in for the callers.
            return new Inventory.Business.EquipmentType().GetById(type.ID);
        }

        // equipment kept by warehouse 4 of destination 1
        private static DO.Equipment NewEquipment(int typeId)
        {
            // Twelve hex characters of a new Guid, shared by the name and the three numbers, so
            // calls do not repeat each other's numbers.
            string number = Guid.NewGuid().ToString("N").Substring(0, 12);
            return new DO.Equipment
            {
                Name = "Excavator " + number,
                EquipmentTypeID = typeId,
                DestinationID = 1,
                WarehouseID = 4,
                ChassisNumber = "CH-" + number,
                MotorNumber = "MO-" + number,
                TableauNumber = "TA-" + number
            };
        }
    }
}
