/*
 * Moves material between project warehouses in two steps and reads transfers back as domain
 * objects. Send checks the sending warehouse and each item, saves a transfer row with status 1,
 * and books negative quantity changes for the sender. Receive loads that row, moves it to status 2
 * and books the recorded quantities and costs into the receiving warehouse. Both steps reserve a
 * transaction code, prepare a price/quantity update, group the two, save the entity changes first
 * and only then commit the group. They undo the saved row or status if the commit fails or throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using System.Web;

using Inventory.Business.DomainObjects;
using Inventory.Business.Services;

using Common = CommonObjects;

namespace Inventory.Business.API
{
    public class TransferTransaction : BaseTransaction
    {
        /// <summary>
        /// Returns true once the row is saved and the grouped commit succeeds, and writes the new
        /// ID into transfer.Id. Returns false, after undoing the save, when the commit fails or a
        /// later step throws. Bad input or a failure before the first save throws instead.
        /// </summary>
        public bool Send(Transfer transfer)
        {
            DAL.ProjectWarehouse sendingProjectWarehouse;

            if (transfer == null)
                throw new ArgumentNullException("transfer");

            // An empty item list is rejected, so every saved transfer has at least one material
            // row.
            if (transfer.Items.Count < 1)
                throw new ArgumentException("transfer dosen't have items");

            CreateDataContext();

            int transactionTypeId = WarehouseTransactionType.TransferOut.GetHashCode();
            int activeState = (int)(WarehouseStatus.Active);

            // Only a project warehouse whose warehouse is active and allows the TransferOut
            // transaction type can send; otherwise the query yields null and the call throws
            // below.
            sendingProjectWarehouse = inv.ProjectWarehouse.Include("Warehouse").
                Where(pw => pw.ID == transfer.SendingWarehouse &&
                            pw.Warehouse.WarehouseStatus.ID == activeState &&
                            pw.Warehouse.TransactionType.Where(t => t.TransactionID == transactionTypeId).FirstOrDefault() != null).FirstOrDefault();

            if (sendingProjectWarehouse == null)
                throw new ArgumentOutOfRangeException("adjustment.Warehouse");

            Inventory.DAL.Transfer dataTransfer = new DAL.Transfer()
            {
                CreateDate = transfer.CreateDate,
                OutManualNumber = transfer.OutManualNumber,
                Title = transfer.Title,
                FromProjectWarehouse = sendingProjectWarehouse,
            };
            // Status 1 is the only status Receive accepts; the receiving project warehouse is
            // attached by key alone and is not loaded here.
            dataTransfer.TransferStatusReference.EntityKey =
                    new EntityKey("InventoryEntities.TransferStatus", "ID", 1);
            dataTransfer.ToProjectWarehouseReference.EntityKey =
                new EntityKey("InventoryEntities.ProjectWarehouse", "ID", transfer.RecievingWarehouse);

            // Adding the row to the context writes nothing; it reaches the database only at
            // SaveChanges in the try block below.
            inv.AddToTransfer(dataTransfer);

            //next is adding transferMateril rows and calculate quantity and price
            QuantityChange qc = new QuantityChange()
            {
                Warehouse = dataTransfer.FromProjectWarehouse.Warehouse.ID
            };

            foreach (TransferMaterialItem item in transfer.Items)
            {
                // Finds the sending warehouse's stock row for this material; if the material is
                // not stocked there, the whole send throws before anything is saved.
                DAL.WarehouseMaterial dataWarehouseMeterial = inv.WarehouseMaterial.Include("Material").Where(wm => wm.Material.ID == item.Id).Where(wm => wm.Warehouse.ProjectWarehouse.Where(pw => pw.ID == transfer.SendingWarehouse).FirstOrDefault() != null).FirstOrDefault();

                if (dataWarehouseMeterial == null)                
                    throw new ArgumentException("transfer.Sernder warehouse doesn't contain MaterialID = " + item.Id);
                // The quantity is negated because stock leaves the sender, e.g. an item of 5 units
                // becomes a change of -5. It is booked in the on-site or inventory area according
                // to the material's IsOnsite flag.
                qc.Materials.Add(new MaterialWithQuantityAndArea()
                {
                    Material = item.Id,
                    Quantity = 0 - item.Quantity,
                    Area = (Area)(dataWarehouseMeterial.Material.IsOnsite ? Area.OnSite : Area.Inventory)
                }
                    );

                // Quantity and Cost stored here are what Receive later books into the receiving
                // warehouse.
                dataTransfer.TransferMaterial.Add(
                    new DAL.TransferMaterial()
                    {
                        Available = item.Available,
                        Quantity = item.Quantity,
                        Cost = item.Cost,
                        Material = dataWarehouseMeterial.Material
                    }
                    );
            }

            // GetCode fills transfercode and returns a commitable for the reservation, which must
            // later be committed or rolled back; the code's text and serial become the outgoing
            // codes.
            TransactionCode transfercode = new TransactionCode();
            ICommitable transferCodeAdjustment = TransactionCodeGenerator.GetCode(
                transfercode, TransactionDirection.Out, dataTransfer.FromProjectWarehouse.Warehouse.ID);
            dataTransfer.OutFullCode = transfercode.ToString();
            dataTransfer.OutCode = transfercode.Serial;

            ICommitable priceQuantityCommitable;
            try
            {
                // If this calculation throws, the already reserved code is rolled back before the
                // exception propagates, so no reservation is left pending.
                priceQuantityCommitable = AveragePriceQuantityService.CalculateThenUpdateWarehouse(qc);
            }
            catch
            {
                transferCodeAdjustment.Rollback();
                throw;
            }

            // Grouping lets one Commit or Rollback cover both the stock update and the code
            // reservation.
            ICommitable toCommit = CommitableGrouping.Group((ITwoStepCommitable)priceQuantityCommitable, (ITwoStepCommitable)transferCodeAdjustment);

            bool transferSaved = false;
            try
            {
                // The transfer is saved before the group commits, so a failed commit leaves a
                // saved row that has to be deleted again.
                inv.SaveChanges();
                transferSaved = true;

                // On a failed commit the saved transfer is deleted, so no transfer remains without
                // its stock change.
                if (toCommit.Commit() == false)
                {
                    inv.DeleteObject(dataTransfer);
                    inv.SaveChanges();

                    return false;
                }

                transfer.Id = dataTransfer.ID;

                return true;
            }
            catch (Exception e)
            {
                Common.LoggingService.Log(e);
                toCommit.Rollback();
                // Deletes only a row that was saved and not already marked deleted, so an
                // exception thrown by the delete in the failed-commit branch does not cause a
                // second delete.
                if (transferSaved && dataTransfer.EntityState != EntityState.Deleted)
                {
                    inv.DeleteObject(dataTransfer);
                    inv.SaveChanges();
                }

                return false;
            }

        }

        /// <summary>
        /// Marks a transfer saved by Send as received and books its stored rows into the receiving
        /// warehouse. Returns true when the save and the grouped commit both succeed. On failure it
        /// puts the status back to 1, so the transfer can be received again, and returns false.
        /// </summary>
        public bool Receive(Transfer transfer)
        {
            if (transfer == null)
                throw new ArgumentNullException("transfer");

            if (transfer.Id < 1)
                throw new ArgumentException("transfer");

            CreateDataContext();

            Inventory.DAL.Transfer dataTransfer = inv.Transfer.Include("ToProjectWarehouse.Warehouse").
                Include("FromProjectWarehouse.Warehouse").Include("TransferStatus").Include("TransferMaterial.Material").
                Where(t => t.ID == transfer.Id).FirstOrDefault();

            if (dataTransfer == null)
                throw new ArgumentException("transfer");

            // Only status 1 can be received, so a second call on the same transfer throws instead
            // of booking the stock twice.
            if (dataTransfer.TransferStatus.ID != 1)
                throw new Common.ElnolorException("Unable to receive a Transfer that already received");

            dataTransfer.TransferStatus = inv.TransferStatus.Where(ts => ts.ID == 2).First();
            dataTransfer.ReceivedDate = transfer.ReceivedDate;
            dataTransfer.InManualNumber = transfer.InManualNumber;

            // Unlike Send, this change carries prices: each row's send-time cost goes in with a
            // positive quantity, e.g. 5 units sent at 2.50 arrive as +5 at 2.50.
            PriceQuantityChange pq = new PriceQuantityChange()
            {
                Warehouse = dataTransfer.ToProjectWarehouse.Warehouse.ID
            };

            foreach (DAL.TransferMaterial material in dataTransfer.TransferMaterial)
                pq.Materials.Add(new MaterialWithQuantityAndAreaAndPrice()
                {
                    Material = material.Material.ID,
                    Quantity = material.Quantity,
                    Price = material.Cost,
                    Area = (Area)(material.Material.IsOnsite ? Area.OnSite : Area.Inventory)
                }
                );

            TransactionCode transfercode = new TransactionCode();
            // Same reservation pattern as Send, but in the incoming direction for the receiving
            // warehouse; the result becomes the incoming codes.
            ICommitable transferCodeAdjustment = TransactionCodeGenerator.GetCode(
                transfercode, TransactionDirection.In, dataTransfer.ToProjectWarehouse.Warehouse.ID);
            dataTransfer.InFullCode = transfercode.ToString();
            dataTransfer.InCode = transfercode.Serial;

            ICommitable priceQuantityCommitable;
            try
            {
                priceQuantityCommitable = AveragePriceQuantityService.CalculateThenUpdateWarehouse(pq);
            }
            catch
            {
                transferCodeAdjustment.Rollback();
                throw;
            }

            ICommitable toCommit = CommitableGrouping.Group((ITwoStepCommitable)priceQuantityCommitable, (ITwoStepCommitable)transferCodeAdjustment);
            bool transferSaved = false;
            try
            {
                inv.SaveChanges();
                transferSaved = true;

                if (toCommit.Commit() == false)
                {
                    // Receipt is undone by pointing the status back to 1 rather than by deleting,
                    // because the row existed before this call.
                    dataTransfer.TransferStatusReference.EntityKey = new EntityKey("InventoryEntities.TransferStatus", "ID", 1);
                    inv.SaveChanges();

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Common.LoggingService.Log(e);
                toCommit.Rollback();
                // The status is reset only after a successful first save; before it, the database
                // still holds status 1.
                if (transferSaved)
                {
                    dataTransfer.TransferStatusReference.EntityKey = new EntityKey("InventoryEntities.TransferStatus", "ID", 1);
                    inv.SaveChanges();
                }

                return false;
            }
        }

        /// <summary>
        /// Throws for ids below 1 and returns null when no transfer has the id. Otherwise it copies
        /// the header fields and builds one TransferMaterialItem per material row.
        /// </summary>
        public Transfer GetById(int Id)
        {
            if (Id < 1)
                throw new ArgumentOutOfRangeException("ID");

            CreateDataContext();

            Inventory.DAL.Transfer dataTransfer = inv.Transfer.Include("ToProjectWarehouse").
                Include("FromProjectWarehouse").Include("TransferStatus").Include("TransferMaterial.Material").
                Where(t => t.ID == Id).FirstOrDefault();

            if (dataTransfer == null)
                return null;

            Transfer transfer = new Transfer()
            {
                Id = Id,
                SendingWarehouse = dataTransfer.FromProjectWarehouse.ID,
                RecievingWarehouse = dataTransfer.ToProjectWarehouse.ID,
                InCode = dataTransfer.InCode,
                OutCode = dataTransfer.OutCode,
                InManualNumber = dataTransfer.InManualNumber,
                OutManualNumber = dataTransfer.OutManualNumber,
                CreateDate = dataTransfer.CreateDate,
                ReceivedDate = dataTransfer.ReceivedDate,
                Title = dataTransfer.Title,
                Status = (TransferStatus)dataTransfer.TransferStatus.ID,
                InFullCode = dataTransfer.InFullCode,
                OutFullCode = dataTransfer.OutFullCode
            };

            foreach (DAL.TransferMaterial material in dataTransfer.TransferMaterial)
            {
                // The material and its UOM are loaded on demand when not already loaded, since
                // UOM.Name is read below.
                if (!material.MaterialReference.IsLoaded) material.MaterialReference.Load();

                if (!material.Material.UOMReference.IsLoaded)
                    material.Material.UOMReference.Load();
                transfer.Items.Add(
                    new TransferMaterialItem()
                    {
                        Id = material.Material.ID,
                        Code = material.Material.Code,
                        OldCode = material.Material.OldCode,
                        Name = material.Material.Name,
                        Cost = material.Cost,
                        Quantity = material.Quantity,
                        Area = (Area)(material.Material.IsOnsite ? Area.OnSite : Area.Inventory),
                        UOM = material.Material.UOM.Name,
                        Available = Convert.ToDecimal(material.Available)
                    }
                    );
            }

            return transfer;
        }
        #region XML Converter
        /// <summary>
        /// Builds an item from a material's stock data, taking cost and available quantity from its
        /// first WarehouseMaterial row; a material with no such row makes this throw. Available is
        /// the on-site quantity for on-site materials and the inventory quantity otherwise,
        /// matching the chosen Area.
        /// </summary>
        public TransferMaterialItem TransferMaterialConverter(DAL.Material material)
        {
            if (!material.UOMReference.IsLoaded)
                material.UOMReference.Load();
            return new TransferMaterialItem()
            {
                Id = material.ID,
                Code = material.Code,
                OldCode = material.OldCode,
                Name = material.Name,
                Area = (Area)(material.IsOnsite ? Area.OnSite : Area.Inventory),
                Cost = material.WarehouseMaterial.FirstOrDefault().AvgCost,
                Available = material.IsOnsite ? material.WarehouseMaterial.First().OnSiteQuantity : material.WarehouseMaterial.First().InventoryQuantity,
                UOM = material.UOM.Name,
            };
        }
        #endregion

    }
}
