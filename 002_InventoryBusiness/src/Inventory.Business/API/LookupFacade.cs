/*
 * Builds the lists that feed selection controls. Each public method either queries the Inventory
 * entity model or builds a fixed set of values. Most of them return a list with a placeholder
 * entry at index 0 whose ID is 0 (Guid.Empty for users), labelled with caller-supplied text or a
 * resource text such as Select or SelectAll. Most methods open their own InventoryEntities context
 * and turn the results into a list before returning, so no context is shared between calls.
 * Overloads without options or text forward to fuller overloads, which replace null options with
 * default filter objects. Filtering for destinations, warehouses and projects is delegated to
 * query helpers on Destination, Warehouse and Project, and results are sorted by name before the
 * placeholder is inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using Inventory.Business.Security;
using GlobalResource;
using System.Web;
using Currency = Inventory.DAL.Currency;
using PurchaseOrderStatus = Inventory.DAL.PurchaseOrderStatus;

namespace Inventory.Business.API
{
    public static class LookupFacade
    {
        /// <summary>
        /// Creates a new InventoryEntities on every access, so each read of this property gives a
        /// separate context, and each query written against it gets its own context.
        /// </summary>
        public static InventoryEntities InventoryContext
        {
            get
            {
                return new InventoryEntities();
            }
        }

        /// <summary>
        /// Passes null options, which the two-argument overload replaces with a default
        /// DestinationFiltrationOptions.
        /// </summary>
        public static List<DAL.Destination> GetDestinations(string textToInsertOnTop)
        {
            return GetDestinations(null,textToInsertOnTop);
        }

        public static List<DAL.Destination> GetDestinations(DestinationFiltrationOptions options,string textToInsertOnTop)
        {
            if (options == null)
                options = new DestinationFiltrationOptions();
            
            // Starts from the destinations returned by Destination.GetDestinationsForCurrentUser;
            // the later steps only add Where clauses, and the sorted ToList below produces the
            // final list.
            var result = Destination.GetDestinationsForCurrentUser() ; 

            // When both warehouse statuses are given, a destination is kept if any of its projects
            // has a warehouse whose status ID equals either value. This branch takes priority, so
            // a TransactionType set alongside both statuses is ignored.
            if(options.WarehouseStatus.HasValue && options.SecondryWarehouseStatus.HasValue)
            {
                var statusId = (int)options.WarehouseStatus.Value;
                var secondStatusId = (int)options.SecondryWarehouseStatus.Value;
                result = result.Where(des =>
                    des.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(w => w.Warehouse.WarehouseStatus.ID == statusId).FirstOrDefault() != null) != null
                    ||
                    des.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(w => w.Warehouse.WarehouseStatus.ID == secondStatusId).FirstOrDefault() != null) != null
                );
            }
            else if(options.TransactionType.HasValue && options.WarehouseStatus.HasValue)
            {
                // With a transaction type and a status, the two conditions are separate Where
                // clauses. A destination passes when some project has a warehouse with the status
                // and some project has a warehouse with the transaction, not necessarily the same
                // warehouse.
                var transactionId = (int)options.TransactionType.Value;
                var statusId = (int)options.WarehouseStatus.Value;
                result = result.Where(des =>
                    des.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(w => w.Warehouse.WarehouseStatus.ID == statusId).FirstOrDefault() != null) != null
                );
                result = result.Where(des =>
                    des.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(pw => pw.Warehouse.TransactionType.Where(t => t.TransactionID == transactionId).FirstOrDefault() != null).FirstOrDefault() != null) != null
                );
            }
            
            // The company filter applies after whichever branch ran, and also when neither branch
            // ran.
            if(options.CompanyID.HasValue)
            {
                result = result.Where(c => c.Company.ID == options.CompanyID);
            }

            // Sorting by name happens before the placeholder is inserted, so the placeholder stays
            // at index 0 instead of being sorted among the names.
            var outPut = result.OrderBy(d => d.Name).ToList();
           
            // The placeholder row has ID 0 and takes its Name from the caller's text as given,
            // including null.
            outPut.Insert(0, new DAL.Destination() { Name = textToInsertOnTop, ID = 0 });
            
            return outPut;
        }

        public static List<DAL.Destination> GetDestinations(DestinationFiltrationOptions options, string textToInsertOnTop, bool forCurrentUserOnly)
        {
            if(forCurrentUserOnly)
                return GetDestinations(options, textToInsertOnTop);
            else
            {
                // Without the current-user restriction, options and textToInsertOnTop play no
                // part: every destination in the store is returned, sorted by name.
                InventoryEntities accessDb = new InventoryEntities();
                return accessDb.Destination.OrderBy(d => d.Name).ToList();
            }
        }

        #region warehouses
        public static List<DomainObjects.Warehouse> GetWarehouses()
        {
            // Default options with the resource Select text as placeholder, reached through the
            // overload below.
            return GetWarehouses(new WarehouseFiltrationOptions());
        }

        public static List<DomainObjects.Warehouse> GetWarehouses(WarehouseFiltrationOptions options)
        {
            return GetWarehouses(options, InventoryResources.Select);
        }

        public static List<DomainObjects.Warehouse> GetWarehouses(WarehouseFiltrationOptions options, string textToInsertOnTop)
        {
            if (options == null)
                options = new WarehouseFiltrationOptions();
            
            {
                InventoryEntities context = new InventoryEntities();
                List<DomainObjects.Warehouse> outPut = new List<DomainObjects.Warehouse>();

                // BypassAnyFiltrationOption overrides every other option in this method, giving
                // all warehouses sorted by name.
                if (options.BypassAnyFiltrationOption == true)
                {
                    outPut = context.Warehouse.OrderBy(w => w.Name).ToDomainObjects();
                }
                else if (options.HasMaterialsWithQuantities == true) 
                {
                    // Warehouse materials are included so the quantity test below can read them.
                    // The third argument passed here is true, whereas the general branch passes
                    // DestinationId and LimitByCurrentUser instead.
                    var wareHouses = Warehouse.GetWarehouses(options.WarehouseTransactionType, options.WarehouseStatus, true).Include("WarehouseMaterial");
                    // When DestinationId is null the conditional yields true and every warehouse
                    // passes. Otherwise a warehouse passes only if one of its project links points
                    // to a project in that destination.
                    var destinationsFiltration = wareHouses.Where(i => options.DestinationId.HasValue ? i.ProjectWarehouse.Where(pw => pw.Project.Destination.ID == options.DestinationId.Value).FirstOrDefault() != null : true);

                    // A warehouse stays only if at least one material row has a positive total of
                    // quarantine, on-site and inventory quantities. For example, 0 + 0 + 5 = 5
                    // keeps it, while rows that all sum to 0 drop it.
                    var quantitiesFiltration = destinationsFiltration.Where(wh => wh.WarehouseMaterial.Where(wm => (wm.QuarantineQuantity + wm.OnSiteQuantity + wm.InventoryQuantity) > 0).FirstOrDefault() != null);
                    outPut = quantitiesFiltration.OrderBy(w => w.Name).ToDomainObjects();
                }
                else
                {
                    // The general path delegates filtering by transaction type, status,
                    // destination and current user to Warehouse.GetWarehouses.
                    var warehouses = Warehouse.GetWarehouses(options.WarehouseTransactionType, options.WarehouseStatus, options.DestinationId, options.LimitByCurrentUser);
                    // The context is taken from the returned ObjectQuery so the Union queries
                    // below are built on the same context as warehouses, because Entity Framework
                    // will not combine queries from different contexts. The cast throws if
                    // GetWarehouses returns anything other than an ObjectQuery.
                    context = (InventoryEntities)((System.Data.Objects.ObjectQuery)warehouses).Context;
                    
                    if (options.ProjectWarehouseID.HasValue)
                    {
                        var projectWarehouseId = options.ProjectWarehouseID.Value;
                        // Union adds the warehouse linked to this project-warehouse ID even when
                        // the filters above excluded it, and drops the duplicate when it was
                        // already present.
                        warehouses = warehouses.Union(context.Warehouse.Where(w => w.ProjectWarehouse.Where(pw => pw.ID == projectWarehouseId).FirstOrDefault() != null));
                    }

                    if (options.PhysicalInventoryID.HasValue)
                    {
                        var physicalInventoryId = options.PhysicalInventoryID.Value;
                        // Likewise adds any warehouse that has a project link owning this physical
                        // inventory, again without duplicates.
                        warehouses = warehouses.Union(context.Warehouse.Where(w => w.ProjectWarehouse.Where(pw => pw.PhysicalInventory.Where(pi => pi.ID == physicalInventoryId).FirstOrDefault() != null).FirstOrDefault() != null));
                    }

                    // The query is sorted by name, listed, then converted, so the order is settled
                    // before the placeholder goes in at index 0.
                    outPut = warehouses.OrderBy(w => w.Name).ToList().ToDomainObjects();
                   
                }
                // The placeholder is added on all three paths, including the bypass path.
                outPut.Insert(0, new DomainObjects.Warehouse() { Name = textToInsertOnTop, ID = 0});
                return outPut;
            }
        }
        #endregion


        #region Project

        public static List<DomainObjects.Project> GetProjects()
        {
            return GetProjects(new ProjectFiltrationOptions());
        }

        public static List<DomainObjects.Project> GetProjects(ProjectFiltrationOptions options)
        {
            return GetProjects(options, InventoryResources.Select);
        }


        public static List<DomainObjects.Project> GetProjects(ProjectFiltrationOptions options, string textToInsertOnTop)
        {
            if (options == null)
                options = new ProjectFiltrationOptions();
          

            List<DomainObjects.Project> outPut = null;

            // The options are checked in a fixed order: read-only mode first, then DestinationID,
            // then the transaction-type lookup. Only the first matching branch runs, so
            // WarehouseTransactionType and WarehousesID are ignored when DestinationID decides.
            if (options.IsPageInReadOnlyMode)
            {
                outPut = Project.GetAllByWarehouseTransactionType(options.WarehouseTransactionType, options.WarehousesID, options.ShowProjectsWithIndirectRelactionWithUser).ToDomainObjects();
            }
            else if (options.DestinationID.HasValue)
            {
                outPut = Project.GetProjects(options.DestinationID.Value).ToDomainObjects();
            }
            else
            {
                outPut = Project.GetByWarehouseTransactionType(options.WarehouseTransactionType, options.WarehousesID).ToDomainObjects();
            }
            // The placeholder is added after whichever branch ran; ID 0 marks it and its Name is
            // the caller's text.
            outPut.Insert(0, new DomainObjects.Project() { Name =textToInsertOnTop, ID = 0 });

            return outPut;
        }

        #endregion

        #region UnitOfMeasure
        public static List<UnitofMeasure> GetUnitOfMeasures()
        {
            InventoryEntities context = new InventoryEntities();
            List<UnitofMeasure> outPut = context.UOM.OrderBy(u => u.Name).ToDomainObjects();
            // Always uses the resource Select text for the placeholder, with units sorted by name.
            outPut.Insert(0, new UnitofMeasure() { Name = InventoryResources.Select, ID = 0 });
            return outPut;
        }
        #endregion

        #region Supplier
        public static List<DAL.Supplier> GetSupplier()
        {
            InventoryEntities context = new InventoryEntities();
            var query = context.Supplier.OrderBy(s => s.Name);
            // Same result as the one-argument overload below, but with the resource Select text
            // fixed as the placeholder.
            List<DAL.Supplier> outPut = query.ToList();
            outPut.Insert(0, new DAL.Supplier() { ID = 0, Name = InventoryResources.Select });
            return outPut;
        }

        public static List<DAL.Supplier> GetSupplier(string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            List<DAL.Supplier> outPut = context.Supplier.OrderBy(s => s.Name).ToList();
            outPut.Insert(0, new DAL.Supplier() { ID = 0, Name = textToInsertOnTop });
            return outPut;
        }

        public static List<DAL.Supplier> GetSupplierbyDestination(int destinationID, string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            // A supplier matches when its city has at least one destination with the given ID;
            // matches are sorted by name.
            List<DAL.Supplier> outPut = context.Supplier.Where(s => s.City.Destination.Where(d => d.ID == destinationID).FirstOrDefault() != null).OrderBy(s => s.Name).ToList();
            outPut.Insert(0, new DAL.Supplier() { ID = 0, Name = textToInsertOnTop });
            return outPut;
        }
        #endregion

        #region sub Contractors
        public static List<DAL.SubContractor> GetSubContractor()
        {
            // Null options become defaults that match every subcontractor, and the placeholder
            // text is the resource SelectAll.
            return GetSubContractor(null, InventoryResources.SelectAll);
        }

        public static List<DAL.SubContractor> GetSubContractor(DomainObjects.SubContractorFilterationOptions options,string textToInsertToTop)
        {
            InventoryEntities context = new InventoryEntities();
            // WorkFlowState is included so each returned subcontractor carries its state. The
            // query is ordered by name before the filter is added.
            var outputSource = context.SubContractor.Include("WorkFlowState").OrderBy(x => x.Name);
            if (options == null) options = new DomainObjects.SubContractorFilterationOptions();
            // Each filter is skipped when its option is null: a null ID matches every
            // subcontractor and a null StateID matches every state. For example, ID = 5 with
            // StateID null returns only subcontractor 5.
            var List = outputSource.Where(scon => ( scon.ID == options.ID || options.ID == null ) && (scon.WorkFlowState.ID == options.StateID || options.StateID == null)
                     ).ToList();
            
            // Null text falls back to the resource SelectAll, so the placeholder always has a
            // name.
            if (textToInsertToTop == null)
            {
                List.Insert(0, new DAL.SubContractor() { Name = InventoryResources.SelectAll, ID = 0 });
            }
            else
            {
                List.Insert(0, new DAL.SubContractor() { Name = textToInsertToTop, ID = 0 });
            }

            return List;
        }

        public static List<DomainObjects.SubContractor> GetSubContractors()
        {
            // Conversion to domain objects happens before OrderBy, so every subcontractor is
            // sorted in memory by its converted name.
            List<DomainObjects.SubContractor> outPut = InventoryContext.SubContractor.ToDomainObjects().OrderBy(x => x.Name).ToList();
            outPut.Insert(0, new DomainObjects.SubContractor() { Name = InventoryResources.SelectAll, ID = 0 });
            return outPut;
        }

        #endregion

        #region Country
        public static List<DomainObjects.Country> GetCountries(string textToInsertOnTop)
        {
            List<DomainObjects.Country> outPut = InventoryContext.Country.OrderBy(c => c.Name).ToList().ToDomainObject();
            outPut.Insert(0, new DomainObjects.Country() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }
        #endregion

        #region City
        public static List<DomainObjects.City> GetCities(CityFiltrationOptions options, string textToInsertOnTop)
        {
            if (options == null)
                options = new CityFiltrationOptions();
            // A null CountryID makes the second clause true for every row, so all cities are
            // returned; otherwise only the cities of that country are returned.
            List<DomainObjects.City> cities = InventoryContext.City
                                                .Where(c => c.Country.ID == options.CountryID
                                                        ||
                                                       (options.CountryID == null)).OrderBy(c => c.Name).ToList().ToDomainObject();
            cities.Insert(0, new DomainObjects.City() { Name = textToInsertOnTop, ID = 0 });
            return cities;
        }
        #endregion

        #region  Currency
        public static List<Currency> GetCurrency()
        {
           
                InventoryEntities context = new InventoryEntities();
                // Currencies are sorted by name and get the resource Select placeholder.
                List<Currency> outPut = context.Currency.OrderBy(c => c.Name).ToList();
                outPut.Insert(0, new Currency() { ID = 0, Name = InventoryResources.Select });
                return outPut;
            
        }
        #endregion
        
        #region PaymentTerms
        public static List<PaymentTerms> GetPaymentTerms()
        {
            InventoryEntities context = new InventoryEntities();
            // Payment terms come back in the store's order, with no sorting applied.
            List<PaymentTerms> output = context.PaymentTerms.ToList();
            output.Insert(0, new PaymentTerms() { ID = 0, Name = InventoryResources.Select });
            return output;
        }
        #endregion

        #region Progress Bill Type
        public static List<Status> GetProgressBillingType()
        {
            // Fixed list with no database access. Callers compare against IDs 1 and 2, with 0 as
            // the all entry.
            List<Status> outPut = new List<Status>(){
                new Status() { ID = 0, Name = InventoryResources.SelectAll},
                new Status() { ID = 1, Name = GlobalResource.ProgressBilling.Current},
                new Status() { ID = 2, Name = GlobalResource.ProgressBilling.Final}
            };
            return outPut;
        }
        #endregion

        #region Constract WorkingItemGroup
        public static List<DomainObjects.WorkingItemGroup> GetWorkingItemGroups(string textToInsertOnTop)
        {
                // This domain type names its key Id, so the placeholder sets Id rather than ID.
                List<DomainObjects.WorkingItemGroup> outPut = InventoryContext.WorkingItemGroup.OrderBy(wig => wig.Name).ToList().ToDomainObject();
                outPut.Insert(0, new DomainObjects.WorkingItemGroup() { Name = textToInsertOnTop, Id = 0 });
                return outPut;
        }
        #endregion

        #region WorkingItemCategory
        public static List<DomainObjects.WorkingItemCategory> GetWorkingItemCategories(WorkingItemCatgoryFiltrationOptions options, string textToInsertOnTop)
        {
            if (options == null)
                options = new WorkingItemCatgoryFiltrationOptions();
            // A null GroupID matches every category; otherwise only categories whose group has
            // that Id are returned.
            List<DomainObjects.WorkingItemCategory> outPut = InventoryContext.WorkingItemCategory
                                                               .Where(w => w.WorkingItemGroup.Id == options.GroupID
                                                                        || options.GroupID == null).OrderBy(w => w.Name).ToList().ToDomainObject();
            outPut.Insert(0, new DomainObjects.WorkingItemCategory() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }
        #endregion

        #region WorkingItemSubCategory
        public static List<DomainObjects.WorkingItemSubCategory> GetWorkingItemSubCategories(WorkingItemSubCatgoryFiltrationOptions options, string textToInsertOnTop)
        {
            if (options == null)
                options = new WorkingItemSubCatgoryFiltrationOptions();
            // A null CategoryID returns every subcategory; otherwise only those under that
            // category are returned.
            List<DomainObjects.WorkingItemSubCategory> outPut = InventoryContext.WorkingItemSubCategory
                                                                  .Where(w => w.WorkingItemCategory.ID == options.CategoryID
                                                                  || options.CategoryID == null).OrderBy(wis => wis.Name).ToList().ToDomainObject();
            outPut.Insert(0, new DomainObjects.WorkingItemSubCategory() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }
        #endregion

        #region WorkingItem
        public static List<DomainObjects.WorkingItem> GetWorkingItem()
        {
            // Null options default to no subcategory filter, with the resource Select text as
            // placeholder.
            return GetWorkingItem(null, InventoryResources.Select);
        }

        public static List<DomainObjects.WorkingItem> GetWorkingItem(WorkingItemFiltrationOptions option, string textToInsertOnTop)
        {
            if (option == null)
                option = new WorkingItemFiltrationOptions();
            // A null SubCategoryID returns every working item, sorted by name.
            List<DomainObjects.WorkingItem> outPut = InventoryContext.WorkingItem
                                                       .Where(wi => wi.WorkingItemSubCategory.ID == option.SubCategoryID
                                                              || option.SubCategoryID == null).OrderBy(wi => wi.Name).ToList().ToDomainObject();
            outPut.Insert(0, new DomainObjects.WorkingItem() { ID = 0, Name = textToInsertOnTop });
            return outPut;
        }
        #endregion

        #region Contract WorkingItemCategory
        public static object WorkingItemCategory()
        {
            return WorkingItemCategory(InventoryResources.Select);
        }

        /// <summary>
        /// Returns the list typed as object: a List of WorkingItemCategory domain objects sorted by
        /// name, with the placeholder at index 0.
        /// </summary>
        public static object WorkingItemCategory(string textToInsertOnTop)
        {
            List<DomainObjects.WorkingItemCategory> outPut = InventoryContext.WorkingItemCategory.OrderBy(wic => wic.Name).ToList().ToDomainObject();           
            outPut.Insert(0, new DomainObjects.WorkingItemCategory() { ID = 0, Name = textToInsertOnTop });
            return outPut;
        }
        #endregion


        #region Constract WorkingItemCategory
        public static List<DomainObjects.Contract_AgreementWorkingItem> GetContractWorkingItem()
        {
            return GetContractWorkingItem(InventoryResources.Select);
        }

        public static List<DomainObjects.Contract_AgreementWorkingItem> GetContractWorkingItem(string textToInsertOnTop)
        {
            // Contract working items are sorted by Name in the query before conversion.
            List<DomainObjects.Contract_AgreementWorkingItem> outPut = InventoryContext.Contract_AgreementWorkingItem.OrderBy(wi => wi.Name).ToList().ToDomainObject();
            outPut.Insert(0, new DomainObjects.Contract_AgreementWorkingItem() { ID = 0, Name = textToInsertOnTop });
            return outPut;
        }
        #endregion

        #region Constract WorkingItemCategory Customization
        public static List<DomainObjects.Contract_AgreementWorkingItemCustomization> GetContractWorkingItemsCustomization()
        {
            return GetContractWorkingItemsCustomization(InventoryResources.Select);
        }
        public static List<DomainObjects.Contract_AgreementWorkingItemCustomization> GetContractWorkingItemsCustomization(string textToInsertOnTop)
        {
            // Returns every customization row converted to domain objects, in store order.
            List<DomainObjects.Contract_AgreementWorkingItemCustomization> outPut = InventoryContext.Contract_AgreementWorkingItemCustomization.ToList().ToDomainObject();
            return outPut;
        }
        #endregion
        


        #region Status
        public static List<Status> GetStatus(int typeID)
        {
            List<Status> result = new List<Status>();
            result.Add(new Status() { ID = 0, Name = InventoryResources.SelectAll });

            // typeID selects the workflow state type. States follow the SelectAll entry in the
            // store's order, and each is copied into a new Status carrying only ID and Name.
            var query = new InventoryEntities().WorkFlowState.Where(w => w.WorkFlowStateType.ID == typeID);
            foreach (var item in query)
            {
                result.Add(new Status() { ID = item.ID, Name = item.Name });
            }
            return result;
        }
        #endregion

        #region PurchaseOrderStatus
        public static List<PurchaseOrderStatus> GetPurchaseOrderStatus()
        {
            InventoryEntities context = new InventoryEntities();
            List<PurchaseOrderStatus> outPut = context.PurchaseOrderStatus.ToList();
            // This DAL type names its key Id, so the placeholder sets Id.
            outPut.Insert(0, new PurchaseOrderStatus() { Name = InventoryResources.SelectAll, Id = 0 });
            return outPut;
        }

        #endregion

        #region SubContractor State
        public static List<Status> GetSubContractorState()
        {           
                // Hardcoded states, so callers must match these exact IDs (1, 2, 3) rather than
                // list positions. The pending label joins two resource strings with a space.
                return new List<Status>(){
                new Status() { ID = 0, Name = InventoryResources.SelectAll},
                new Status() { ID = 1, Name = StatusResource.DRAFT},
                new Status() { ID = 2, Name = StatusResource.PENDINGAT+" "+ StatusResource.DESTINATIONFINANCIAL},
                new Status() { ID = 3, Name = StatusResource.COMPLETED}
            };
        }
        #endregion

        #region Progress Billing State
        public static List<Status> GetProgressBillingState()
        {
            // The IDs are not contiguous (7, 8, 9, 11), so a control bound to this list must use
            // the ID values, not indexes.
            return new List<Status>(){
                    new Status() { ID = 0, Name = InventoryResources.SelectAll},
                    new Status() { ID = 7, Name = StatusResource.DRAFT},
                    new Status() { ID = 8, Name = StatusResource.PENDINGAT+" "+ StatusResource.PROJECTTECHNICALOFFICEAPPROVAL},
                    new Status() { ID = 9, Name = StatusResource.PENDINGAT+" "+ StatusResource.PROJECTACCOUNTANTAPPROVAL},
                    new Status() { ID = 11, Name = StatusResource.APPROVED}
                
            };
        }
        #endregion

        #region Purchase Request State
        public static List<Status> GetPurchaseRequestStatus()
        {
            // Only IDs 1, 2, 3, 5 and 7 are listed after SelectAll; 4 and 6 cannot be chosen from
            // this list.
            return new List<Status>(){
                    new Status() { ID = 0, Name = InventoryResources.SelectAll},
                    new Status() { ID = 1, Name = GlobalResource.PurchaseRequest.Initialized},
                    new Status() { ID = 2, Name = GlobalResource.PurchaseRequest.InLogistics},
                    new Status() { ID = 3, Name = GlobalResource.PurchaseRequest.InCenteralPurchasingDepartment},
                    new Status() { ID = 5, Name = GlobalResource.PurchaseRequest.FinishedAsCenteralPO},
                    new Status() { ID = 7, Name = GlobalResource.PurchaseRequest.Rejected}
                
            };
        }
        #endregion

        #region Contract State
        public static List<Status> GetContractStatus()
        {
            // IDs 4, 5, 6, 12 and 13 follow SelectAll; here too, the values identify each state,
            // not the positions.
            return new List<Status>(){
                    new Status() { ID = 0, Name = InventoryResources.SelectAll},
                    new Status() { ID = 4, Name = StatusResource.DRAFT},
                    new Status() { ID = 5, Name = StatusResource.PENDINGAT+" "+ StatusResource.CONTRACTINGAPPROVAL},
                    new Status() { ID = 6, Name = StatusResource.APPROVED},
                    new Status() { ID = 12, Name = StatusResource.INPROGRESS},
                    new Status() { ID = 13, Name = StatusResource.COMPLETED}
                
            };
        }
        #endregion

        #region Method PurchaseRequest
        public static List<DAL.PurchaseRequest> GetPurchaseRequest()
        {
            InventoryEntities context = new InventoryEntities();
            List<DAL.PurchaseRequest> outPut = context.PurchaseRequest.ToList();
            // Purchase requests are unsorted, and the placeholder's text is set on
            // PurchaseRequestNumber.
            outPut.Insert(0, new DAL.PurchaseRequest() { PurchaseRequestNumber = InventoryResources.SelectAll, ID = 0 });
            return outPut;
        }
        #endregion

        #region Method aspnet_Users
        public static List<aspnet_Users> GetProjectManger()
        {
            InventoryEntities context = new InventoryEntities();
            // Users are kept when they hold a role whose RoleName is exactly "Project Managers".
            // The placeholder uses Guid.Empty because the user key is a Guid.
            List<aspnet_Users> outPut = context.aspnet_Users.Where(u => u.aspnet_Roles.Where(r => r.RoleName == "Project Managers").FirstOrDefault() != null).OrderBy(u => u.UserName).ToList();
            outPut.Insert(0, new aspnet_Users() { UserName = InventoryResources.SelectAll, UserId = Guid.Empty });
            return outPut;
        }
       #endregion

        #region Methods Company
        public static List<DAL.Company> GetCompanyForCurrentUser(string textToInsertOnTop)
        {
            // Adds the placeholder to the list built by the parameterless overload.
            var outPut = LookupFacade.GetCompanyForCurrentUser();
            outPut.Insert(0, new DAL.Company() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }

        public static List<DAL.Company> GetCompanyForCurrentUser()
        {
            InventoryEntities context = new InventoryEntities();
            // users comes from ElnolorRoleManager.GetUsersDelegatedThierWorkFor and is tested with
            // Contains against each user name wrapped in double braces.
            var users = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
            // A company qualifies if any of its destinations has a matching destination user, or
            // if any project under any of its destinations has a matching project user; either
            // path is enough. For a user named x, the test looks for {{x}}.
            var destinationQueryResult = context.Company.Where(c => c.Destination.Where(d => d.DestinationUsers.Where(du => users.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null
                                                                 || c.Destination.Where(d => d.Project.Where(p => p.ProjectUsers.Where(pu => users.Contains("{{" + pu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null).FirstOrDefault() != null);
            
            // No placeholder is added here; the string overload adds one.
            return destinationQueryResult.ToList();
        }

        #endregion

        #region Method Users
        public static List<aspnet_Users> GetAllUsers(string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            // All users, sorted by user name, with the caller's text on a Guid.Empty placeholder.
            List<aspnet_Users> outPut = context.aspnet_Users.OrderBy(u => u.UserName).ToList();
            outPut.Insert(0, new aspnet_Users() { UserName = textToInsertOnTop, UserId = Guid.Empty });
            return outPut;
        }
        #endregion

        #region Equipment
        public static List<DAL.EquipmentClassification> GetAllEquipmentClassification(string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            // Classifications are sorted by name before the placeholder is added.
            List<DAL.EquipmentClassification> outPut = context.EquipmentClassification.OrderBy(e => e.Name).ToList(); ;
            outPut.Insert(0, new DAL.EquipmentClassification() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }
        #endregion

        #region Equipment Type
        public static List<DAL.EquipmentType> GetAllEquipmentType(string textToInsertOnTop, int? classificationID)
        {
            InventoryEntities context = new InventoryEntities();

            // Every type is loaded with its classification and then filtered in memory; the
            // Include lets the filter read EquipmentClassification.ID from the loaded rows.
            var equipmentTypes = context.EquipmentType.Include("EquipmentClassification").OrderBy(e => e.Name).ToList();

            // Only a null classificationID skips the filter; 0 is applied as a filter value and
            // matches only a classification with ID 0.
            if(classificationID.HasValue)
                equipmentTypes = equipmentTypes.Where(e => e.EquipmentClassification.ID == classificationID).OrderBy(e => e.Name).ToList();

            equipmentTypes.Insert(0, new DAL.EquipmentType() { Name = textToInsertOnTop, ID = 0 });
            return equipmentTypes;

        }
        #endregion

        #region Division
        public static List<DAL.Division> GetAllDivision(string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            List<DAL.Division> outPut = context.Division.OrderBy(e => e.Name).ToList(); ;
            outPut.Insert(0, new DAL.Division() { Name = textToInsertOnTop, ID = 0 });
            return outPut;
        }
        #endregion

        #region Labor Job
        public static List<DAL.LaborJob> GetAllLaborJobs(string textToInsertOnTop, int? divisionID)
        {
            InventoryEntities context = new InventoryEntities();

            var laborJobs = context.LaborJob.Include("Division").OrderBy(e => e.Name).ToList();

            // Null and 0 both mean no division filter, so passing back the placeholder's ID 0
            // returns every job. With divisionID 3, only jobs whose Division.ID is 3 remain, still
            // in name order.
            if (divisionID != null && divisionID != 0)
                laborJobs = laborJobs.Where(j => j.Division.ID == divisionID).ToList();
            
            laborJobs.Insert(0, new DAL.LaborJob() { Name = textToInsertOnTop, ID = 0 });
            return laborJobs;
        }
        #endregion
        
        #region Labor Cost Type
        public static List<Status> GetAllLaborCostType(string textToInsertOnTop)
        {
            List<Status> list = new List<Status>();
            // Fixed list: the caller's text at ID 0, then direct cost at 1 and indirect cost at 2.
            list.Add(new Status() { ID = 0, Name = textToInsertOnTop });
            list.Add(new Status() { ID = 1, Name = GlobalResource.LaborLevel.DirectCost });
            list.Add(new Status() { ID = 2, Name = GlobalResource.LaborLevel.IndirectCost });
            return list;        
        }
        #endregion

        #region Indirect Cost Type
        public static List<DAL.IndirectCostType> GetAllIndirectCostType(string textToInsertOnTop)
        {
            InventoryEntities context = new InventoryEntities();
            List<DAL.IndirectCostType> outPut = context.IndirectCostType.ToList();
            // Indirect cost types are unsorted, and the placeholder's text is set on Type.
            outPut.Insert(0, new DAL.IndirectCostType() { ID = 0, Type = textToInsertOnTop });
            return outPut;
        }
        #endregion
    }
}
