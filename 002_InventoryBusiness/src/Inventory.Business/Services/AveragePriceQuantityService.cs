using System;
using System.Collections.Generic;
using System.Threading;
using CommonObjects.Exceptions;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Linq;
using CommonObjects;
using Warehouse = Inventory.DAL.Warehouse;
using WarehouseMaterial = Inventory.DAL.WarehouseMaterial;

namespace Inventory.Business.Services
{
    /// <summary>
    /// Each instance works on one warehouse through its own context. A factory method validates the
    /// input, takes the warehouse mutex and applies the changes in memory. Nothing reaches the data
    /// store until Commit or CommitRequest runs, and the mutex stays held until Commit,
    /// CompleteCommit or Rollback. A factory that throws has already released the mutex and never
    /// returns the instance, so its changes are never saved.
    /// </summary>
    public class AveragePriceQuantityService : ITwoStepCommitable, ICommitable
    {
        /// <summary>
        /// Keep all mutexes for all warehouses
        /// </summary>
        private static Dictionary<int, Mutex> warehouseLockers = new Dictionary<int, Mutex>();

        /// <summary>
        /// Holds the Warehouse record for the instance after initialization.
        /// </summary>
        private int warehouseId;

        /// <summary>
        /// Indicates that we need to change the warehouse by way of 'PriceQuantityChange' object
        /// </summary>
        private bool ResetPrice;

        /// <summary>
        /// Holds an instance of the <see cref="InventoryEntities"/> object for all updates and queries against the data store.
        /// </summary>
        private InventoryEntities context = new InventoryEntities();

        /// <summary>
        /// Indicates whether the warehouse has been locked and should therefore be released.
        /// </summary>
        private bool isLocked = false;

        /// <summary>
        /// Holds a list of invalid prices calculated during a quantity change that includes the material, code and areas.
        /// </summary>
        private List<AvgPriceItems> InvalidPriceList = new List<AvgPriceItems>();

        /// <summary>
        /// This list used for rollback in case of 2-step commit
        /// </summary>
        private List<MaterialWithQuantityAndAreaAndPrice> RollbackItemList = new List<MaterialWithQuantityAndAreaAndPrice>();

        #region Constructors.

        /// <summary>
        /// This is a private constructor to restricts the creation of an instance using the <c>ChangeQuantity</c> and
        /// <c>ChangeQuantityAndPrice</c> methods.
        /// </summary>
        private AveragePriceQuantityService()
        {
        }

        /// <summary>
        /// Sets a warehouse (add/replace) using <see cref="QuantityChange"/> change object.
        /// </summary>
        /// <param name="entities">A <see cref="QuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        public static ICommitable SetWarehouse(QuantityChange entities)
        {
            // Null is refused here. setWarehouse throws ArgumentOutOfRangeException for an empty
            // material list, or for a warehouse ID that is not positive or not found.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.setWarehouse(entities);
            return service;
        }

        /// <summary>
        /// Sets a warehouse (add/replace) using <see cref="PriceQuantityChange"/> change object.
        /// <remarks>Used in the 'DependsOn' check logic.</remarks>
        /// </summary>
        /// <param name="entities">A <see cref="PriceQuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        public static ICommitable SetWarehouse(PriceQuantityChange entities)
        {
            // Inspection and Quarantine items are refused because this change carries prices.
            // Inventory and OnSite items overwrite AvgCost as well as the quantity.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.setWarehouse(entities);
            return service;
        }

        /// <summary>
        /// Sets a warehouse (add/replace) using <see cref="QuantityChange"/> and <see cref="PriceQuantityChange"/> change object lists.
        /// </summary>
        /// <param name="quantityEntities">A <see cref="QuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <param name="priceQuantityEntities">A <see cref="PriceQuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        public static ICommitable SetWarehouse(QuantityChange quantityEntities, PriceQuantityChange priceQuantityEntities)
        {
            if (quantityEntities == null) throw new ArgumentNullException("quantityEntities");
            if (priceQuantityEntities == null) throw new ArgumentNullException("priceQuantityEntities");
            // The lock must be taken only once. The mutex is reentrant for its owning thread, so a
            // second WaitOne from this instance would raise the ownership count to two. Rollback
            // releases it only once, which would leave the warehouse held.
            bool lockWarehouseFirstTime = true;

            AveragePriceQuantityService service = new AveragePriceQuantityService();

            // An empty or missing list is skipped here, whereas the single-change factories throw
            // on it. If both lists are empty, no lock is taken and Commit saves nothing.
            if (quantityEntities.Materials != null && quantityEntities.Materials.Count != 0)
            {
                service.setWarehouse(quantityEntities);
                lockWarehouseFirstTime = false;
            }

            // Only the first non-empty change locks, and this step runs under that lock. If this
            // step throws, its catch releases the mutex, and the first step's changes stay in a
            // context the caller never receives.
            if (priceQuantityEntities.Materials != null && priceQuantityEntities.Materials.Count != 0)
                service.setWarehouse(priceQuantityEntities, lockWarehouseFirstTime);

            return service;
        }

        /// <summary>
        /// Updates the warehouse calculated by average of price/quantity using <see cref="PriceQuantityChange"/> change object.
        /// </summary>
        /// <param name="entities">A <see cref="PriceQuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        /// <exception cref="AveragePriceException">When an occurs due to a calculation failure in the average price.</exception>
        public static ICommitable CalculateThenUpdateWarehouse(PriceQuantityChange entities)
        {
            // Items are signed deltas applied at their price. If any item leaves a negative
            // average, AveragePriceException is thrown after all items are applied and after the
            // mutex is released.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.calculateThenUpdateWarehouse(entities);
            return service;
        }

        /// <summary>
        /// Updates the warehouse calculated by average of price/quantity using <see cref="QuantityChange"/> change object.
        /// </summary>
        /// <param name="entities">A <see cref="QuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        /// <exception cref="AveragePriceException">When an occurs due to a calculation failure in the average price.</exception>
        public static ICommitable CalculateThenUpdateWarehouse(QuantityChange entities)
        {
            // These are quantity-only deltas, so AvgCost is never recalculated through this
            // overload.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.calculateThenUpdateWarehouse(entities);
            return service;
        }

        /// <summary>
        /// Updates the warehouse calculated by average of price/quantity using <see cref="QuantityChange"/> 
        /// and <see cref="PriceQuantityChange"/> change object lists.
        /// </summary>
        /// <param name="quantityEntities">A <see cref="QuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <param name="priceQuantityEntities">A <see cref="PriceQuantityChange"/> that includes a warehouse id and materials included for
        /// set.</param>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        /// <exception cref="AveragePriceException">When an occurs due to a calculation failure in the average price.</exception>
        public static ICommitable CalculateThenUpdateWarehouse(QuantityChange quantityEntities, PriceQuantityChange priceQuantityEntities)
        {
            if (quantityEntities == null) throw new ArgumentNullException("quantityEntities");
            if (priceQuantityEntities == null) throw new ArgumentNullException("priceQuantityEntities");
            // The single-lock rule is the same as in the two-argument SetWarehouse.
            bool lockWarehouseFirstTime = true;

            AveragePriceQuantityService service = new AveragePriceQuantityService();

            if (quantityEntities.Materials!=null && quantityEntities.Materials.Count!=0)
            {
                service.calculateThenUpdateWarehouse(quantityEntities);
                lockWarehouseFirstTime = false;
            }

            if (priceQuantityEntities.Materials!=null && priceQuantityEntities.Materials.Count!=0)
                service.calculateThenUpdateWarehouse(priceQuantityEntities, lockWarehouseFirstTime);

            return service;
        }

        /// <summary>
        /// Move quantities between different areas.
        /// </summary>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        public static ICommitable MoveBetweenAreas(MoveBetweenAreas entities)
        {
            // Any area may be the source. Inspection is refused only as the receiving area.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.moveBetweenAreas(entities);
            return service;
        }

        /// <summary>
        /// Special function to receive the materials from Inspection.
        /// </summary>
        public static ICommitable ReceiveFromInspection(MoveBetweenAreas toInventory, MoveBetweenAreas toQuarantine)
        {
            if (toInventory == null) throw new ArgumentNullException("toInventory");
            if (toQuarantine == null) throw new ArgumentNullException("toQuarantine");
            // The areas set here override whatever the caller passed, so both moves always leave
            // Inspection.
            toInventory.Area = toQuarantine.Area = DomainObjects.Area.Inspection;
            toInventory.AreaReceiving = DomainObjects.Area.Inventory;
            toQuarantine.AreaReceiving = DomainObjects.Area.Quarantine;
            // The quarantine move reuses the lock taken for the inventory move when that move ran.
            bool lockWarehouseFirstTime = true;

            AveragePriceQuantityService service = new AveragePriceQuantityService();

            if (toInventory.Materials != null && toInventory.Materials.Count != 0)
            {
                service.moveBetweenAreas(toInventory);
                lockWarehouseFirstTime = false;
            }

            if (toQuarantine.Materials != null && toQuarantine.Materials.Count != 0)
                service.moveBetweenAreas(toQuarantine, lockWarehouseFirstTime);
            return service;
        }

        /// <summary>
        /// Move quantities between different areas.
        /// </summary>
        /// <returns><see cref="ICommitable"/> that commits the changes to the data store when invoked with the <c>Save</c> method.</returns>
        public static ICommitable MoveBetweenAreas(bool dependOnMaterialType, MoveBetweenAreas entities)
        {
            // When dependOnMaterialType is true, an Inventory or OnSite destination is chosen for
            // each material by its IsOnsite flag.
            if (entities == null) throw new ArgumentNullException("entities");
            AveragePriceQuantityService service = new AveragePriceQuantityService();
            service.moveBetweenAreas(dependOnMaterialType, entities);
            return service;
        }

        #endregion


        #region Private Methods.

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        private void setWarehouse(QuantityChange entities)
        {
            setWarehouse(entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void setWarehouse(QuantityChange entities, bool lockWarehose)
        {
            // All checks and the warehouse lookup run before locking, so invalid input throws with
            // no mutex taken.
            if (!(entities.Warehouse > 0))
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            if (entities.Materials == null || entities.Materials.Count == 0)
                throw new ArgumentOutOfRangeException("entities.Materials");

            Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            // Later calls on the same instance overwrite warehouseId, and Rollback releases the
            // mutex for its latest value.
            this.warehouseId = entities.Warehouse;
            // ResetPrice chooses the restore path in RollbackRequestedCommit. Each call overwrites
            // it.
            this.ResetPrice = false;
            if (lockWarehose) this.LockWarehouse();
            // The catch releases the mutex even when lockWarehose was false, because isLocked
            // belongs to the whole instance. Items applied before the failing one stay changed in
            // the context.
            try
            {
                // The Set methods replace the area's quantity with the given value rather than
                // adding to it. Zero is allowed.
                foreach (MaterialWithQuantityAndArea item in entities.Materials)
                    switch (item.Area)
                    {
                        case DomainObjects.Area.Inspection: SetInspection(item);
                            break;
                        case DomainObjects.Area.Inventory: SetInventory(item);
                            break;
                        case DomainObjects.Area.Quarantine: SetQuarantine(item);
                            break;
                        case DomainObjects.Area.OnSite: SetOnSite(item);
                            break; 
                        default:
                            throw new ArgumentOutOfRangeException("entities.Area");
                    }
            }
            catch (Exception err)
            {
                //make sure we rollback the lock
                this.Rollback();
                throw err;
            }
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void setWarehouse(PriceQuantityChange entities)
        {
            setWarehouse(entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void setWarehouse(PriceQuantityChange entities, bool lockWarehose)
        {
            if (!(entities.Warehouse > 0))
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            if (entities.Materials == null || entities.Materials.Count == 0)
                throw new ArgumentOutOfRangeException("entities.Materials");

            Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            this.warehouseId = entities.Warehouse;
            // A price-bearing change makes the restore put back AvgCost as well as the quantities.
            this.ResetPrice = true;
            if (lockWarehose) this.LockWarehouse();
            try
            {
                foreach (MaterialWithQuantityAndAreaAndPrice item in entities.Materials)
                    switch (item.Area)
                    {
                        // Inspection and Quarantine hold no price of their own, so a price-bearing
                        // change is refused for them.
                        case DomainObjects.Area.Inspection: 
                        case DomainObjects.Area.Quarantine:
                            throw new ArgumentOutOfRangeException("entities.Area", 
                                "Inspection and Quarantine not valid for price change, use the overload with 'QuantityChange' argument.");
                        // The item's static type selects the price overloads, which overwrite
                        // AvgCost with the given price. A zero price is accepted there.
                        case DomainObjects.Area.Inventory: SetInventory(item);
                            break;
                        case DomainObjects.Area.OnSite: SetOnSite(item);
                            break; 
                        default:
                            throw new ArgumentOutOfRangeException("entities.Area");
                    }
            }
            catch (Exception err)
            {
                //make sure we rollback the lock
                this.Rollback();
                throw err;
            }
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void calculateThenUpdateWarehouse(PriceQuantityChange entities)
        {
            calculateThenUpdateWarehouse(entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void calculateThenUpdateWarehouse(PriceQuantityChange entities, bool lockWarehose)
        {
            if (!(entities.Warehouse > 0))
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            if (entities.Materials == null || entities.Materials.Count == 0)
                throw new ArgumentOutOfRangeException("entities.Materials");

            Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            this.warehouseId = entities.Warehouse;
            this.ResetPrice = true;
            if (lockWarehose) this.LockWarehouse();
            try
            {
                // Each item is a signed delta. A positive one adds at its price and a negative one
                // deducts, and AvgCost is re-averaged before the quantity changes.
                foreach (MaterialWithQuantityAndAreaAndPrice item in entities.Materials)
                    switch (item.Area)
                    {
                        case DomainObjects.Area.Inspection:
                        case DomainObjects.Area.Quarantine:
                            throw new ArgumentOutOfRangeException("entities.Area",
                                "Inspection and Quarantine not valid for price change, use the overload with 'QuantityChange' argument.");
                        case DomainObjects.Area.Inventory: 
                            UpdateInventory(item);
                            break;
                        case DomainObjects.Area.OnSite: 
                            UpdateOnSite(item);
                            break; 
                        default:
                            throw new ArgumentOutOfRangeException("entities.Area");
                    }

                // Negative averages are gathered over all items and reported in one exception, so
                // the caller sees every offending material at once.
                if (InvalidPriceList.Count > 0)
                    throw new AveragePriceException(InvalidPriceList);
            }
            catch (Exception err)
            {
                //make sure we rollback the lock
                this.Rollback();
                throw err;
            }
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void calculateThenUpdateWarehouse(QuantityChange entities)
        {
            calculateThenUpdateWarehouse(entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void calculateThenUpdateWarehouse(QuantityChange entities, bool lockWarehose)
        {
            if (!(entities.Warehouse > 0))
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            if (entities.Materials == null || entities.Materials.Count == 0)
                throw new ArgumentOutOfRangeException("entities.Materials");

            Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            this.warehouseId = entities.Warehouse;
            this.ResetPrice = false;
            if (lockWarehose) this.LockWarehouse();
            try
            {
                // These items carry no price, so the quantity-only Update overloads run and
                // AvgCost is left unchanged.
                foreach (MaterialWithQuantityAndArea item in entities.Materials)
                    switch (item.Area)
                    {
                        case DomainObjects.Area.Inspection: 
                            UpdateInspection(item);
                            break;
                        case DomainObjects.Area.Inventory: 
                            UpdateInventory(item);
                            break;
                        case DomainObjects.Area.Quarantine: 
                            UpdateQuarantine(item);
                            break;
                        case DomainObjects.Area.OnSite: 
                            UpdateOnSite(item);
                            break; 
                        default:
                            throw new ArgumentOutOfRangeException("entities.Area");
                    }
            }
            catch (Exception err)
            {
                //make sure we rollback the lock
                this.Rollback();
                throw err;
            }
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void moveBetweenAreas(MoveBetweenAreas entities)
        {
            moveBetweenAreas(entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void moveBetweenAreas(MoveBetweenAreas entities, bool lockWarehose)
        {
            // IsDefined refuses integers cast to Area that name no member. The source switch below
            // has no default and would otherwise skip them silently.
            if (!Enum.IsDefined(typeof (DomainObjects.Area), entities.Area))
                throw new ArgumentOutOfRangeException("entities.Area");

            if (!Enum.IsDefined(typeof (DomainObjects.Area), entities.AreaReceiving))
                throw new ArgumentOutOfRangeException("entities.AreaReceiving");

            if (!(entities.Warehouse > 0))
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            if (entities.Materials == null || entities.Materials.Count == 0)
                throw new ArgumentOutOfRangeException("entities.Materials");

            Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
            if (warehouse == null)
                throw new ArgumentOutOfRangeException("entities.Warehouse");

            this.warehouseId = entities.Warehouse;
            this.ResetPrice = true;
            if (lockWarehose) this.LockWarehouse();
            try
            {
                // The source is debited first, using negated quantities, and every quantity must
                // be positive. Example: moving 4 out of Inventory that holds 10 at 5.00, with an
                // item price of 6.00, leaves 6 at (50 − 24) / 6 ≈ 4.33.
                switch (entities.Area)
                {
                    case DomainObjects.Area.Inspection:
                        foreach (var item in entities.Materials)
                        {
                            if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                            this.UpdateInspection(new MaterialWithQuantityAndArea
                                                      {
                                                          Material = item.Material,
                                                          Quantity = 0 - item.Quantity
                                                      });
                        }
                        break;
                    case DomainObjects.Area.Quarantine:
                        foreach (var item in entities.Materials)
                        {
                            if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                            this.UpdateQuarantine(new MaterialWithQuantityAndArea
                                                      {
                                                          Material = item.Material,
                                                          Quantity = 0 - item.Quantity
                                                      });
                        }
                        break;
                    case DomainObjects.Area.Inventory:
                        foreach (var item in entities.Materials)
                        {
                            if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                            this.UpdateInventory(new MaterialWithQuantityAndAreaAndPrice
                                                     {
                                                         Material = item.Material,
                                                         Price = item.Price,
                                                         Quantity = 0 - item.Quantity
                                                     });
                        }
                        break;
                    case DomainObjects.Area.OnSite:
                        foreach (var item in entities.Materials)
                        {
                            if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                            this.UpdateOnSite(new MaterialWithQuantityAndAreaAndPrice
                                                     {
                                                         Material = item.Material,
                                                         Price = item.Price,
                                                         Quantity = 0 - item.Quantity
                                                     });
                        }
                        break;
                }

                // Invalid averages stop the move before anything is credited to the receiving
                // area.
                if (InvalidPriceList.Count > 0)
                    throw new AveragePriceException(InvalidPriceList);

                // The receiving area gets the original positive quantities, which the source loop
                // has already checked.
                switch (entities.AreaReceiving)
                {
                    // This throws after the source has been debited. The catch releases the mutex,
                    // and the debits are never saved because the factory does not return.
                    case DomainObjects.Area.Inspection: 
                        throw new ArgumentOutOfRangeException("entities.Area", 
                            "Inspection not valid as a receiving area while moving between areas.");
                    // Quarantine keeps the quantity only, so the item's price is dropped.
                    case DomainObjects.Area.Quarantine:
                        foreach (var item in entities.Materials)
                            this.UpdateQuarantine(new MaterialWithQuantityAndArea
                                                      {
                                                          Material = item.Material,
                                                          Quantity = item.Quantity                                                      });
                        break;
                    case DomainObjects.Area.Inventory:
                        // Inventory and OnSite re-average AvgCost by adding the quantity at the
                        // item's price.
                        foreach (var item in entities.Materials)
                            this.UpdateInventory(item);
                        break;
                    case DomainObjects.Area.OnSite:
                        foreach (var item in entities.Materials)
                            this.UpdateOnSite(item);
                        break;
                }
            }
            catch (Exception err)
            {
                //make sure we rollback the lock
                this.Rollback();
                throw err;
            }
        }
        
        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void moveBetweenAreas(bool dependOnMaterialType, MoveBetweenAreas entities)
        {
            moveBetweenAreas(dependOnMaterialType, entities, true);
        }

        /// <summary>
        /// This overload locks the warehouse specified in the <paramref name="entities"/>.
        /// </summary>
        /// <param name="entities">An entity instance that includes the warehouse context and the item list.</param>
        private void moveBetweenAreas(bool dependOnMaterialType, MoveBetweenAreas entities, bool lockWarehose)
        {
            // With the flag off, this goes through the plain move, which always takes its own
            // lock.
            if (!dependOnMaterialType)
            {
                moveBetweenAreas(entities);
            }
            else
            {
                // These checks repeat those of the plain move, so invalid input still throws
                // before locking.
                if (!Enum.IsDefined(typeof (DomainObjects.Area), entities.Area))
                    throw new ArgumentOutOfRangeException("entities.Area");

                if (!Enum.IsDefined(typeof (DomainObjects.Area), entities.AreaReceiving))
                    throw new ArgumentOutOfRangeException("entities.AreaReceiving");

                if (!(entities.Warehouse > 0))
                    throw new ArgumentOutOfRangeException("entities.Warehouse");

                if (entities.Materials == null || entities.Materials.Count == 0)
                    throw new ArgumentOutOfRangeException("entities.Materials");

                Warehouse warehouse = context.Warehouse.Where(w => w.ID == entities.Warehouse).FirstOrDefault();
                if (warehouse == null)
                    throw new ArgumentOutOfRangeException("entities.Warehouse");

                this.warehouseId = entities.Warehouse;
                this.ResetPrice = true;
                if (lockWarehose) this.LockWarehouse();
                try
                {
                    switch (entities.Area)
                    {
                        case DomainObjects.Area.Inspection:
                            foreach (var item in entities.Materials)
                            {
                                if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                                this.UpdateInspection(new MaterialWithQuantityAndArea
                                                          {
                                                              Material = item.Material,
                                                              Quantity = 0 - item.Quantity
                                                          });
                            }
                            break;
                        case DomainObjects.Area.Quarantine:
                            foreach (var item in entities.Materials)
                            {
                                if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                                this.UpdateQuarantine(new MaterialWithQuantityAndArea
                                                          {
                                                              Material = item.Material,
                                                              Quantity = 0 - item.Quantity
                                                          });
                            }
                            break;
                        case DomainObjects.Area.Inventory:
                            foreach (var item in entities.Materials)
                            {
                                if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                                this.UpdateInventory(new MaterialWithQuantityAndAreaAndPrice
                                                         {
                                                             Material = item.Material,
                                                             Price = item.Price,
                                                             Quantity = 0 - item.Quantity
                                                         });
                            }
                            break;
                        case DomainObjects.Area.OnSite:
                            foreach (var item in entities.Materials)
                            {
                                if (item.Quantity <= 0) throw new ArgumentOutOfRangeException("item.Quantity");
                                this.UpdateOnSite(new MaterialWithQuantityAndAreaAndPrice
                                                         {
                                                             Material = item.Material,
                                                             Price = item.Price,
                                                             Quantity = 0 - item.Quantity
                                                         });
                            }
                            break;
                    }

                    if (InvalidPriceList.Count > 0)
                        throw new AveragePriceException(InvalidPriceList);

                    switch (entities.AreaReceiving)
                    {
                        case DomainObjects.Area.Inspection:
                            throw new ArgumentOutOfRangeException("entities.Area",
                                                                  "Inspection not valid as a receiving area while moving between areas.");
                        case DomainObjects.Area.Quarantine:
                            foreach (var item in entities.Materials)
                                this.UpdateQuarantine(new MaterialWithQuantityAndArea
                                                          {
                                                              Material = item.Material,
                                                              Quantity = item.Quantity
                                                          });
                            break;
                        // An Inventory or OnSite destination goes to the area given by the
                        // material's IsOnsite flag, which need not be the area requested.
                        case DomainObjects.Area.Inventory:
                        case DomainObjects.Area.OnSite:
                            foreach (var item in entities.Materials)
                                this.UpdateWarehouseDependOnMaterialType(item);
                            break;
                    }
                } catch (Exception err)
                {
                    //make sure we rollback the lock
                    this.Rollback();
                    throw err;
                }
            }
        }

        #region Histroy
        /// <summary>
        /// Keeps one history row per material per day, dated by the local DateTime.Today, and later
        /// changes on the same day overwrite it. Its quantity is OnSite plus Inventory; Inspection
        /// and Quarantine are not counted.
        /// </summary>
        private void UpdateHistory(WarehouseMaterial warehouseMaterial)
        {
            if (warehouseMaterial == null) throw new ArgumentNullException("warehouseMaterial");
            // Loading can fail for a row added in this context and not yet saved. The catch lets
            // the history carry on with the rows already in memory.
            if (!warehouseMaterial.WarehouseMaterialHistory.IsLoaded)
            {
                try { warehouseMaterial.WarehouseMaterialHistory.Load(); } catch { }
            }
            var date = DateTime.Today;
            // SingleOrDefault throws if two rows share the date, so each material must have at
            // most one row per date.
            var he = warehouseMaterial.WarehouseMaterialHistory
                .Where(h => h.LastDate == date).SingleOrDefault();
            // The new row is added to both the context and the collection, so a second change on
            // the same day finds it in memory.
            if (he == null)
            {
                he = new DAL.WarehouseMaterialHistory
                {
                    LastDate = date,
                    Quantity = warehouseMaterial.OnSiteQuantity + warehouseMaterial.InventoryQuantity,
                    AvgCost = warehouseMaterial.AvgCost
                };
                context.AddToWarehouseMaterialHistory(he);
                warehouseMaterial.WarehouseMaterialHistory.Add(he);
            }
            else
            {
                he.Quantity = warehouseMaterial.OnSiteQuantity + warehouseMaterial.InventoryQuantity;
                he.AvgCost = warehouseMaterial.AvgCost;
            }
        }
        #endregion Histroy

        /// <summary>
        /// The dictionary lock guards only lookup and insertion. WaitOne runs outside it, so
        /// waiting on one warehouse does not block lookups for another. Entries are never removed.
        /// The mutex is unnamed, so it orders work only within this process, and WaitOne has no
        /// timeout. A Mutex belongs to the thread that acquired it, so Commit, CompleteCommit or
        /// Rollback must run on that same thread.
        /// </summary>
        private void LockWarehouse()
        {
            Mutex mutex;
            lock (warehouseLockers)
            {
                if (!warehouseLockers.TryGetValue(warehouseId, out mutex))
                {
                    mutex = new Mutex();
                    warehouseLockers.Add(warehouseId, mutex);
                }
            }
            mutex.WaitOne();
            // This is set only after WaitOne returns, so Rollback releases only a mutex this
            // instance owns.
            this.isLocked = true;
        }

        /// <summary>
        /// Calculates the new price for the material. Handles the deduction of material also.
        /// </summary>
        private decimal CalculateAveragePrice(MaterialWithQuantityAndPrice currentWarehouseBalance,
                                              MaterialWithQuantityAndPrice newValue, CalculationType type)
        {
            // A zero or negative price or quantity throws. Callers pass the amount as a positive
            // value and give the direction through type. A zero item price, which callers accept,
            // is refused here.
            if (newValue.Price <= 0 ) throw new ArgumentOutOfRangeException("newValue.Price");
            if (newValue.Quantity <= 0) throw new ArgumentOutOfRangeException("newValue.Quantity");
            switch(type) {
                // Weighted average. Example: 10 held at 5.00 plus 5 at 8.00 gives (50 + 40) / 15 =
                // 6.00. With nothing held, the result is the new price.
                case CalculationType.Add:
                    return ((currentWarehouseBalance.Quantity * currentWarehouseBalance.Price) +
                           (newValue.Quantity * newValue.Price)) / (currentWarehouseBalance.Quantity + newValue.Quantity);
                // Removing the whole balance returns zero rather than dividing by zero. Example:
                // 10 at 5.00 less 4 at 6.00 gives (50 − 24) / 6 ≈ 4.33, and less 4 at 20.00 gives
                // (50 − 80) / 6 = −5.00, which callers collect as invalid. Removing more than is
                // held divides by a negative number: 10 at 5.00 less 12 at 5.00 gives 5.00, and
                // the caller's quantity check then throws.
                case CalculationType.Deduct:
                    if (currentWarehouseBalance.Quantity - newValue.Quantity == 0) return decimal.Zero;
                    return ((currentWarehouseBalance.Quantity * currentWarehouseBalance.Price) -
                           (newValue.Quantity * newValue.Price)) / (currentWarehouseBalance.Quantity - newValue.Quantity);
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// The query sees only saved rows. For a row already tracked it returns that same instance,
        /// with its unsaved values kept. Include loads Material, whose Name, Code and IsOnsite are
        /// read later.
        /// </summary>
        private WarehouseMaterial GetOrCreateWarehouseMaterial(int materialId)
        {
            var warehouseMaterial =
                context.WarehouseMaterial.Include("Material").Where(
                    wm => (wm.Warehouse.ID == warehouseId) && (wm.Material.ID == materialId)).FirstOrDefault();
            if (warehouseMaterial != null) return warehouseMaterial;

            // Rows added earlier in this instance are not in the database yet. Searching the state
            // manager stops a second change to the same new material from creating a duplicate
            // row. The key checks read only the first key value, so they rely on single-column ID
            // keys.
            warehouseMaterial = context.ObjectStateManager
                .GetObjectStateEntries(System.Data.EntityState.Added)
                .Select(e => e.Entity).OfType<WarehouseMaterial>()
                .FirstOrDefault(wm => wm.MaterialReference.EntityKey != null && wm.WarehouseReference.EntityKey != null
                    && Equals(wm.MaterialReference.EntityKey.EntityKeyValues[0].Value, materialId)
                    && Equals(wm.WarehouseReference.EntityKey.EntityKeyValues[0].Value, warehouseId));
            if (warehouseMaterial != null) return warehouseMaterial;

            // A new row references the material and the warehouse by key only; no Material object
            // is fetched here.
            warehouseMaterial = new WarehouseMaterial();
            warehouseMaterial.MaterialReference.EntityKey =
                new System.Data.EntityKey("InventoryEntities.Material", "ID", materialId);
            warehouseMaterial.WarehouseReference.EntityKey =
                new System.Data.EntityKey("InventoryEntities.Warehouse", "ID", warehouseId);
            context.AddToWarehouseMaterial(warehouseMaterial);

            return warehouseMaterial;
        }

        #region Regular item quantity setting

        /// <summary>
        /// Sets the amount of material to the specified value for inspection.
        /// </summary>
        private void SetInspection(MaterialWithQuantityAndArea item)
        {
            // Material IDs must be positive and quantities zero or more. The given value replaces
            // the current one.
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            // Each entry is stored with the price from the material's first entry in this
            // instance, or AvgCost if there is none, so every entry carries the price from before
            // any change. Example: Inventory 10 at 5.00, then +5 at 8.00 and +5 at 9.00, records
            // (10, 5.00) and (15, 5.00). Replaying them last-first ends at 10 at 5.00.
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
                                     {
                                         Material = item.Material,
                                         Price = currentPrice,
                                         Area = DomainObjects.Area.Inspection,
                                         Quantity = warehouseMaterial.InspectionQuantity
                                     });
            
            warehouseMaterial.InspectionQuantity = item.Quantity;
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Sets the amount of material to the specified value for quarantine.
        /// </summary>
        private void SetQuarantine(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            // The rollback entry follows the same rule as in SetInspection.
            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Quarantine,
                Quantity = warehouseMaterial.QuarantineQuantity
            });
            warehouseMaterial.QuarantineQuantity = item.Quantity;
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Sets the amount of material to the specified value for inventory.
        /// </summary>
        private void SetInventory(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            // The rollback entry follows the same rule as in SetInspection.
            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Inventory,
                Quantity = warehouseMaterial.InventoryQuantity
            });
            warehouseMaterial.InventoryQuantity = item.Quantity;
            UpdateHistory(warehouseMaterial);
        }


        /// <summary>
        /// Sets the amount of material to the specified value for OnSite.
        /// </summary>
        private void SetOnSite(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            // The rollback entry follows the same rule as in SetInspection.
            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.OnSite,
                Quantity = warehouseMaterial.OnSiteQuantity
            });
            warehouseMaterial.OnSiteQuantity = item.Quantity;
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Sets the amount of material to the specified value for inventory using the PriceQuantity item (overload).
        /// </summary>
        private void SetInventory(MaterialWithQuantityAndAreaAndPrice item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            // A zero price is accepted and written straight to AvgCost. CalculateAveragePrice is
            // not involved here.
            if (item.Price < 0)
                throw new ArgumentOutOfRangeException("item.Price");

            WarehouseMaterial warehouseMaterial = this.GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Inventory,
                Quantity = warehouseMaterial.InventoryQuantity
            });
            warehouseMaterial.InventoryQuantity = item.Quantity;
            // AvgCost is a single value per material, shared by Inventory and OnSite, so this also
            // changes the OnSite cost.
            warehouseMaterial.AvgCost = item.Price;
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Sets the amount of material to the specified value for OnSite quantity using the PriceQuantity item (overload).
        /// </summary>
        private void SetOnSite(MaterialWithQuantityAndAreaAndPrice item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Quantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            if (item.Price < 0)
                throw new ArgumentOutOfRangeException("item.Price");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.OnSite,
                Quantity = warehouseMaterial.OnSiteQuantity
            });
            warehouseMaterial.OnSiteQuantity = item.Quantity;
            // The shared AvgCost changes for Inventory as well.
            warehouseMaterial.AvgCost = item.Price;
            UpdateHistory(warehouseMaterial);
        }

        #endregion Regular item quantity setting

        #region Update item

        /// <summary>
        /// Performs an atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateInspection(MaterialWithQuantityAndArea item)
        {
            // A negative quantity deducts and a positive one adds. Zero is allowed and only
            // records a rollback entry and refreshes the history.
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Inspection,
                Quantity = warehouseMaterial.InspectionQuantity
            });
            // The field already holds the new total when the negative check throws. The throw ends
            // the factory, so that value is never saved.
            warehouseMaterial.InspectionQuantity += item.Quantity;
            if (warehouseMaterial.InspectionQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Performs an atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateQuarantine(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Quarantine,
                Quantity = warehouseMaterial.QuarantineQuantity
            });            
            // Same rule as in UpdateInspection: the field holds the total before the check throws.
            warehouseMaterial.QuarantineQuantity += item.Quantity;
            if (warehouseMaterial.QuarantineQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Performs an atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateInventory(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Inventory,
                Quantity = warehouseMaterial.InventoryQuantity
            });
            // This is a quantity-only change, so AvgCost is not touched even though the balance
            // changes.
            warehouseMaterial.InventoryQuantity += item.Quantity;
            if (warehouseMaterial.InventoryQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Performs an atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateOnSite(MaterialWithQuantityAndArea item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.OnSite,
                Quantity = warehouseMaterial.OnSiteQuantity
            });
            // This is a quantity-only change, so AvgCost is not touched.
            warehouseMaterial.OnSiteQuantity += item.Quantity;
            if (warehouseMaterial.OnSiteQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }
        
        /// <summary>
        /// Performs an atomic balance update for the material in the warehouse by adding/deducting the specified amount
        /// in the inventory area.
        /// </summary>
        private void UpdateInventory(MaterialWithQuantityAndPrice item)
        {
            // The wrapper exists so an item without an area picks the averaging overload.
            this.UpdateInventory(new MaterialWithQuantityAndAreaAndPrice
                                     {
                                         Material = item.Material,
                                         Quantity = item.Quantity,
                                         Price = item.Price
                                     });
        }

        /// <summary>
        /// Performs an average calc/atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateInventory(MaterialWithQuantityAndAreaAndPrice item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Price < 0)
                throw new ArgumentOutOfRangeException("item.Price");

            // Zero is refused because CalculateAveragePrice needs a positive amount. The sign
            // chooses between add and deduct.
            if (item.Quantity == 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.Inventory,
                Quantity = warehouseMaterial.InventoryQuantity
            });
            
            // The average uses the balance before the quantity changes. Updating InventoryQuantity
            // first would count the new amount twice.
            if (item.Quantity < 0)
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                                              {
                                                  Price = warehouseMaterial.AvgCost,
                                                  Quantity = warehouseMaterial.InventoryQuantity
                                              },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = 0 - item.Quantity
                                              }, CalculationType.Deduct);
            else
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                                              {
                                                  Price = warehouseMaterial.AvgCost,
                                                  Quantity = warehouseMaterial.InventoryQuantity
                                              },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = item.Quantity
                                              }, CalculationType.Add);

            // A negative average is recorded, not thrown, and the quantity is still applied.
            // Callers check InvalidPriceList after their loop and throw once.
            if (warehouseMaterial.AvgCost < 0)
                InvalidPriceList.Add(new AvgPriceItems(warehouseMaterial.Material.Name,
                                                 warehouseMaterial.Material.Code,
                                                 warehouseMaterial.Material.ID));

            warehouseMaterial.InventoryQuantity += item.Quantity;
            if (warehouseMaterial.InventoryQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Performs an average calc/atomic balance update for the material in the warehouse by adding/deducting the specified amount using the overload 
        /// of <see cref="MaterialWithQuantityAndPrice"/>.
        /// </summary>
        private void UpdateOnSite(MaterialWithQuantityAndPrice item)
        {
            this.UpdateOnSite(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Quantity = item.Quantity,
                Price = item.Price
            });
        }

        /// <summary>
        /// Performs an average calc/atomic balance update for the material in the warehouse by adding/deducting the specified amount.
        /// </summary>
        private void UpdateOnSite(MaterialWithQuantityAndAreaAndPrice item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Price < 0)
                throw new ArgumentOutOfRangeException("item.Price");

            if (item.Quantity == 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            WarehouseMaterial warehouseMaterial = GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = DomainObjects.Area.OnSite,
                Quantity = warehouseMaterial.OnSiteQuantity
            });

            // Only OnSiteQuantity weights the average here, while AvgCost is shared with
            // Inventory. Example: with Inventory at 10 at 5.00 and OnSite at 0, adding 2 OnSite at
            // 8.00 sets AvgCost to 8.00 for both areas.
            if (item.Quantity < 0)
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                    {
                        Price = warehouseMaterial.AvgCost,
                        Quantity = warehouseMaterial.OnSiteQuantity
                    },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = 0 - item.Quantity
                                              }, CalculationType.Deduct);
            else
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                    {
                        Price = warehouseMaterial.AvgCost,
                        Quantity = warehouseMaterial.OnSiteQuantity
                    },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = item.Quantity
                                              }, CalculationType.Add);

            if (warehouseMaterial.AvgCost < 0)
                InvalidPriceList.Add(new AvgPriceItems(warehouseMaterial.Material.Name,
                                                 warehouseMaterial.Material.Code,
                                                 warehouseMaterial.Material.ID));

            // The quantity changes only after the average, for the same reason as in
            // UpdateInventory.
            warehouseMaterial.OnSiteQuantity += item.Quantity;

            if (warehouseMaterial.OnSiteQuantity < 0)
                throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            UpdateHistory(warehouseMaterial);
        }

        /// <summary>
        /// Performs an average calc/atomic balance update for the material in the warehouse 
        /// on the basis of their IsOnSite flag.
        /// </summary>
        private void UpdateWarehouseDependOnMaterialType(MaterialWithQuantityAndPrice item)
        {
            if (!(item.Material > 0))
                throw new ArgumentOutOfRangeException("item.Material");

            if (item.Price < 0)
                throw new ArgumentOutOfRangeException("item.Price");

            if (item.Quantity == 0)
                throw new ArgumentOutOfRangeException("item.Quantity");

            // IsOnsite, read through Material, decides the area for the rollback entry, the
            // average and the quantity alike.
            var warehouseMaterial = this.GetOrCreateWarehouseMaterial(item.Material);

            //locate the current price in the rollback list
            var current = RollbackItemList.FirstOrDefault(r => r.Material == item.Material);
            decimal currentPrice;
            if (current == null) currentPrice = warehouseMaterial.AvgCost;
            else currentPrice = current.Price;
            //record the current price/quantity in the rollback list
            RollbackItemList.Add(new MaterialWithQuantityAndAreaAndPrice
            {
                Material = item.Material,
                Price = currentPrice,
                Area = warehouseMaterial.Material.IsOnsite ? DomainObjects.Area.OnSite : DomainObjects.Area.Inventory,
                Quantity = warehouseMaterial.Material.IsOnsite ? warehouseMaterial.OnSiteQuantity : warehouseMaterial.InventoryQuantity
            });

            // Only the quantity of the chosen area weights the shared AvgCost.
            if (item.Quantity < 0)
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                    {
                        Price = warehouseMaterial.AvgCost,
                        Quantity = warehouseMaterial.Material.IsOnsite ? warehouseMaterial.OnSiteQuantity : warehouseMaterial.InventoryQuantity
                    },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = 0 - item.Quantity
                                              }, CalculationType.Deduct);
            else
                warehouseMaterial.AvgCost =
                    CalculateAveragePrice(new MaterialWithQuantityAndPrice
                    {
                        Price = warehouseMaterial.AvgCost,
                        Quantity = warehouseMaterial.Material.IsOnsite ? warehouseMaterial.OnSiteQuantity : warehouseMaterial.InventoryQuantity
                    },
                                          new MaterialWithQuantityAndPrice
                                              {
                                                  Price = item.Price,
                                                  Quantity = item.Quantity
                                              }, CalculationType.Add);

            if (warehouseMaterial.AvgCost < 0)
                InvalidPriceList.Add(new AvgPriceItems(warehouseMaterial.Material.Name,
                                                 warehouseMaterial.Material.Code,
                                                 warehouseMaterial.Material.ID));

            if (warehouseMaterial.Material.IsOnsite)
            {
                warehouseMaterial.OnSiteQuantity += item.Quantity;
                if (warehouseMaterial.OnSiteQuantity < 0)
                    throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            }
            else
            {
                warehouseMaterial.InventoryQuantity += item.Quantity;
                if (warehouseMaterial.InventoryQuantity < 0)
                    throw new ArgumentOutOfRangeException("item.Quantity", "Total value after update can't be negative");
            }
            UpdateHistory(warehouseMaterial);
        }

        #endregion Fine grain methods.
        #endregion Private Methods.

        #region ITwoStepCommitable members

        /// <summary>
        /// This is the first step of a two-step commit. It saves but keeps the mutex, so the caller
        /// can still undo with RollbackRequestedCommit or finish with CompleteCommit. A failed save
        /// is logged and reported as false.
        /// </summary>
        public bool CommitRequest()
        {
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (Exception err)
            {
                LoggingService.Log(err);
                return false;
            }
        }

        public void CompleteCommit()
        {
            // Rollback here only releases the mutex; the saved data stays as it is.
            this.Rollback();
        }

        /// <summary>
        /// Undoes a saved first step by replaying RollbackItemList under the mutex that is still
        /// held, then saving again.
        /// </summary>
        public void RollbackRequestedCommit()
        {
            //restore from a copy, last change first: restoring records its own changes in RollbackItemList
            var rollbackItems = Enumerable.Reverse(RollbackItemList).ToList();
            // Price-bearing entries must go through the PriceQuantityChange path to restore
            // AvgCost. That path refuses Inspection and Quarantine, so those entries are replayed
            // as quantity only.
            if (ResetPrice)
            {
                var quantityItems = rollbackItems
                    .Where(i => i.Area == DomainObjects.Area.Inspection || i.Area == DomainObjects.Area.Quarantine)
                    .Select(i => new MaterialWithQuantityAndArea
                                     {
                                         Area = i.Area,
                                         Material = i.Material,
                                         Quantity = i.Quantity
                                     }).ToList();
                var priceItems = rollbackItems
                    .Where(i => i.Area != DomainObjects.Area.Inspection && i.Area != DomainObjects.Area.Quarantine)
                    .ToList();
                // false keeps the mutex from being taken a second time; see the reentrancy note in
                // SetWarehouse.
                if (quantityItems.Count > 0)
                    this.setWarehouse(new QuantityChange
                                          {
                                              Warehouse = this.warehouseId,
                                              Materials = quantityItems
                                          }, false);
                if (priceItems.Count > 0)
                    this.setWarehouse(new PriceQuantityChange
                                          {
                                              Warehouse = this.warehouseId,
                                              Materials = priceItems
                                          }, false);
            }
            else
            { 
                //generate the rollback set
                var rollbackItemList = new List<MaterialWithQuantityAndArea>();
                rollbackItems.ForEach(i=>
                    rollbackItemList.Add(new MaterialWithQuantityAndArea
                                             {
                                                 Area = i.Area,
                                                 Material = i.Material,
                                                 Quantity = i.Quantity
                                             }));
                // In this mode only quantities were changed, so the replay restores quantities and
                // leaves AvgCost unchanged.
                this.setWarehouse(new QuantityChange
                {
                    Warehouse = this.warehouseId,
                    Materials = rollbackItemList
                }, false);
            }
            // Saves the restored values and releases the mutex. Its result is not passed back to
            // the caller.
            this.Commit();
        }
        #endregion ITwoStepCommitable members

        #region ICommitable Members

        /// <summary>
        /// Commits the changes to the data store once the operation has completed.
        /// </summary>
        /// <returns><c>true</c> if the save is successful; otherwise <c>false</c>.</returns>
        public bool Commit()
        {
            // The finally releases the mutex whether or not the save succeeds. A failed save is
            // logged and returned as false, not thrown.
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (Exception err)
            {
                LoggingService.Log(err);
                return false;
            }
            finally
            {
                this.Rollback();
            }
        }

        /// <summary>
        /// Releases the current lock on the warehouse specified during the initialization.
        /// </summary>
        public void Rollback()
        {
            // ReleaseMutex throws unless the calling thread owns the mutex. The isLocked check
            // prevents a second release, and the call must come from the thread that locked.
            if (isLocked) warehouseLockers[warehouseId].ReleaseMutex();
            this.isLocked = false;
        }

        #endregion ICommitable Members
    }
}
