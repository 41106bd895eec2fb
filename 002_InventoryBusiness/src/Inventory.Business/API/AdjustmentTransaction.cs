/*
 * Handles inventory adjustments from creation to commit, working on the shared inv data context
 * that CreateDataContext opens. Create saves a new Open adjustment and its material lines against
 * a project warehouse and sets that warehouse to Suspended. Edit replaces the header and all lines
 * of an Open adjustment, and it can move the adjustment to another project warehouse. Commit runs
 * Edit first, then closes the adjustment, makes the warehouse Active again and sends signed
 * quantity changes through AveragePriceQuantityService. If that service fails, Commit sets the
 * statuses back. GetById and AdjMaterialConverter turn stored rows into AdjMaterialItem rows for
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.Business.Services;
using CommonObjects;
using System.Linq.Expressions;
namespace Inventory.Business.API
{
    /// <summary>
    /// Implements ITransactions&lt;Adjustment&gt;; the inv context and CreateDataContext come from
    /// BaseTransaction, and each public entry point besides AdjMaterialConverter calls
    /// CreateDataContext itself or through Edit.
    /// </summary>
    public class AdjustmentTransaction : BaseTransaction, ITransactions<Adjustment>
    {
        #region ITransactions<Adjustment> Members

       

        /// <summary>
        /// Saves the caller's latest header and lines through Edit before closing, so an adjustment
        /// that is not Open, or that has an unknown material, throws here before any status
        /// changes.
        /// </summary>
        public bool Commit(DomainObjects.Adjustment adjustment)
        {
            if (adjustment == null)
                throw new ArgumentNullException("adjustment");
            if (adjustment.Items.Count < 1)
                throw new ArgumentException("adjustment dosen't have items");

            // Edit calls CreateDataContext, so the query below runs on that same context and reads
            // the lines Edit has just saved, with their materials and areas included.
            if (this.Edit(adjustment))
            {
                var adjustmentDB = inv.Adjustment
                    .Include("AdjustmentMaterial.Material")
                    .Include("AdjustmentMaterial.Area")
                    .Include("ProjectWarehouse.Warehouse")
                    .Where(adj => adj.ID == adjustment.Id).FirstOrDefault();

                // Statuses are set by giving the reference a new EntityKey, without loading the
                // status entity; the warehouse goes back to Active because Create or Edit left it
                // Suspended.
                adjustmentDB.AdjustmentStatusReference.EntityKey = new EntityKey(
                   "InventoryEntities.AdjustmentStatus",
                   "ID", (int)TransactionStatus.Close);

                adjustmentDB.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                "InventoryEntities.WarehouseStatus",
                "ID", (int)WarehouseStatus.Active);

                adjustmentDB.SubmitDate = DateTime.Now;

                // Deducted lines are stored with a positive Quantity and a Deduct flag, so the
                // sign is applied here: a deducted line of 5 is sent as -5, an added line of 5 as
                // 5.
                var quantityChange = new QuantityChange { Warehouse = adjustmentDB.ProjectWarehouse.Warehouse.ID };
                foreach (var Material in adjustmentDB.AdjustmentMaterial)
                    quantityChange.Materials.Add(new MaterialWithQuantityAndArea { Material = Material.Material.ID, Quantity = Material.Deduct ? 0 - Material.Quantity : Material.Quantity, Area = (Area)Material.Area.ID });
                // The service is prepared from the change set here, but its own Commit only runs
                // after the adjustment's close has been saved.
                var service = Inventory.Business.Services.AveragePriceQuantityService.CalculateThenUpdateWarehouse(quantityChange);

                try
                {
                    // The close is saved before the service commits; if the service then reports
                    // failure, the adjustment goes back to Open and the warehouse to Suspended,
                    // and that is saved before false is returned.
                    inv.SaveChanges();
                    if (!service.Commit())
                    {
                        adjustmentDB.AdjustmentStatusReference.EntityKey = new EntityKey(
                        "InventoryEntities.AdjustmentStatus",
                        "ID", (int)TransactionStatus.Open);

                        adjustmentDB.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                        "InventoryEntities.WarehouseStatus",
                        "ID", (int)WarehouseStatus.Suspended);
                        inv.SaveChanges();

                        return false;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // An exception from either save or from the service commit is logged, and the
                    // service is rolled back before the statuses are reverted.
                    LoggingService.Log(e);
                    service.Rollback();
                    // A failure while reverting is only logged, so the caller still gets false and
                    // no second exception.
                    try
                    {
                        adjustmentDB.AdjustmentStatusReference.EntityKey = new EntityKey(
                        "InventoryEntities.AdjustmentStatus",
                        "ID", (int)TransactionStatus.Open);

                        adjustmentDB.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                        "InventoryEntities.WarehouseStatus",
                        "ID", (int)WarehouseStatus.Suspended);
                        inv.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Log(ex);
                    }
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Adds a new adjustment; the caller's Adjustment.Id is filled in only after the save
        /// succeeds.
        /// </summary>
        public bool Create(DomainObjects.Adjustment adjustment)
        {
            if (adjustment == null)
                throw new ArgumentNullException("adjustment");
            if (adjustment.Items.Count < 1)
                throw new ArgumentException("adjustment dosen't have items");

            this.CreateDataContext();

            int adjustmentTypeId = (int)WarehouseTransactionType.Adjustment;
            int activeWarehouseStatus = (int)WarehouseStatus.Active;
            // Only a warehouse returned by GetWarehouses for the Adjustment transaction type and
            // Active status can be used; any other id throws ArgumentOutOfRangeException.
            var warehouse = Warehouse.GetWarehouses(WarehouseTransactionType.Adjustment, WarehouseStatus.Active, true)
                                    .Where(w => w.ID == adjustment.Warehouse).FirstOrDefault();

            if (warehouse == null) throw new ArgumentOutOfRangeException("adjustment.Warehouse");

            var adjustmentDB = new Inventory.DAL.Adjustment
                               {
                                   CreationDate = adjustment.CreationDate,
                                   Comment = adjustment.Comment
                               };

            // The warehouse's ProjectWarehouse collection is loaded on demand, and its first entry
            // becomes the project warehouse that the adjustment belongs to.
            if (!warehouse.ProjectWarehouse.IsLoaded)
                warehouse.ProjectWarehouse.Load();

            int projectWarehouseId = warehouse.ProjectWarehouse.FirstOrDefault().ID;

            // The project warehouse is fetched again through inv with its Warehouse included, so
            // the status change below is made on an entity loaded in this context.
            adjustmentDB.ProjectWarehouse = inv.ProjectWarehouse.Include("Warehouse")
                                        .Where(pw => pw.ID == projectWarehouseId).FirstOrDefault();

            // A new adjustment starts Open, and its warehouse is held Suspended until Commit makes
            // it Active again or Edit moves the adjustment elsewhere.
            adjustmentDB.AdjustmentStatusReference.EntityKey = new EntityKey(
                "InventoryEntities.AdjustmentStatus",
                "ID", (int)TransactionStatus.Open);

            // setting warehouse status to suspended
            adjustmentDB.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                "InventoryEntities.WarehouseStatus",
                "ID", (int)WarehouseStatus.Suspended);


            // Each item becomes one line. A positive Deduct marks a deduction and is stored as the
            // quantity: Deduct 3 with Quantity 10 stores 3 with the flag set, and Deduct 0 stores
            // 10 without it. An unknown material id throws.
            foreach (var item in adjustment.Items)
            {
                var material = inv.Material.Where(v => v.ID == item.Id).FirstOrDefault();
                if (material == null) throw new ArgumentOutOfRangeException("adjustment.Material");
                var deduct = (item.Deduct > 0);

                var adjMaterail = new Inventory.DAL.AdjustmentMaterial
                {
                    Quantity = deduct ? item.Deduct : item.Quantity,
                    Deduct = deduct,
                    CurrentQuantity = item.CurrentQuantity,
                    Material = material,
                    AreaID = (int)item.Area
                };
                // AreaID and AreaReference are both set to the same area id, so the scalar and the
                // reference agree when the line is saved.
                adjMaterail.AreaReference.EntityKey = new EntityKey(
                    "InventoryEntities.Area",
                    "ID", (int)item.Area);

                adjustmentDB.AdjustmentMaterial.Add(adjMaterail);
            }

            this.inv.AddToAdjustment(adjustmentDB);
            this.inv.SaveChanges();
            // The id generated by the save is copied back so the caller can pass the same object
            // to Edit or Commit.
            adjustment.Id = adjustmentDB.ID;
            return true;

        }

        /// <summary>
        /// Replaces the header fields and every line of an existing adjustment; it throws
        /// ArgumentOutOfRangeException if the id is unknown and ArithmeticException unless the
        /// status is Open.
        /// </summary>
        public bool Edit(DomainObjects.Adjustment adjustment)
        {
            if (adjustment == null)
                throw new ArgumentNullException("adjustment");
            if (adjustment.Items.Count < 1)
                throw new ArgumentException("adjustment dosen't have items");

            this.CreateDataContext();

            var adjustmentDB = inv.Adjustment.Include("AdjustmentMaterial")
                .Include("AdjustmentStatus")
                .Include("ProjectWarehouse.Warehouse")
                .Where(a => a.ID == adjustment.Id).FirstOrDefault();

            if (adjustmentDB == null)
                throw new ArgumentOutOfRangeException("adjustment");

            if (adjustmentDB.AdjustmentStatus.ID != (int)TransactionStatus.Open)
                throw new System.ArithmeticException("Only Open Adjustment can be edit");

            adjustmentDB.CreationDate = adjustment.CreationDate;
            adjustmentDB.Comment = adjustment.Comment;

            // adjustment.Warehouse is compared with the ProjectWarehouse ID, so it holds a project
            // warehouse id; the block below runs only when the adjustment moves.
            if (adjustmentDB.ProjectWarehouse.ID != adjustment.Warehouse)
            {

                // The target is accepted only if its warehouse is Suspended or has a transaction
                // type entry with TransactionID 9; otherwise ArgumentOutOfRangeException is
                // thrown.
                var warehouse = this.inv.ProjectWarehouse.Include("Warehouse.WarehouseStatus")
                        .Where(pw => pw.ID == adjustment.Warehouse
                            && (pw.Warehouse.WarehouseStatus.ID == (int)WarehouseStatus.Suspended 
                                    || pw.Warehouse.TransactionType.Where(t => t.TransactionID == 9).FirstOrDefault() != null)).FirstOrDefault();

                if (warehouse == null) throw new ArgumentOutOfRangeException("adjustment.Warehouse");

                // The new warehouse is suspended and the old one made Active again before the link
                // is switched, so only the warehouse that holds the open adjustment stays
                // suspended.
                warehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                                                "InventoryEntities.WarehouseStatus",
                                                "ID", (int)WarehouseStatus.Suspended);

                adjustmentDB.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new EntityKey(
                                                    "InventoryEntities.WarehouseStatus",
                                                    "ID", (int)WarehouseStatus.Active);
                adjustmentDB.ProjectWarehouse = warehouse;


            }

            // Old lines are cleared and saved before the new ones are added, so the stored lines
            // are fully replaced by adjustment.Items and no old line survives.
            adjustmentDB.AdjustmentMaterial.Clear();
            this.inv.SaveChanges();


            // Builds each line the same way as Create, so positive Deduct values become flagged
            // deduction lines.
            foreach (var item in adjustment.Items)
            {
                var material = inv.Material.Where(v => v.ID == item.Id).FirstOrDefault();
                if (material == null) throw new ArgumentOutOfRangeException("adjustment.Material");
                var deduct = (item.Deduct > 0);
                var adjMaterail = new Inventory.DAL.AdjustmentMaterial
                {
                    Quantity = deduct ? item.Deduct : item.Quantity,
                    Deduct = deduct,
                    CurrentQuantity = item.CurrentQuantity,
                    Material = material,
                    AreaID = (int)item.Area
                };
                adjMaterail.AreaReference.EntityKey = new EntityKey("InventoryEntities.Area", "ID", (int)item.Area);

                adjustmentDB.AdjustmentMaterial.Add(adjMaterail);
            }
            this.inv.SaveChanges();
            return true;

        }

        /// <summary>
        /// Returns null for an unknown id, but throws ArgumentOutOfRangeException for ids below 1.
        /// </summary>
        public DomainObjects.Adjustment GetById(int Id)
        {
            if (Id < 1)
                throw new ArgumentOutOfRangeException("ID");

            this.CreateDataContext();

            var adjustment = inv.Adjustment.Include("AdjustmentMaterial")
                .Include("AdjustmentStatus")
                .Include("ProjectWarehouse")
                .Where(a => a.ID == Id).FirstOrDefault();

            if (adjustment == null) return null;

            var adjustmentDomain = new Inventory.Business.DomainObjects.Adjustment
                {
                    Id = adjustment.ID,
                    CreationDate = adjustment.CreationDate,
                    Status = (TransactionStatus)adjustment.AdjustmentStatus.ID,
                    Warehouse = adjustment.ProjectWarehouse.ID,
                    Comment = adjustment.Comment
                };

            foreach (var item in adjustment.AdjustmentMaterial)
            {
                // Material and its UOM are loaded lazily per line because the query above includes
                // only the lines themselves.
                if (!item.MaterialReference.IsLoaded) item.MaterialReference.Load();
                if (!item.Material.UOMReference.IsLoaded) item.Material.UOMReference.Load();

                // Splits the stored quantity back by the flag, undoing Create and Edit: a stored 3
                // with Deduct set gives Quantity 0 and Deduct 3, and without the flag it gives
                // Quantity 3 and Deduct 0.
                adjustmentDomain.Items.Add(new AdjMaterialItem
                    {
                        Id = item.Material.ID,
                        Code = item.Material.Code,
                        OldCode = item.Material.OldCode,
                        Name = item.Material.Name,
                        Area = (Area)item.AreaID,
                        Quantity = item.Deduct ? 0 : item.Quantity,
                        Deduct = item.Deduct ? item.Quantity : 0,
                        CurrentQuantity = item.CurrentQuantity,
                        UOM = item.Material.UOM.Name,
                        AreaID = item.AreaID
                    });
            }


            return adjustmentDomain;
        }


        #endregion

        #region Adjustment Special Convertion
        /// <summary>
        /// Builds one row per storage area of a material, taking current quantities from its first
        /// WarehouseMaterial row; UOM is loaded each time.
        /// </summary>
        public List<AdjMaterialItem> AdjMaterialConverter(Inventory.DAL.Material material)
        {
            material.UOMReference.Load();
            if (material.IsOnsite)
                return new List<AdjMaterialItem>()
                    {
                        new AdjMaterialItem()
                            {
                                // An onsite material gets a single OnSite row.
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.OnSite,
                                CurrentQuantity = material.WarehouseMaterial.First().OnSiteQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.OnSite
                            }
                    };
            else if (!material.Inspection && !material.HasExpirationDate)
                return new List<AdjMaterialItem>()
                    {
                        new AdjMaterialItem()
                            {
                                // A material with neither inspection nor an expiration date gets
                                // Inventory and Quarantine rows.
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.Inventory,
                                CurrentQuantity = material.WarehouseMaterial.First().InventoryQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.Inventory
                            },
                            new AdjMaterialItem()
                            {
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.Quarantine,
                                CurrentQuantity = material.WarehouseMaterial.First().QuarantineQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.Quarantine
                            }
                    };
            else
                return new List<AdjMaterialItem>()
                    {
                        new AdjMaterialItem()
                            {
                                // Any other material also gets an Inspection row between Inventory
                                // and Quarantine.
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.Inventory,
                                CurrentQuantity = material.WarehouseMaterial.First().InventoryQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.Inventory
                            },
                            new AdjMaterialItem()
                            {
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.Inspection,
                                CurrentQuantity = material.WarehouseMaterial.First().InspectionQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.Inspection
                            },
                            new AdjMaterialItem()
                            {
                                Id = material.ID,
                                Code = material.Code,
                                OldCode = material.OldCode,
                                Name = material.Name,
                                Area = Area.Quarantine,
                                CurrentQuantity = material.WarehouseMaterial.First().QuarantineQuantity,
                                UOM = material.UOM.Name,
                                AreaID = (int)Area.Quarantine
                            }
                    };

        }

        #endregion 

    }
}
