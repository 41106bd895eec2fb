/*
 * Creates, edits and submits area movements, which move materials from one area of a warehouse to
 * another, all through the shared entity context inv that CreateDataContext sets up. Creating, and
 * editing that changes the warehouse, reserves a transaction code from TransactionCodeGenerator as
 * an ICommitable, saves the movement, then commits the code, undoing the saved change if the
 * commit fails. Submitting first runs EditMovement to save the caller's data, then closes the
 * movement and hands its materials to AveragePriceQuantityService, again saving before committing
 * and reopening the movement if that commit fails. MoveMaterials ties these together: create when
 * the entity has no Id, then submit.
 */
using System;
using System.Data;
using System.Linq;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.Business.MovingBetweenAreas;
using Inventory.Business.Services;

namespace Inventory.Business.API
{
    /// <summary>
    /// Complete transaction for moving materials between the areas of a warehouse
    /// </summary>
    public class AreaMovement : BaseTransaction, IAreaMovementAPI
    {
        #region Area movement transaction

        /// <summary>
        /// Throws on null or an empty material list; returns false when saving or committing the
        /// code fails, and true after copying the new Id and Code back into entity.
        /// </summary>
        public bool CreateMovement(AreaMovementEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (entity.Materials.Count < 1)
                throw new ArgumentException("entity dosen't have materials");

            CreateDataContext();

            // Throws ArgumentOutOfRangeException unless the warehouse is an active one; the new
            // movement always starts Open.
            DAL.Warehouse warehouse = GetActiveWarehouse(entity.Warehouse);

            DAL.AreaMovement movement = new DAL.AreaMovement() { Date = entity.Date, Warehouse = warehouse };
            movement.SourceAreaReference.EntityKey = new EntityKey("InventoryEntities.Area", "ID", (int)entity.SourceArea);
            movement.DestinationAreaReference.EntityKey = new EntityKey("InventoryEntities.Area", "ID", (int)entity.DestinationArea);
            movement.AreaMovementStatusReference.EntityKey = new EntityKey("InventoryEntities.AreaMovementStatus", "ID", (int)AreaMovementStatus.Open);

            // Items are added before the code is reserved, so an unknown material throws before
            // any code is taken.
            AddItems(movement, entity);

            TransactionCode movementCode = new TransactionCode();
            // Reserves an outgoing code of this warehouse; the reservation holds only after
            // Commit, and Rollback gives it back.
            ICommitable codeCommitable = TransactionCodeGenerator.GetCode(movementCode, TransactionDirection.Out, warehouse.ID);
            movement.Code = movementCode.ToString();

            inv.AddToAreaMovement(movement);
            try
            {
                inv.SaveChanges();

                // The movement is saved before the code is committed; if the commit fails, the
                // saved items and movement are deleted and saved again, so no movement is left
                // without its code.
                if (!codeCommitable.Commit())
                {
                    DeleteItems(movement);
                    inv.DeleteObject(movement);
                    inv.SaveChanges();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception inside the try ends here: the code is rolled back and the failure
                // is reported as false, not rethrown.
                LoggingService.Log(e);
                codeCommitable.Rollback();
                return false;
            }

            entity.Id = movement.Id;
            entity.Code = movement.Code;
            return true;
        }

        /// <summary>
        /// Replaces the date, areas and items of an Open movement; throws when the id is unknown or
        /// the movement is not Open.
        /// </summary>
        public bool EditMovement(AreaMovementEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (entity.Materials.Count < 1)
                throw new ArgumentException("entity dosen't have materials");

            CreateDataContext();

            DAL.AreaMovement movement = inv.AreaMovement.Include("AreaMovementItems").Include("AreaMovementStatus").Include("Warehouse")
                .Where(am => am.Id == entity.Id).FirstOrDefault();

            if (movement == null)
                throw new ArgumentOutOfRangeException("entity");

            if (movement.AreaMovementStatus.ID != (int)AreaMovementStatus.Open)
                throw new ArgumentOutOfRangeException("entity", "Only Open AreaMovement can be edit");

            movement.Date = entity.Date;
            movement.SourceAreaReference.EntityKey = new EntityKey("InventoryEntities.Area", "ID", (int)entity.SourceArea);
            movement.DestinationAreaReference.EntityKey = new EntityKey("InventoryEntities.Area", "ID", (int)entity.DestinationArea);

            ICommitable codeCommitable = null;
            DAL.Warehouse oldWarehouse = movement.Warehouse;
            string oldCode = movement.Code;
            // A new code is taken only when the warehouse changes; otherwise codeCommitable stays
            // null and the movement keeps its code.
            if (movement.Warehouse.ID != entity.Warehouse)
            {
                // the movement goes to another warehouse, and takes a code of that warehouse
                movement.Warehouse = GetActiveWarehouse(entity.Warehouse);

                TransactionCode movementCode = new TransactionCode();
                codeCommitable = TransactionCodeGenerator.GetCode(movementCode, TransactionDirection.Out, movement.Warehouse.ID);
                movement.Code = movementCode.ToString();
            }

            // Items are replaced wholesale: every old row is deleted and the entity's list is
            // added fresh.
            DeleteItems(movement);
            AddItems(movement, entity);

            try
            {
                inv.SaveChanges();
            }
            catch
            {
                // Unlike CreateMovement, a failed save here is rethrown, after the new code is
                // given back.
                if (codeCommitable != null)
                    codeCommitable.Rollback();
                throw;
            }

            // When the new code cannot be committed, the old warehouse and code are written back
            // and false is returned; the new date, areas and items stay saved.
            if (codeCommitable != null && !codeCommitable.Commit())
            {
                movement.Warehouse = oldWarehouse;
                movement.Code = oldCode;
                inv.SaveChanges();
                return false;
            }

            entity.Code = movement.Code;
            return true;
        }

        /// <summary>
        /// EditMovement must succeed first: it saves the caller's latest data and sets up inv,
        /// which the reload below uses.
        /// </summary>
        public bool SubmitMovement(AreaMovementEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            if (!EditMovement(entity))
                return false;

            // Reloaded with its items' materials, the areas and the warehouse, which the
            // MoveBetweenAreas data below reads.
            DAL.AreaMovement movement = inv.AreaMovement.Include("AreaMovementItems.Material").Include("SourceArea").Include("DestinationArea").Include("Warehouse")
                .Where(am => am.Id == entity.Id).FirstOrDefault();

            movement.AreaMovementStatusReference.EntityKey = new EntityKey("InventoryEntities.AreaMovementStatus", "ID", (int)AreaMovementStatus.Close);
            movement.SubmitDate = DateTime.Now;

            MoveBetweenAreas moveBetweenAreas = new MoveBetweenAreas()
            {
                Warehouse = movement.Warehouse.ID,
                Area = (Area)movement.SourceArea.ID,
                AreaReceiving = (Area)movement.DestinationArea.ID
            };
            // An item with no price goes to the service with price 0.
            foreach (var item in movement.AreaMovementItems)
                moveBetweenAreas.Materials.Add(new MaterialWithQuantityAndPrice() { Material = item.Material.ID, Quantity = item.Quantity, Price = item.Price.GetValueOrDefault() });

            //committable transactions
            ICommitable service = AveragePriceQuantityService.MoveBetweenAreas(moveBetweenAreas);

            try
            {
                inv.SaveChanges();
                // If the service's commit fails, the movement goes back to Open with no submit
                // date and false is returned, so it can be edited and submitted again.
                if (!service.Commit())
                {
                    movement.AreaMovementStatusReference.EntityKey = new EntityKey("InventoryEntities.AreaMovementStatus", "ID", (int)AreaMovementStatus.Open);
                    movement.SubmitDate = null;
                    inv.SaveChanges();
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LoggingService.Log(e);
                service.Rollback();
                return false;
            }
        }

        /// <summary>
        /// Throws for ids below 1; returns null when no movement has the id, otherwise the movement
        /// with its items, where a missing available quantity or price reads as 0.
        /// </summary>
        public AreaMovementEntity GetById(int id)
        {
            if (id < 1)
                throw new ArgumentOutOfRangeException("id");

            CreateDataContext();

            DAL.AreaMovement movement = inv.AreaMovement.Include("AreaMovementItems.Material").Include("SourceArea").Include("DestinationArea").Include("Warehouse")
                .Where(am => am.Id == id).FirstOrDefault();

            if (movement == null)
                return null;

            AreaMovementEntity entity = new AreaMovementEntity()
            {
                Id = movement.Id,
                Code = movement.Code,
                Date = movement.Date,
                Warehouse = movement.Warehouse.ID,
                SourceArea = (Area)movement.SourceArea.ID,
                DestinationArea = (Area)movement.DestinationArea.ID
            };

            foreach (var item in movement.AreaMovementItems)
            {
                AreaMovementMaterial material = Convert(item.Material);
                material.AvailableQuantity = item.AvailableQuantity.GetValueOrDefault();
                material.Quantity = item.Quantity;
                material.Price = item.Price.GetValueOrDefault();
                material.Comment = item.Comment;
                entity.Materials.Add(material);
            }

            return entity;
        }

        public AreaMovementMaterial Convert(DAL.Material material)
        {
            return new AreaMovementMaterial() { Id = material.ID, Code = material.Code, OldCode = material.OldCode, Name = material.Name };
        }

        #endregion

        #region IAreaMovementAPI Members

        IAreaMovementEntity IAreaMovementAPI.GetById(int id)
        {
            return GetById(id);
        }

        /// <summary>
        /// The entity must be an AreaMovementEntity or the cast throws. One without an Id is
        /// created first; one with an Id goes straight to SubmitMovement, which edits it as it
        /// stands.
        /// </summary>
        bool IAreaMovementAPI.MoveMaterials(IAreaMovementEntity entity)
        {
            AreaMovementEntity movement = (AreaMovementEntity)entity;
            if (movement.Id == null && !CreateMovement(movement))
                return false;
            return SubmitMovement(movement);
        }

        #endregion

        private DAL.Warehouse GetActiveWarehouse(int warehouseId)
        {
            // The id must be among the active warehouses that Warehouse.GetWarehouses returns; the
            // row is then read through inv so the movement refers to an object of this same
            // context.
            var warehouse = Warehouse.GetWarehouses(WarehouseStatus.Active, true).Where(w => w.ID == warehouseId).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entity.Warehouse");

            return inv.Warehouse.Where(w => w.ID == warehouseId).First();
        }

        private void AddItems(DAL.AreaMovement movement, AreaMovementEntity entity)
        {
            foreach (AreaMovementMaterial item in entity.Materials)
            {
                // An unknown material id throws, leaving any items added before it on the
                // movement.
                var material = inv.Material.Where(m => m.ID == item.Id).FirstOrDefault();
                if (material == null)
                    throw new ArgumentOutOfRangeException("entity.Material");

                movement.AreaMovementItems.Add(new DAL.AreaMovementItems()
                {
                    Quantity = item.Quantity,
                    AvailableQuantity = item.AvailableQuantity,
                    Price = item.Price,
                    Comment = item.Comment,
                    Material = material
                });
            }
        }

        private void DeleteItems(DAL.AreaMovement movement)
        {
            // ToList copies the items first, since deleting an object removes it from the very
            // collection being walked.
            foreach (var item in movement.AreaMovementItems.ToList())
                inv.DeleteObject(item);
        }
    }
}
