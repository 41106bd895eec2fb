/*
 * Tests the working-item API against whatever rows exist. It renames the first listed item,
 * creates an item under the first listed sub-category, and reads the first listed item back. Each
 * test returns early, and so passes, when its source list is null or empty. ChangeNameTest and
 * SaveTest write to the database, so each passing run appends another "-!" to the stored name and
 * adds another item.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for WorkingItemsTest and is intended
    ///to contain all WorkingItemsTest Unit Tests
    ///</summary>
    [TestClass()]
    public class WorkingItemsTest
    {
        /// <summary>
        ///A test for Update
        ///</summary>
        [TestMethod()]
        public void ChangeNameTest()
        {
            WorkingItems target = new WorkingItems();
            List<Inventory.DAL.WorkingItem> matList = target.GetWorkingItems();
            if (matList == null || matList.Count == 0)
                return;
            // Name, code and sub-category are all changed, but ChangeName is expected to store
            // only the name: the re-read item must match the new name and still differ in code and
            // sub-category id.
            Inventory.Business.DomainObjects.WorkingItem entity = target.GetById(matList[0].ID);
            entity.Name = entity.Name + "-!";
            entity.Code = entity.Code + "-1201";
            entity.SubCategoryId = 11111;
            bool isChanged = target.ChangeName(entity);

            // Re-read from the API rather than reusing entity, so the assertions compare against
            // what was stored.
            Inventory.Business.DomainObjects.WorkingItem checkEntity = target.GetById(entity.ID);
            Assert.IsTrue(isChanged);
            Assert.IsNotNull(checkEntity);
            Assert.AreEqual(checkEntity.ID, entity.ID);
            Assert.AreEqual(checkEntity.Name, entity.Name);
            Assert.AreNotEqual(checkEntity.Code, entity.Code);
            Assert.AreNotEqual(checkEntity.SubCategoryId, entity.SubCategoryId);

        }

        /// <summary>
        ///A test for Save
        ///</summary>
        [TestMethod()]
        public void SaveTest()
        {
            WorkingItems target = new WorkingItems();
            List<Inventory.DAL.WorkingItemSubCategory> wiscList = target.GetWorkingItemSubCategory();
            if (wiscList == null || wiscList.Count == 0)
                return;
            // The code is the sub-category's FullCode with "-1201" appended, and SubCategoryId
            // points at that same sub-category.
            Inventory.Business.DomainObjects.WorkingItem entity = new Inventory.Business.DomainObjects.WorkingItem()
            {
                Code = wiscList[0].FullCode + "-1201",
                Name = "test",
                SubCategoryId = wiscList[0].ID,
                UOMID = 1
            };

            bool isSaved = target.Create(entity);
            // Uses the id that Create is expected to have written back into entity; the assertions
            // then compare the stored item with the one sent.
            Inventory.Business.DomainObjects.WorkingItem checkEntity = target.GetById(entity.ID);

            Assert.IsTrue(isSaved);
            Assert.IsNotNull(checkEntity);
            Assert.AreEqual(checkEntity.ID, entity.ID);
            Assert.AreEqual(checkEntity.Name, entity.Name);
            Assert.AreEqual(checkEntity.Code, entity.Code);
        }

        /// <summary>
        ///A test for Get
        ///</summary>
        [TestMethod()]
        public void GetByIdTest()
        {
            // Reads the item through the API and checks that its id, name and code match the first
            // row of the data-layer list.
            WorkingItems target = new Inventory.Business.API.WorkingItems();
            List<Inventory.DAL.WorkingItem> matList = target.GetWorkingItems();
            if (matList == null || matList.Count == 0)
                return;
            Inventory.Business.DomainObjects.WorkingItem entity = target.GetById(matList[0].ID);

            Assert.IsNotNull(entity);
            Assert.AreEqual(matList[0].ID, entity.ID);
            Assert.AreEqual(matList[0].Name, entity.Name);
            Assert.AreEqual(matList[0].Code, entity.Code);
        }
    }
}
