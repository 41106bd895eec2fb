using System.Linq;
using Inventory.DAL;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public static class BusinessService
    {
        /// <summary>
        /// The quantities of a material that a purchase request line shows: ordered on purchase orders for the
        /// request's lines of the material, asked for in the earlier requests of the same project warehouse,
        /// and on hand (inventory and on site) in the warehouse
        /// </summary>
        public static PurchaseRequestLineStatistics GetStatistics(DomainObjects.PurchaseRequest purchaseRequest, int materialId)
        {
            InventoryEntities context = new InventoryEntities();
            int purchaseRequestId = purchaseRequest.ID;
            int projectWarehouseId = purchaseRequest.ProjectWarehouseId;

            PurchaseRequestLineStatistics statistics = new PurchaseRequestLineStatistics();

            if (purchaseRequestId > 0)
                statistics.OrderedQuantity = context.PurchaseOrderLine
                    .Where(pol => pol.PurchaseRequestLine.PurchaseRequest.ID == purchaseRequestId && pol.PurchaseRequestLine.Material.ID == materialId)
                    .Select(pol => (decimal?)pol.Quantity).Sum() ?? 0;

            var previousLines = context.PurchaseRequestLine
                .Where(prl => prl.PurchaseRequest.ProjectWarehouse.ID == projectWarehouseId && prl.Material.ID == materialId);
            if (purchaseRequestId > 0)
                previousLines = previousLines.Where(prl => prl.PurchaseRequest.ID < purchaseRequestId);
            statistics.PreviousPRsQuantity = previousLines.Select(prl => prl.NeededQuantity).Sum() ?? 0;

            int warehouseId = context.ProjectWarehouse.Where(pw => pw.ID == projectWarehouseId).Select(pw => pw.Warehouse.ID).FirstOrDefault();
            statistics.OnHandQuantity = context.WarehouseMaterial
                .Where(wm => wm.Warehouse.ID == warehouseId && wm.Material.ID == materialId)
                .Select(wm => (decimal?)(wm.InventoryQuantity + wm.OnSiteQuantity)).Sum() ?? 0;

            return statistics;
        }
    }
}
