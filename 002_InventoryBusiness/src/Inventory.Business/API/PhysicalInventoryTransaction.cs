/*
 * Saves physical inventory counts through the inherited entity context inv and turns a finished
 * count into warehouse quantities. Create writes a new count header with its material lines and
 * marks the chosen warehouse suspended; Edit rewrites the lines and moves that suspension when the
 * warehouse changes. Commit first runs Edit to save the latest lines, then reloads the record,
 * closes it, reactivates the warehouse and passes the counted quantities to
 * AveragePriceQuantityService. If that step fails, the record is reopened and the warehouse
 * suspended again. GetById maps a stored count back to the domain object, and PIMaterialConverter
 * builds the expected-quantity rows for one material, one row per area.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Web;
using Inventory.Business.DomainObjects;
using System.Data.Objects;
using Inventory.Business.Services;
using CommonObjects;

namespace Inventory.Business.API
{
    public class PhysicalInventoryTransaction: BaseTransaction ,ITransactions<PhysicalInventory>
    {
        public bool Commit(PhysicalInventory physicalInventory)
        {
            if (physicalInventory == null) throw new ArgumentNullException("physicalInventory");
            if (physicalInventory.Items.Count < 1) throw new ArgumentException("physicalInventory dosen't have items");
            // Edit runs first, so the submitted lines are saved and the context prepared by Edit's
            // CreateDataContext is the one used below; Edit either returns true or throws.
            if (!this.Edit(physicalInventory)) return false;
            // Reloads the record with each line's material and area and with the warehouse,
            // because the quantity change built below reads all three.
            var adp = inv.PhysicalInventory.Include("PhysicalInventoryMaterial.Material")
                        .Include("PhysicalInventoryMaterial.Area").Include("ProjectWarehouse.Warehouse")
                        .Where(pi => pi.ID == physicalInventory.Id).FirstOrDefault();
           

            // Closing the count and reactivating the warehouse are tracked here but only written
            // by the first SaveChanges in the try block.
            adp.PInvStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.PInvStatus", "ID", TransactionStatus.Close.GetHashCode());
            adp.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Active.GetHashCode());
            adp.SubmitDate = DateTime.Now;

            // Each stored line becomes one material entry carrying its counted quantity, not the
            // expected one: a line for material 5 counted at 12 in the quarantine area gives
            // Material 5, Quantity 12, Area taken from that line's area ID.
            var quantityChange = new QuantityChange
            {
                Warehouse = adp.ProjectWarehouse.Warehouse.ID
            };
            foreach (var item in adp.PhysicalInventoryMaterial)
                quantityChange.Materials.Add(new MaterialWithQuantityAndArea
                {
                    Material = item.Material.ID,
                    Quantity = item.CountedQuantity,
                    Area = (Area)item.Area.ID
                });

            // SetWarehouse returns an object that is committed or rolled back below; nothing is
            // applied to quantities until its Commit runs.
            var commitable = AveragePriceQuantityService.SetWarehouse(quantityChange);
            var saved = false;

            try
            {
                // The closed status is saved before the quantity commit, so every failure after
                // this point must reopen the record with a second save.
                inv.SaveChanges();
                saved = true;
                // A false result from the quantity commit returns the count to Open and the
                // warehouse to Suspended, which lets the count be edited and committed again.
                if (!commitable.Commit())
                {
                    adp.PInvStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.PInvStatus", "ID", TransactionStatus.Open.GetHashCode());
                    adp.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Suspended.GetHashCode());
                    inv.SaveChanges();
                    return false;
                }
                return true;
            }
            catch (Exception x)
            {
                // The saved flag tells whether the closing save reached the database; only then
                // must the status change be written back. The rollback of the quantity change
                // happens in either case.
                LoggingService.Log(x);
                commitable.Rollback();
                if (saved)
                {
                    adp.PInvStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.PInvStatus", "ID", TransactionStatus.Open.GetHashCode());
                    adp.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Suspended.GetHashCode());
                    inv.SaveChanges();
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true or throws; an unknown warehouse or material throws before this method calls
        /// SaveChanges.
        /// </summary>
        public bool Create(PhysicalInventory physicalInventory)
        {
            if (physicalInventory == null) throw new ArgumentNullException("physicalInventory");
            if (physicalInventory.Items.Count < 1) throw new ArgumentException("physicalInventory dosen't have items");

            CreateDataContext();

            // Only warehouses returned by GetWarehouses for the physical inventory transaction
            // type in Active status qualify, so a warehouse that another open count has already
            // suspended cannot be chosen.
            var warehouse = Warehouse.GetWarehouses(WarehouseTransactionType.PhysicalInventory, WarehouseStatus.Active, true)
                .Where(w => w.ID == physicalInventory.Warehouse).FirstOrDefault();
            if (warehouse == null) throw new ArgumentOutOfRangeException("physicalInventory.Warehouse");
            warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Suspended.GetHashCode());
            var inventoryPhysical = new DAL.PhysicalInventory
            {
                CreationDate = physicalInventory.CreationDate,
            };
            
            // The warehouse's project-warehouse link is loaded on demand, and its first entry's ID
            // is the one stored on the count.
            if (!warehouse.ProjectWarehouse.IsLoaded) warehouse.ProjectWarehouse.Load();
            int projectWarehouseId = warehouse.ProjectWarehouse.FirstOrDefault().ID;
            // The project warehouse is fetched again with its Warehouse included, because the
            // status key on the next lines is set through that navigation.
            inventoryPhysical.ProjectWarehouse = inv.ProjectWarehouse.Include("Warehouse").Where(pw => pw.ID == projectWarehouseId).FirstOrDefault();

            // A new count starts Open; its status and every line's area are set by key value only,
            // without loading those rows.
            inventoryPhysical.PInvStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.PInvStatus", "ID", TransactionStatus.Open.GetHashCode()); ;
            inventoryPhysical.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Suspended.GetHashCode());
            foreach (var item in physicalInventory.Items)
            {
                var material = inv.Material.Where(v => v.ID == item.Id).FirstOrDefault();
                if (material == null) throw new ArgumentOutOfRangeException("physicalInventory.Material");
                var place = new DAL.PhysicalInventoryMaterial
                {
                    CountedQuantity = item.Quantity,
                    ExpectedQuantity = item.Expected,
                    Material = material,
                    AreaID = (int)item.Area
                };
                // The area is set both as AreaID and as the reference key, with the same integer
                // value of the item's area.
                place.AreaReference.EntityKey = new System.Data.EntityKey("InventoryEntities.Area", "ID", ((int)item.Area));
                inventoryPhysical.PhysicalInventoryMaterial.Add(place);
            }
            inv.AddToPhysicalInventory(inventoryPhysical);
            inv.SaveChanges();
            // Both values are written back to the caller: Id becomes the new key, and Warehouse
            // changes from the warehouse ID it was matched on to the project-warehouse ID, which
            // is the form Edit and GetById use.
            physicalInventory.Id = inventoryPhysical.ID;
            physicalInventory.Warehouse = projectWarehouseId;
            return true;
        }

        /// <summary>
        /// Replaces the header date, the warehouse and all lines of an open count with the caller's
        /// values; a closed count throws instead of being edited.
        /// </summary>
        public bool Edit(PhysicalInventory physicalInventory)
        {
            if (physicalInventory == null) throw new ArgumentNullException("physicalInventory");
            if (physicalInventory.Items.Count < 1) throw new ArgumentException("physicalInventory dosen't have items");
            
            CreateDataContext();
            var inventoryPhysical = inv.PhysicalInventory.Include("PhysicalInventoryMaterial")
                                                            .Include("ProjectWarehouse.Warehouse")
                                                            .Include("PInvStatus")
                                                            .Where(p => p.ID == physicalInventory.Id).FirstOrDefault();
            if (inventoryPhysical == null) throw new ArgumentOutOfRangeException("physicalInventory");
            if (inventoryPhysical.PInvStatus.ID == TransactionStatus.Close.GetHashCode()) throw new ArgumentOutOfRangeException("physicalInventory", "Unable to edit closed PhysicalInventory");
            inventoryPhysical.CreationDate = physicalInventory.CreationDate;
            
            // Warehouse is compared with the stored project-warehouse ID, so callers must pass
            // that ID, as Create and GetById return it.
            if (physicalInventory.Warehouse != inventoryPhysical.ProjectWarehouse.ID)
            {
                // The new project warehouse must match the given ID and pass the literal status
                // and transaction-type filters in this query; otherwise the edit throws before
                // anything is saved.
                var projectWarehouse = inv.ProjectWarehouse.Include("Warehouse.WarehouseStatus").Where(pw => pw.ID == physicalInventory.Warehouse && pw.Warehouse.WarehouseStatus.ID == 2 && pw.Warehouse.TransactionType.Where(t => t.TransactionID == 8).FirstOrDefault() != null).FirstOrDefault();
                if (projectWarehouse == null) throw new ArgumentOutOfRangeException("physicalInventory.Warehouse");
                projectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Suspended.GetHashCode());
                // The suspension moves with the count: the new warehouse is suspended, the old one
                // returns to Active, and only then is the link switched.
                inventoryPhysical.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", WarehouseStatus.Active.GetHashCode());
                inventoryPhysical.ProjectWarehouse = projectWarehouse;
                inventoryPhysical.PhysicalInventoryMaterial.Clear();
            }
            else
            {
                // Both branches drop all existing lines, so the caller's Items list always becomes
                // the complete set of lines.
                inventoryPhysical.PhysicalInventoryMaterial.Clear();
            }
            // This save writes the header changes and the cleared lines before the new lines are
            // built, so a missing material in the loop throws after that save has already
            // happened.
            inv.SaveChanges();
            foreach (var item in physicalInventory.Items)
            {
                var material = inv.Material.Where(v => v.ID == item.Id).FirstOrDefault();
                if (material == null) throw new ArgumentOutOfRangeException("physicalInventory.Material");
                var place = new DAL.PhysicalInventoryMaterial
                {
                    CountedQuantity = item.Quantity,
                    ExpectedQuantity = item.Expected,
                    Material = material,
                    AreaID = (int)item.Area
                };
                place.AreaReference.EntityKey = new System.Data.EntityKey("InventoryEntities.Area", "ID", ((int)item.Area));
                inventoryPhysical.PhysicalInventoryMaterial.Add(place);
            }
            // The second save writes the rebuilt lines; the returned Id is unchanged because an
            // edit never creates a new header.
            inv.SaveChanges();
            physicalInventory.Id = inventoryPhysical.ID;
            return true;
        }

        /// <summary>
        /// Returns null for an unknown ID and throws for an ID below 1; Status is cast directly
        /// from the stored status ID.
        /// </summary>
        public PhysicalInventory GetById(int Id)
        {
            if (Id < 1) throw new ArgumentOutOfRangeException("ID");
            CreateDataContext();
            var inv_physical = inv.PhysicalInventory.Include("PhysicalInventoryMaterial")
                                                    .Include("PInvStatus")
                                                    .Include("ProjectWarehouse")
                                                    .Where(ob => ob.ID == Id).FirstOrDefault();
            if (inv_physical == null) return null;
            var physicalInv = new PhysicalInventory
            {
                Id = inv_physical.ID,
                CreationDate = inv_physical.CreationDate,
                Status = (DomainObjects.TransactionStatus)inv_physical.PInvStatus.ID,
                Warehouse = inv_physical.ProjectWarehouse.ID
            };
            try
            {
                foreach (var ob in inv_physical.PhysicalInventoryMaterial)
                {
                    // Each line's material and that material's unit of measure are loaded on
                    // demand, one pair per line, because the query above includes only the lines
                    // themselves.
                    if (!ob.MaterialReference.IsLoaded) ob.MaterialReference.Load();
                    if (!ob.Material.UOMReference.IsLoaded) ob.Material.UOMReference.Load();
                    physicalInv.Items.Add(new PIMaterialItem{
                        Id = ob.Material.ID,
                        Code = ob.Material.Code,
                        OldCode = ob.Material.OldCode,
                        Name = ob.Material.Name,
                        Expected = ob.ExpectedQuantity,
                        Quantity = ob.CountedQuantity,
                        Area = (DomainObjects.Area)ob.AreaID,
                        UOM =ob.Material.UOM.Name});
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return physicalInv;
        }

       /// <summary>
       /// The expected quantity of every row comes from the material's first WarehouseMaterial
       /// entry, and the area set depends on flags. An on-site material gives one OnSite row,
       /// without OldCode; a material without inspection and without an expiration date gives
       /// Inventory and Quarantine rows; any other material gives Inventory, Inspection and
       /// Quarantine rows.
       /// </summary>
       public List<PIMaterialItem> PIMaterialConverter(DAL.Material material)
        {
           if (!material.UOMReference.IsLoaded) material.UOMReference.Load();
            if (material.IsOnsite) return new List<PIMaterialItem>() { new PIMaterialItem 
                                                                    {
                                                                        Id = material.ID,
                                                                        Code = material.Code,
                                                                        Name = material.Name,
                                                                        Area = Area.OnSite,
                                                                        Expected = material.WarehouseMaterial.First().OnSiteQuantity,
                                                                        UOM = material.UOM.Name
                                                                    } };
            // For example, a material with Inspection false and HasExpirationDate false gets two
            // rows, with expected values InventoryQuantity and QuarantineQuantity.
            if (!material.Inspection && !material.HasExpirationDate) return new List<PIMaterialItem>(){new PIMaterialItem {Id = material.ID, 
                                                                                              Code= material.Code, 
                                                                                              OldCode = material.OldCode,
                                                                                              Name=material.Name, 
                                                                                              Area=Area.Inventory, 
                                                                                              Expected=material.WarehouseMaterial.First().InventoryQuantity, 
                                                                                              UOM=material.UOM.Name},
                                                                         new PIMaterialItem {Id = material.ID, 
                                                                                             Code= material.Code, 
                                                                                             OldCode = material.OldCode,
                                                                                             Name=material.Name, 
                                                                                             Area=Area.Quarantine, 
                                                                                             Expected=material.WarehouseMaterial.First().QuarantineQuantity, 
                                                                                              UOM=material.UOM.Name}};
           // This branch is reached when Inspection is true or HasExpirationDate is true; only
           // this branch adds an Inspection row, filled from InspectionQuantity.
           return  new List<PIMaterialItem>(){new PIMaterialItem {Id = material.ID, 
                                                                  Code= material.Code,
                                                                  OldCode = material.OldCode, 
                                                                  Name=material.Name, 
                                                                  Area= Area.Inventory, 
                                                                  Expected = material.WarehouseMaterial.First().InventoryQuantity, 
                                                                  UOM=material.UOM.Name}, 
                                            new PIMaterialItem {Id = material.ID, 
                                                                Code= material.Code,
                                                                OldCode = material.OldCode, 
                                                                Name=material.Name, 
                                                                Area=Area.Inspection, 
                                                                Expected=material.WarehouseMaterial.First().InspectionQuantity, 
                                                                UOM=material.UOM.Name},
                                            new PIMaterialItem {Id = material.ID, 
                                                                Code= material.Code,
                                                                OldCode = material.OldCode, 
                                                                Name=material.Name, 
                                                                Area=Area.Quarantine, 
                                                                Expected=material.WarehouseMaterial.First().QuarantineQuantity, 
                                                                UOM=material.UOM.Name}};
        }

    }

}
