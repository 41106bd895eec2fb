/*
 * Exercises the area-movement API against the live database through Entity Framework. It reads a
 * movement and creates one that moves a material from the Inventory area to Quarantine. It also
 * edits and submits stored movement 15, and maps a data-layer material into a movement line. Each
 * test passes when the API call returns true or a non-null result, so the tests change stored data
 * and depend on the rows their fixed ids refer to.
 */
using System;
using System.Linq;
using System.Text;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for AreaMovement and is intended
    ///to contain all AreaMovement Unit Tests
    ///</summary>
    [TestClass()]
    public class AreaMovementTest
    {
        /// <summary>
        /// MSTest builds a new class instance for each test method, so every test gets its own API
        /// object and its own context.
        /// </summary>
        Inventory.Business.API.AreaMovement obj = new Inventory.Business.API.AreaMovement();

        /// <summary>
        /// Used only by TestConvert, to read a material straight from the data layer without going
        /// through the API.
        /// </summary>
        InventoryEntities inv = new InventoryEntities();

        /// <summary>
        ///A test for Get
        ///</summary>
        [TestMethod()]
        public void TestGetById()
        {
            AreaMovementEntity actual1 = this.obj.GetById(1);
            Assert.IsNotNull(actual1);
        }

        /// <summary>
        ///A test for MoveMaterials
        ///</summary>
        [TestMethod()]
        public void TestMoveMaterials()
        {
            AreaMovementEntity entity = new AreaMovementEntity()
            {
                Warehouse = 68,
                SourceArea = Inventory.Business.DomainObjects.Area.Inventory,
                DestinationArea = Inventory.Business.DomainObjects.Area.Quarantine
            };

            entity.Materials.Add(new AreaMovementMaterial()
            {
                Id = 19178,
                AvailableQuantity = (decimal)1101.5,
                Quantity = 100,
                Price = 10,
                Comment = "Testing"
            });

            Assert.IsTrue(this.obj.CreateMovement(entity));
        }

        [TestMethod()]
        public void TestMovementEdit()
        {
            AreaMovementEntity entity = this.obj.GetById(15);

            // RemoveAt(0) throws ArgumentOutOfRangeException when movement 15 has no materials,
            // failing the test before EditMovement is called; the removed line is replaced by
            // material 19178 with quantity 100.
            entity.Materials.RemoveAt(0);

            entity.Materials.Add(new AreaMovementMaterial()
            {
                Id = 19178,
                AvailableQuantity = (decimal)1101.5,
                Quantity = 100,
                Price = 10,
                Comment = "Testing"
            });

            Assert.IsTrue(this.obj.EditMovement(entity));
        }

        [TestMethod()]
        public void TestMovementSubmit()
        {

            AreaMovementEntity entity = this.obj.GetById(15);

            Assert.IsTrue(this.obj.SubmitMovement(entity));
        }

        /// <summary>
        ///A test for Convert
        ///</summary>
        [TestMethod()]
        public void TestConvert()
        {
            Inventory.DAL.Material material = this.inv.Material.FirstOrDefault();

            AreaMovementMaterial actual = this.obj.Convert(material);

            Assert.IsNotNull(actual);
            // Convert is expected to copy the id, both codes and the name unchanged.
            Assert.AreEqual(material.ID, actual.Id);
            Assert.AreEqual(material.Code, actual.Code);
            Assert.AreEqual(material.OldCode, actual.OldCode);
            Assert.AreEqual(material.Name, actual.Name);
        }
    }
}
