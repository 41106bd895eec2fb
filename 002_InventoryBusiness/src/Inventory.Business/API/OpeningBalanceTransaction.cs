/*
 * Stores, reads back and commits opening balances, the starting material quantities and costs of a
 * warehouse. Create validates the items and stores one master record with one line per material.
 * It marks the balance Open and the warehouse Pending. GetById maps a stored balance back into the
 * domain object. Commit closes the balance and activates the warehouse, then passes each line's
 * price and quantity to AveragePriceQuantityService. If that service fails, the statuses go back
 * to Open and New. All three use the shared inv context from BaseTransaction, and Create and
 * GetById build it with CreateDataContext first.
 */
using System;
using DO = Inventory.Business.DomainObjects;
using DAL = Inventory.DAL;
using System.Linq;
using Inventory.Business.Services;
using Inventory.Business.DomainObjects;
using System.Data;
using CommonObjects;
namespace Inventory.Business.API
{
    /// <summary>
    /// Complete transaction for Opening Balance
    /// </summary>
    public partial class OpeningBalanceTransaction:BaseTransaction,ITransactions<DO.OpeningBalance>
    {
        /// <summary>
        /// Returns true only when the status save and the price/quantity commit both succeed; every
        /// failure path returns false rather than throwing, except the argument checks.
        /// </summary>
        public bool Commit(DO.OpeningBalance openingBalance)
        {
            if (openingBalance == null)
                throw new ArgumentNullException("openingBalance");

            // An empty item list is rejected before any data is read or changed.
            if (openingBalance.Items.Count < 1)
                throw new ArgumentException("openingBalance dosen't have items");

            // Commit proceeds only when Edit returns true; otherwise it returns false without
            // touching statuses or prices.
            if (Edit(openingBalance))
            {
                // Materials and the warehouse are eagerly included so the status changes and the
                // material loop below can follow those navigation properties without separate
                // loads.
                DAL.OpeningBalance ExistopeningBalance = inv.OpeningBalance.Include("OpeningBalanceMaterials.Material").Include("ProjectWarehouse.Warehouse").Where(x => x.ID == openingBalance.Id).FirstOrDefault();
                // Setting the reference's EntityKey switches the foreign key to the Close status
                // without loading the status row itself.
                ExistopeningBalance.OBStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.OBStatus", "ID", (int)TransactionStatus.Close);
                ExistopeningBalance.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.Active);
                ExistopeningBalance.SubmitDate = DateTime.Now;

                // One entry per stored line; the material's IsOnsite flag picks both the quantity
                // column and the area, e.g. an on-site material with OnSiteQuantity 5 and
                // InventoryQuantity 0 becomes Quantity 5 in Area.OnSite.
                PriceQuantityChange priceQuantityChange = new PriceQuantityChange() { Warehouse = ExistopeningBalance.ProjectWarehouse.Warehouse.ID };
                foreach (var item in ExistopeningBalance.OpeningBalanceMaterials)
                    priceQuantityChange.Materials.Add(new MaterialWithQuantityAndAreaAndPrice() { Material = item.Material.ID, Price = item.Cost, Quantity = item.Material.IsOnsite ? item.OnSiteQuantity : item.InventoryQuantity, Area = item.Material.IsOnsite ? Area.OnSite : Area.Inventory });

                //committable transactions 
                ICommitable pqService = AveragePriceQuantityService.SetWarehouse(priceQuantityChange);


                try
                {
                    // Statuses are saved before the service commits, so a service failure needs
                    // the compensating save that follows.
                    inv.SaveChanges();
                    if (!pqService.Commit())
                    {
                        // Puts the balance back to Open and the warehouse back to New and saves
                        // again, leaving the balance ready to be committed once more.
                        ExistopeningBalance.OBStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.OBStatus", "ID", (int)TransactionStatus.Open);
                        ExistopeningBalance.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.New);
                        inv.SaveChanges();
                        return false;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is logged and the service is rolled back, then the statuses
                    // are restored in a nested try; if that restore also fails it is only logged,
                    // and false is returned either way.
                    LoggingService.Log(ex);
                    pqService.Rollback();
                    try
                    {
                        ExistopeningBalance.OBStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.OBStatus", "ID", (int)TransactionStatus.Open);
                        ExistopeningBalance.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.New);
                        inv.SaveChanges();
                    }
                    catch (Exception restoreEx)
                    {
                        LoggingService.Log(restoreEx);
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true after saving and writes the generated ID back into the caller's object;
        /// invalid input throws instead of returning false.
        /// </summary>
        public bool Create(DO.OpeningBalance openingBalance)
        {
            if (openingBalance == null)
                throw new ArgumentNullException("openingBalance");

            if (openingBalance.Items.Count < 1)
                throw new ArgumentException("openingBalance dosen't have items");


            // A fresh context is built before the warehouse and material queries below.
            CreateDataContext();

            // The warehouse must be among those GetWarehouses returns for opening-balance
            // transactions in New status; otherwise ArgumentOutOfRangeException is thrown.
            var _warehouse = Warehouse.GetWarehouses(WarehouseTransactionType.OpeningBalance, WarehouseStatus.New, true).Include("ProjectWarehouse.Project").Where(w => w.ID == openingBalance.Warehouse).FirstOrDefault();

            if (_warehouse == null)
                throw new ArgumentOutOfRangeException("openingBalance.Warehouse");

            // create the new openingBalance master
            DAL.OpeningBalance _openingBalance = new DAL.OpeningBalance() { CreationDate = openingBalance.CreationDate };

            // Loads the project-warehouse collection if needed so the filter below sees its rows.
            if (!_warehouse.ProjectWarehouse.IsLoaded)
                _warehouse.ProjectWarehouse.Load();

            /// get the single project warehouse =if isvalid
            var projectWarehouseId = _warehouse.ProjectWarehouse.Where(PW => PW.Project != null).FirstOrDefault().ID;
            // Takes the first project warehouse that has a project, then queries it again with
            // Warehouse included so the Pending status can be set on its warehouse further down.
            _openingBalance.ProjectWarehouse = inv.ProjectWarehouse.Include("Warehouse").Where(pw=>pw.ID==projectWarehouseId).FirstOrDefault();

            // New balances start Open; Commit later moves them to Close.
            _openingBalance.OBStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.OBStatus", "ID", (int)TransactionStatus.Open);
           
            // create the childs , the children are for cost center and projects ONLY
            foreach (OBMaterialItem item in openingBalance.Items)
            {
                // Each item Id is a material ID; an unknown one throws before SaveChanges, so
                // nothing from this call is stored.
                var _material = inv.Material.Where(m => m.ID == item.Id).FirstOrDefault();

                if (_material == null)
                    throw new ArgumentOutOfRangeException("openingBalance.Material");

                // The item's quantity goes into exactly one column chosen by its Area, and the
                // other gets 0, e.g. Area.Inventory with quantity 10 gives InventoryQuantity 10
                // and OnSiteQuantity 0.
                _openingBalance.OpeningBalanceMaterials.Add(new DAL.OpeningBalanceMaterials() { 
                    Cost=item.Cost,
                    InventoryQuantity=item.Area== Area.Inventory?item.Quantity:0,
                    OnSiteQuantity=item.Area==Area.OnSite?item.Quantity:0,   
                    Total=item.Total,
                    Material=_material});
            }

            // set the status of the project warehouse to pending
            _openingBalance.ProjectWarehouse.Warehouse.WarehouseStatusReference.EntityKey = new System.Data.EntityKey("InventoryEntities.WarehouseStatus", "ID", (int)WarehouseStatus.Pending);

            // One SaveChanges writes the master, its lines and the warehouse status together.
            inv.AddToOpeningBalance(_openingBalance);
            inv.SaveChanges();

            openingBalance.Id = _openingBalance.ID;
            return true;
        }

        /// <summary>
        /// Throws for Id below 1; returns null when no balance has that ID.
        /// </summary>
        public DO.OpeningBalance GetById(int Id)
        {
            if (Id < 1)
                throw new ArgumentOutOfRangeException("ID");

            CreateDataContext();
            DAL.OpeningBalance _ob = inv.OpeningBalance.Include("OpeningBalanceMaterials").Include("OBStatus").Include("ProjectWarehouse.Warehouse").Where(ob => ob.ID == Id).FirstOrDefault();
            if (_ob == null)
                return null;

            // The domain object's Warehouse receives the project warehouse's ID.
            DO.OpeningBalance _rtn = new DO.OpeningBalance() { Id = _ob.ID, CreationDate = _ob.CreationDate, Status = (TransactionStatus)_ob.OBStatus.ID, Warehouse = _ob.ProjectWarehouse.ID };
            foreach (DAL.OpeningBalanceMaterials _obMaterial in _ob.OpeningBalanceMaterials)
            {
                // Material and its UOM are loaded per line when needed, because the query above
                // includes neither.
                if (!_obMaterial.MaterialReference.IsLoaded)
                    _obMaterial.MaterialReference.Load();

                if (!_obMaterial.Material.UOMReference.IsLoaded)
                    _obMaterial.Material.UOMReference.Load();

                _rtn.Items.Add(new OBMaterialItem() { Id = _obMaterial.Material.ID, Code = _obMaterial.Material.Code, OldCode = _obMaterial.Material.OldCode, Name = _obMaterial.Material.Name, Cost = _obMaterial.Cost, Unit = _obMaterial.Material.UOM.Name, Total = _obMaterial.Total });
                // The area is inferred from which column is positive: a positive inventory
                // quantity wins, otherwise OnSite is used even when both are 0, e.g. Inventory 0
                // and OnSite 4 gives OnSite 4.
                if (_obMaterial.InventoryQuantity > 0)
                {
                    _rtn.Items.Last().Quantity = _obMaterial.InventoryQuantity;
                    _rtn.Items.Last().Area = Area.Inventory;
                }
                else
                {
                    _rtn.Items.Last().Quantity = _obMaterial.OnSiteQuantity;
                    _rtn.Items.Last().Area = Area.OnSite;
                }
            }
            return _rtn;
        }

        /// <summary>
        /// Builds an item from a material with no cost or quantity; the area follows IsOnsite, and
        /// the UOM reference is loaded if needed so Unit can be read.
        /// </summary>
        public OBMaterialItem OBMaterialConverter(DAL.Material material)
        {
            if (!material.UOMReference.IsLoaded)
                material.UOMReference.Load();
            return new OBMaterialItem() { Id = material.ID, Code = material.Code, OldCode = material.OldCode, Name = material.Name, Unit = material.UOM.Name, Area = material.IsOnsite ? Area.OnSite : Area.Inventory };
        }

    }
}
