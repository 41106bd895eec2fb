/*
 * Creates purchase orders from purchase requests and checks the saved code, the lines and the
 * quantity still left to order. NewPurchaseOrder has the manager turn a request's lines into order
 * lines. It then sets their quantity and price and saves a central order for a newly added
 * supplier. Other tests can call it too. SaveTest reads the year's highest visible code before
 * creating its order, so the expected code is the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.DomainObjects;
using PurchaseOrder = Inventory.Business.DomainObjects.PurchaseOrder;
using PurchaseOrderLine = Inventory.Business.DomainObjects.PurchaseOrderLine;
using PurchaseOrderManager = Inventory.Business.API.Purchasing.PurchaseOrder;
using PurchaseRequest = Inventory.Business.DomainObjects.PurchaseRequest;

namespace Inventory.Test
{
    /// <summary>
    /// Purchase orders made from purchase requests, with their yearly code
    /// </summary>
    [TestClass]
    public class PurchaseOrderTest
    {
        /// <summary>
        /// A new context is opened on each call, so the lines reflect whatever has been saved by
        /// then.
        /// </summary>
        private static List<DAL.PurchaseRequestLine> RequestLines(int purchaseRequestId)
        {
            return new DAL.InventoryEntities().PurchaseRequestLine.Where(l => l.PurchaseRequest.ID == purchaseRequestId).ToList();
        }

        /// <summary>
        /// A new central purchase order for the given quantity of the request's line, from a new supplier, saved
        /// </summary>
        internal static PurchaseOrder NewPurchaseOrder(PurchaseRequest purchaseRequest, decimal quantity)
        {
            DAL.InventoryEntities context = new DAL.InventoryEntities();
            // The Guid keeps each supplier's name distinct. The supplier is saved first so that
            // supplier.ID can be used as SupplierId.
            DAL.Supplier supplier = new DAL.Supplier { Name = "Ezz Steel " + Guid.NewGuid(), City = context.City.First(c => c.ID == 1) };
            context.AddToSupplier(supplier);
            context.SaveChanges();

            // The manager proposes order lines for the request's lines. Each one is then set to
            // the given quantity at 8.5 with exchange rate 1.
            List<PurchaseOrderLine> lines = new PurchaseOrderManager().GetPurchaseOrderLineByPurchaseRequestLine(RequestLines(purchaseRequest.ID));
            foreach (PurchaseOrderLine line in lines)
            {
                line.Quantity = quantity;
                line.ConversionQuantity = quantity;
                line.UnitPriceInForeignCurrency = 8.5m;
                line.ExchangeRate = 1;
            }
            PurchaseOrder purchaseOrder = new PurchaseOrder
            {
                Title = "Steel bars",
                SupplierId = supplier.ID,
                Status = PurchaseOrderStatus.Open,
                PurchaseOrderType = PurchaseOrderType.CentralPO,
                ProjectWarehouseId = purchaseRequest.ProjectWarehouseId,
                PurchaseRequestId = purchaseRequest.ID,
                CreatedDate = DateTime.Now,
                Creator = WebHost.UserName,
                Visibility = true,
                CurrencyId = 1,
                ExchangeRate = 1,
                PaymentTerms = PaymentTerm.Thirty,
                PurchaseOrderLine = lines
            };
            // Save assigns the order's Id and the yearly code that SaveTest checks.
            new PurchaseOrderManager().Save(purchaseOrder);
            return purchaseOrder;
        }

        [TestMethod]
        public void SaveTest()
        {
            int year = DateTime.Now.Year;
            // Casting to int? makes Max yield null when the year has no visible orders, and ?? 0
            // then turns that into 0. Only visible orders of the current year count.
            int lastCode = new DAL.InventoryEntities().PurchaseOrder.Where(po => po.Visibility && po.CreatedDate.Year == year).Select(po => (int?)po.Code).Max() ?? 0;
            // The request asks for 50 on a new project warehouse. Ordering 20 below leaves 30.
            PurchaseRequest purchaseRequest = PurchaseRequestWorkflowTest.NewPurchaseRequest(PurchaseRequestWorkflowTest.NewProjectWarehouse(), 50);

            PurchaseOrder purchaseOrder = NewPurchaseOrder(purchaseRequest, 20);

            PurchaseOrder saved = new PurchaseOrderManager().GetById(purchaseOrder.Id);
            Assert.AreEqual(lastCode + 1, saved.Code);
            // FullCode is the two-digit year, a dash and the code padded to six digits; a code of
            // 42 gives yy-000042.
            Assert.AreEqual(DateTime.Now.ToString("yy") + "-" + (lastCode + 1).ToString("000000"), saved.FullCode);
            Assert.AreEqual(purchaseRequest.ID, saved.PurchaseRequestId);
            PurchaseOrderLine line = saved.PurchaseOrderLine.Single();
            // 19101 is the material expected on the request line that NewPurchaseRequest builds.
            Assert.AreEqual(19101, line.MaterialId);
            Assert.AreEqual(20m, line.Quantity);
            Assert.AreEqual(RequestLines(purchaseRequest.ID).Single().ID, line.PurchaseRequestLineID);

            // what is left to order of the request's line
            Assert.AreEqual(30m, new PurchaseOrderManager().GetPurchaseOrderLineByPurchaseRequestLine(RequestLines(purchaseRequest.ID)).Single().Quantity);
        }

        [TestMethod]
        public void GetByIdOfMissingPurchaseOrderTest()
        {
            // For a missing ID this GetById returns null rather than throwing.
            Assert.IsNull(new PurchaseOrderManager().GetById(int.MaxValue));
        }
    }
}
