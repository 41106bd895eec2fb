/*
 * Edits an Open opening balance: updates its creation date, may move it to another project
 * warehouse, and replaces its material lines with the given items. Moving it swaps warehouse
 * statuses, so the new warehouse becomes Pending and the old one New again. Every material id is
 * checked before the old lines are cleared, and the clear is saved before the new lines are added.
 */
using System;
using DO = Inventory.Business.DomainObjects;
using DAL = Inventory.DAL;
using System.Linq;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public partial class OpeningBalanceTransaction
    {
        /// <summary>
        /// Throws on null, no items, an unknown id, a status other than Open, an unusable target
        /// warehouse or an unknown material; otherwise returns true.
        /// </summary>
        public bool Edit(DO.OpeningBalance openingBalance)
        {
            if (openingBalance == null)
                throw new ArgumentNullException("openingBalance");

            if (openingBalance.Items.Count < 1)
                throw new ArgumentException("openingBalance dosen't have items");

            CreateDataContext();

            DAL.OpeningBalance _openingBalance = inv.OpeningBalance.Include("OpeningBalanceMaterials").Include("OBStatus").Include("ProjectWarehouse.Warehouse").Where(ob => ob.ID == openingBalance.Id).FirstOrDefault();

            if (_openingBalance == null)
                throw new ArgumentOutOfRangeException("openingBalance");

            if (_openingBalance.OBStatus.ID != (int)TransactionStatus.Open)
                throw new ArgumentOutOfRangeException("openingBalance", "Only Open OpeningBalance can be edit");

            _openingBalance.CreationDate = openingBalance.CreationDate;

            // the warehouse is the project warehouse, as GetById gives it
            if (_openingBalance.ProjectWarehouse.ID != openingBalance.Warehouse)
            {
                // The enum values go into int locals so the query compares plain integers.
                int newStatus = (int)WarehouseStatus.New;
                int openingBalanceType = (int)WarehouseTransactionType.OpeningBalance;

                // Only a project warehouse whose warehouse is still New and allows the
                // OpeningBalance transaction type can take this balance.
                var projectWarehouse = inv.ProjectWarehouse.Include("Warehouse.WarehouseStatus")
                    .Where(pw => pw.ID == openingBalance.Warehouse
                        && pw.Warehouse.WarehouseStatus.ID == newStatus
                        && pw.Warehouse.TransactionType.Where(t => t.TransactionID == openingBalanceType).FirstOrDefault() != null).FirstOrDefault();

                if (projectWarehouse == null)
                    throw new ArgumentOutOfRangeException("openingBalance.Warehouse");

                // the new warehouse waits for this opening balance, the old one is free again
                projectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.Pending);
                _openingBalance.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.New);
                _openingBalance.ProjectWarehouse = projectWarehouse;
            }

            // All materials are checked before anything is cleared, so an unknown id throws while
            // the old lines are still in place.
            foreach (OBMaterialItem item in openingBalance.Items)
            {
                if (inv.Material.Where(m => m.ID == item.Id).FirstOrDefault() == null)
                    throw new ArgumentOutOfRangeException("openingBalance.Material");
            }

            // This save also writes the new date and any warehouse swap made above.
            _openingBalance.OpeningBalanceMaterials.Clear();
            inv.SaveChanges();

            foreach (OBMaterialItem item in openingBalance.Items)
            {
                var _material = inv.Material.Where(m => m.ID == item.Id).FirstOrDefault();

                if (_material == null)
                    throw new ArgumentOutOfRangeException("openingBalance.Material");

                // Each item's quantity goes into the column of its area: Inventory fills
                // InventoryQuantity, OnSite fills OnSiteQuantity, and the other column gets 0. For
                // example 5 in OnSite gives 0 and 5; an item of any other area gets 0 in both.
                _openingBalance.OpeningBalanceMaterials.Add(new DAL.OpeningBalanceMaterials()
                {
                    Cost = item.Cost,
                    InventoryQuantity = item.Area == Area.Inventory ? item.Quantity : 0,
                    OnSiteQuantity = item.Area == Area.OnSite ? item.Quantity : 0,
                    Total = item.Total,
                    Material = _material
                });
            }

            inv.SaveChanges();
            return true;
        }
    }
}
