/*
 * Books incoming material quantities into a warehouse and keeps a running weighted average cost
 * per warehouse material. UpdateWarehouseMaterial finds or creates the warehouse-material row,
 * blends the new unit price into its average using the stock held before the addition, saves, and
 * then adds each nonzero quantity bucket. It then upserts a history row keyed by the exact
 * transaction timestamp, capturing the average and the total quantity. Every step shares the same
 * context, and the calls rely on this order.
 */
using System.Linq;
using Inventory.DAL;

namespace Inventory.Business.Services
{
    public class AverageCostCalculationService
    {
        public static void UpdateWarehouseMaterial(InventoryEntities context, Warehouse warehouse, Material material, decimal inspection, decimal quarantine, decimal onsite, decimal inventory, decimal unitPrice, System.DateTime Creationdate)
        {
            // Sums the four incoming buckets; the total weights the new unit price in the average
            // below.
            var Quantity = inspection + quarantine + onsite + inventory;
            
            // A null material returns before anything is created or saved.
            if (material == null)
                return;
            var whm = GetOrCreateWarehouseMaterial(context, warehouse, material);
            // Stock already held across all four buckets, read before any AddTo call changes it.
            decimal currentQuantyty = whm.InventoryQuantity +
                                                           whm.InspectionQuantity +
                                                           whm.OnSiteQuantity +
                                                           whm.QuarantineQuantity;
            var totalQuantity = Quantity + currentQuantyty;
            // Skips the division when old and new stock sum to zero, because decimal division by
            // zero throws; the existing average is left unchanged.
            if (totalQuantity != 0)
            {
                // Weighted average, for example 10 units held at 4 plus 5 arriving at 7 gives (35
                // + 40) / 15 = 5.
                whm.AvgCost = ((Quantity * unitPrice) + (currentQuantyty*whm.AvgCost))/totalQuantity;
            }

            // Persists the new average and, if GetOrCreateWarehouseMaterial just added a row, that
            // row too, before the quantity updates run.
            context.SaveChanges();


            // Each bucket is passed on only when nonzero, so negative amounts also reach the
            // warehouse methods.
            if (inventory != 0)
                warehouse.AddToInventory(context, material, inventory);
            if (onsite != 0)
                warehouse.AddToOnSiteInventory(context, material, onsite);
            if (quarantine != 0)
                warehouse.AddToQuarantine(context, material, quarantine);
            if (inspection != 0)
                warehouse.AddToInspection(context, material, inspection);
            // Runs after the AddTo calls, so the snapshot reads whatever quantities they leave on
            // whm.
            UpdateWarehouseMaterialHistory(context, whm, Creationdate);
        }

        /// <summary>
        /// Records at most one history row per warehouse material and exact timestamp. A match on
        /// TransactionDate is overwritten; any other time, even on the same day, adds a new row.
        /// </summary>
        public static void UpdateWarehouseMaterialHistory(InventoryEntities context, WarehouseMaterial whm, System.DateTime TransactionDate)
        {
            // Loads the history collection first so that existing rows are matched instead of
            // duplicated.
            if (!whm.WarehouseMaterialHistory.IsLoaded)
                whm.WarehouseMaterialHistory.Load();

            var lasthistories =
                whm.WarehouseMaterialHistory.Where(
                    history => history.LastDate == TransactionDate)
                     .OrderByDescending(history => history.LastDate);

            var lasthistory = lasthistories.FirstOrDefault();

            if (lasthistory == null)
            {
                lasthistory = new WarehouseMaterialHistory();
                // A new row is added to the context here and is persisted by the SaveChanges call
                // at the end.
                context.AddToWarehouseMaterialHistory(lasthistory);
            }

            lasthistory.WarehouseMaterial = whm;
            lasthistory.LastDate = TransactionDate;
            lasthistory.AvgCost = whm.AvgCost;
            lasthistory.Quantity = whm.InspectionQuantity +
                                   whm.InventoryQuantity +
                                   whm.OnSiteQuantity +
                                   whm.QuarantineQuantity;
            
            context.SaveChanges();
        }

        
        /// <summary>
        /// Returns the warehouse's row for this material, matched by material ID. If none exists,
        /// it adds a row with all four quantities at zero to the context without saving, and the
        /// caller's SaveChanges persists it.
        /// </summary>
        public static WarehouseMaterial GetOrCreateWarehouseMaterial(InventoryEntities context, Warehouse warehouse, Material material)
        {
            if (!warehouse.WarehouseMaterial.IsLoaded)
                warehouse.WarehouseMaterial.Load();

            var warehouses = warehouse.WarehouseMaterial.Where(w =>
                                                               {
                                                                   var id = GetID(w);
                                                                   return id == material.ID;
                                                               });

            var currentWarehouse = warehouses.FirstOrDefault();

            if (currentWarehouse == null)
            {
                currentWarehouse = new WarehouseMaterial()
                               {
                                   Material = material,
                                   Warehouse = warehouse, 
                                   InspectionQuantity = 0,
                                   InventoryQuantity = 0, 
                                   OnSiteQuantity = 0,
                                   QuarantineQuantity = 0
                               };
                context.AddToWarehouseMaterial(currentWarehouse);
            }
            return currentWarehouse;
        }


        /// <summary>
        /// Uses an already loaded Material if there is one. Otherwise it loads the reference once
        /// and reads the ID. If the reference was already loaded yet Material is null, it throws
        /// ElnolorException.
        /// </summary>
        private static int GetID(WarehouseMaterial wm)
        {
            if (wm.Material != null)
            {
                return wm.Material.ID;
            }
            if (!wm.MaterialReference.IsLoaded)
            {
                wm.MaterialReference.Load();
                return wm.Material.ID;
            }
            throw new CommonObjects.ElnolorException("Can't get material ID from warehouse material");
        }

    }

}
