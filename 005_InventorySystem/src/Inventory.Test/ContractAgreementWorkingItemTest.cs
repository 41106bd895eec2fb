/*
 * Saves a contract agreement working item and checks that it gets the serial after the newest
 * existing item, that its unit of measure name is read back, and that an edit keeps that serial.
 * It then saves a customization linking the item to a catalogue working item, finds it through the
 * contract manager and edits it in place. A second test checks how the two managers answer an ID
 * that has no row.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using CommonObjects;
using Inventory.DAL;
using AgreementItemManager = Inventory.Business.API.Contract_AgreementWorkingItem;
using AgreementItem = Inventory.Business.DomainObjects.Contract_AgreementWorkingItem;
using CustomizationManager = Inventory.Business.API.Contract_AgreementWorkingItemCustomization;
using Customization = Inventory.Business.DomainObjects.Contract_AgreementWorkingItemCustomization;

namespace Inventory.Test
{
    /// <summary>
    /// The contract agreement's working items (serial from their code generator) and their customizations
    /// </summary>
    [TestClass]
    public class ContractAgreementWorkingItemTest
    {
        [TestMethod]
        public void SaveTest()
        {
            // The newest row by ID sets the expectation: if its serial is "41", the new item must
            // get "42". The serial must parse as an int.
            string lastSerial = new InventoryEntities().Contract_AgreementWorkingItem.OrderByDescending(i => i.ID).First().Serial;
            AgreementItemManager manager = new AgreementItemManager();
            AgreementItem item = new AgreementItem { Name = "Formwork " + Guid.NewGuid(), UnitofMeasureID = 4 };

            // Save fills in item.ID, which every later lookup uses.
            manager.Save(item);

            AgreementItem saved = new AgreementItemManager().GetById(item.ID);
            Assert.AreEqual(item.Name, saved.Name);
            Assert.AreEqual((int.Parse(lastSerial) + 1).ToString(), saved.Serial);
            Assert.AreEqual("Square metre", saved.UnitOfMeasureName);

            // an edit keeps the serial
            saved.Name = saved.Name + " (edited)";
            new AgreementItemManager().Save(saved);
            AgreementItem edited = new AgreementItemManager().GetById(item.ID);
            Assert.AreEqual(saved.Name, edited.Name);
            Assert.AreEqual(saved.Serial, edited.Serial);

            // the agreement item customized for a working item of the catalogue
            new CustomizationManager().Save(new Customization { Contract_AgreementWorkingItemID = item.ID, WorkingItemID = 2 });
            // Looks up the customization by working item 2 and the agreement item. A null result
            // fails the next assertion, because null > 0 is false.
            int? customizationId = new Inventory.Business.API.Contract().GetContract_AgreementWorkingItemCustomizationID(2, item.ID);
            Assert.IsTrue(customizationId > 0);
            Customization customization = new CustomizationManager().GetById(customizationId.Value);
            Assert.AreEqual(item.ID, customization.Contract_AgreementWorkingItemID);
            Assert.AreEqual(2, customization.WorkingItemID);

            // an edited customization keeps its row
            customization.WorkingItemID = 1;
            new CustomizationManager().Save(customization);
            Assert.AreEqual(1, new CustomizationManager().GetById(customizationId.Value).WorkingItemID);
            // One row for the item shows that the edit updated the existing customization instead
            // of adding another.
            Assert.AreEqual(1, new InventoryEntities().Contract_AgreementWorkingItemCustomization.Count(c => c.Contract_AgreementWorkingItem.ID == item.ID));
        }

        [TestMethod]
        public void GetByIdOfMissingItemTest()
        {
            try
            {
                // int.MaxValue serves as an ID no row is expected to have.
                new AgreementItemManager().GetById(int.MaxValue);
                Assert.Fail("EntityNotFoundException expected");
            }
            catch (EntityNotFoundException)
            {
            }
            // For the same missing ID, the customization manager returns null where the item
            // manager throws.
            Assert.IsNull(new CustomizationManager().GetById(int.MaxValue));
        }
    }
}
