/*
 * Drives a stock transfer between warehouses. Send stores a new transfer from warehouse 52 to 19
 * with one quarantine item, GetById reads a transfer back and expects items, and Receive records
 * the receiving manual number and date. transferId links these steps only inside completeScenario,
 * which calls them in order on one instance. Run on their own, GetByIdTest and ReceiveTest fall
 * back to the fixed ids 12 and 1. The converter test checks how a stored material with its
 * warehouse rows maps to a transfer line.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for TransferTransactionTest and is intended
    ///to contain all TransferTransactionTest Unit Tests
    ///</summary>
    [TestClass()]
    public class TransferTransactionTest
    {
        TransferTransaction transaction = new TransferTransaction();

        /// <summary>
        /// MSTest creates a new instance for each test, so this is null at the start of every test
        /// method and holds Send's id only for the later calls in completeScenario.
        /// </summary>
        int? transferId = null;

        /// <summary>
        ///A test for TransferTransaction Constructor
        ///</summary>
        [TestMethod()]
        public void TransferTransactionConstructorTest()
        {
            TransferTransaction target = new TransferTransaction();
            Assert.IsInstanceOfType(target, typeof(BaseTransaction));
        }

        /// <summary>
        ///A test for GetById
        ///</summary>
        [TestMethod()]
        public void GetByIdTest()
        {
            if (transferId == null)
                transferId = 12;
            Inventory.Business.DomainObjects.Transfer transfer = transaction.GetById(transferId.Value);
            Assert.IsNotNull(transfer);
            Assert.AreNotEqual(0, transfer.Items.Count);
        }

        /// <summary>
        ///A test for Receive
        ///</summary>
        [TestMethod()]
        public void ReceiveTest()
        {
            if (transferId == null)
                transferId = 1;
            Inventory.Business.DomainObjects.Transfer transfer = transaction.GetById(transferId.Value);
            transfer.InManualNumber = "UTest In";
            transfer.ReceivedDate = DateTime.Now;

            Assert.IsTrue(transaction.Receive(transfer));
        }

        /// <summary>
        ///A test for Send
        ///</summary>
        [TestMethod()]
        public void SendTest()
        {
            Inventory.Business.DomainObjects.Transfer transfer = new Inventory.Business.DomainObjects.Transfer()
            {
                CreateDate = DateTime.Now,
                Title = "Transfer Test",
                SendingWarehouse = 52,
                OutManualNumber = "UTest OUT",
                RecievingWarehouse = 19
            };

            transfer.Items.Add(new TransferMaterialItem()
            {
                Id = 19102,
                Area = Inventory.Business.DomainObjects.Area.Quarantine,
                Quantity = 10,
                Cost = 10
            });

            Assert.IsTrue(transaction.Send(transfer));
            // Read after Send so that the following GetByIdTest and ReceiveTest in
            // completeScenario work on the transfer just created instead of the fallback ids.
            transferId = transfer.Id;
            Assert.IsNotNull(transferId);
        }

        /// <summary>
        ///A test for TransferMaterialConverter
        ///</summary>
        [TestMethod()]
        public void TransferMaterialConverterTest()
        {
            TransferTransaction target = new TransferTransaction();
            // Include loads the WarehouseMaterial rows together with the material, so
            // WarehouseMaterial.First() below reads loaded data; First throws if material 19102
            // does not exist.
            Inventory.DAL.Material material = new InventoryEntities().Material.Include("WarehouseMaterial").First(m => m.ID == 19102);
            TransferMaterialItem actual;
            actual = target.TransferMaterialConverter(material);
            Assert.AreEqual(material.ID, actual.Id);
            Assert.AreEqual(material.Code, actual.Code);
            Assert.AreEqual(material.Name, actual.Name);
            Assert.AreEqual(material.WarehouseMaterial.First().AvgCost, actual.Cost);
        }

        [TestMethod()]
        public void completeScenario()
        {
            SendTest();
            GetByIdTest();
            ReceiveTest();
        }
    }
}
