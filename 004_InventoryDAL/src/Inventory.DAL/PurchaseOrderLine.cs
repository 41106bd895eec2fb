/*
 * Extends the PurchaseOrderLine entity with validation metadata, change-tracked scalar columns,
 * navigation references, and quantities derived from the receiving records of its parent purchase
 * order. Received quantities are computed by loading the order's PORecieving rows and their
 * PORecievingMaterial children on demand. Only rows for this line's Material are kept, and these
 * are then filtered by area code and either the PORID cutoff or the receiving status. Per-area
 * totals are cached in four fields that start at -1 and are shared by the plain and the
 * UOM-converted properties, so the first read of either runs the query and later reads reuse the
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq.Expressions;
using GlobalResource;
using System.Linq;
using System.Data;
using DynamicDataHelpers;

namespace Inventory.DAL
{
    /// <summary>
    /// Kept out of Dynamic Data scaffolding; MetadataType attaches the attributes of the nested
    /// Metadata class to the matching properties by name, and IsReference lets the serializer
    /// handle the cycles created by the navigation properties.
    /// </summary>
    [ScaffoldTable(false)]
    [MetadataType(typeof(Metadata))]
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PurchaseOrderLine")]
    public class PurchaseOrderLine : EntityObject
    {
        #region Metadata

        /// <summary>
        /// Holds validation and display attributes only; its Object-typed properties are matched by
        /// name to the real properties and are never read or written themselves.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// The lower bound of 0.001 makes a quantity of zero or less fail validation, and the
            /// upper bound is the largest double, so in practice only the minimum is enforced.
            /// </summary>
            [LocalizedDisplayName(typeof(InventoryResources), "Quantity")]
            [Range(0.001, 1.7976931348623157E+308)] 
            public Object Quantity { get; set; }

            /// <summary>
            /// Applies to the computed UnitPrice, so a line whose foreign price or exchange rate is
            /// zero fails validation through the product rather than through its own field.
            /// </summary>
            [LocalizedDisplayName(typeof(InventoryResources), "UnitPrice")]
            [Range(0.001, 1.7976931348623157E+308)]
            public Object UnitPrice { get; set; }

            /// <summary>
            /// Same positive-value rule as Quantity, applied to the stored price before
            /// exchange-rate conversion.
            /// </summary>
            [LocalizedDisplayName(typeof(InventoryResources), "UnitPriceInCurrency")]
            [Range(0.001, 1.7976931348623157E+308)]
            public Object UnitPriceInForeignCurrency { get; set; }
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // ReportPropertyChanging must come before the field is written and
                // ReportPropertyChanged after it, so that the object context records the original
                // value and marks the key property as modified.
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Backing field for the entity key; zero is treated by the receiving queries below as an
        /// unsaved line and makes them return 0.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// Not mapped to the model and not a data member, so it is neither persisted nor serialized
        /// and raises no change notification.
        /// </summary>
        private int? _PORID;

        /// <summary>
        /// When set, the area totals keep receivings whose ID is at most this value regardless of
        /// status. When null, they keep only receivings in status Id 3 or 4.
        /// </summary>
        public int? PORID
        {
            get { return _PORID; }
            set { _PORID = value; }
        }

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                ReportPropertyChanging("Quantity");
                // Same changing/assign/changed sequence as Id, so the context tracks the edit for
                // the next save.
                _Quantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Decimal _Quantity;
    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ExchangeRate
        {
            get
            {
                return _ExchangeRate;
            }
            set
            {
                ReportPropertyChanging("ExchangeRate");
                // Exchange rate multiplies the foreign-currency price in UnitPrice; it is
                // non-nullable, so an unset value is 0.
                _ExchangeRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExchangeRate");
            }
        }
        private global::System.Decimal _ExchangeRate;

        /// <summary>
        /// Derived, not stored: for example 12.50 in foreign currency at a rate of 3.75 gives
        /// 46.875. There is no setter, so changing the price means changing one of its two factors.
        /// </summary>
        public decimal UnitPrice
        {
            get
            {
                return UnitPriceInForeignCurrency * ExchangeRate;
            }
        }
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]        
        public global::System.Decimal UnitPriceInForeignCurrency
        {
            get
            {
                return _UnitPriceInForeignCurrency;
            }
            set
            {
                ReportPropertyChanging("UnitPriceInForeignCurrency");
                // SetValidValue passes the decimal through unchanged; the surrounding reports keep
                // change tracking consistent.
                _UnitPriceInForeignCurrency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPriceInForeignCurrency");
            }
        }
        private global::System.Decimal _UnitPriceInForeignCurrency;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExpectedDate
        {
            get
            {
                return _ExpectedDate;
            }
            set
            {
                ReportPropertyChanging("ExpectedDate");
                // Nullable column, so null is a valid value and is tracked like any other
                // assignment.
                _ExpectedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExpectedDate");
            }
        }
        private Nullable<DateTime> _ExpectedDate;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ConversionQuantity
        {
            get
            {
                return _ConversionQuantity;
            }
            set
            {
                ReportPropertyChanging("ConversionQuantity");
                // Nullable and not used by any computation in this class.
                _ConversionQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionQuantity");
            }
        }
        private Nullable<decimal> _ConversionQuantity;

        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ConversionRatio
        {
            get
            {
                return _ConversionRatio;
            }
            set
            {
                ReportPropertyChanging("ConversionRatio");
                // Used as the multiplier of the UOM properties below; when null they treat it as
                // 1, so the received quantity is returned unconverted.
                _ConversionRatio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionRatio");
            }
        }
        private Nullable<decimal> _ConversionRatio;

    
        #endregion

        /// <summary>
        /// Sums on-site and inventory totals only, leaving inspection and quarantine out; each
        /// getter may trigger its own database query on first read.
        /// </summary>
        public decimal QuantityReceivedToDate
        {
            get { return QuantityReceivedOnSite + QuantityReceivedInInventory; }
        }

        /// <summary>
        /// Adds the same two cached totals as QuantityReceivedToDate, in the opposite order, so it
        /// returns the same value.
        /// </summary>
        public decimal QuantityReceivedToDateTemp
        {
            get { return QuantityReceivedInInventory + QuantityReceivedOnSite; }
        }

        /// <summary>
        /// True while less than the ordered quantity has arrived: with Quantity 10, on site 3 and
        /// inventory 7, the total is 10 and the result is false.
        /// </summary>
        public bool CanReceive
        { 
            get
            {
                return QuantityReceivedToDate < Quantity;
            }
        }

        /// <summary>
        /// Same comparison as CanReceive, but through QuantityReceivedToDateTemp.
        /// </summary>
        public bool CanReceiveTemp
        {
            get
            {
                return QuantityReceivedToDateTemp < Quantity;
            }
        }

        /// <summary>
        /// Values only what has been received to date, not what was ordered: for example a unit
        /// price of 46.875 times 4 received gives 187.5.
        /// </summary>
        public decimal InventoryValue
        {
            get
            {
                return UnitPrice * (QuantityReceivedToDate);
            }
        }

        /// <summary>
        /// Returns the TotalQuantityRecieved of a single record, the matching receiving material
        /// with the highest receiving ID, rather than summing records. When a receiving is passed,
        /// records from later receivings are excluded.
        /// </summary>
        public decimal GetTotalQuantityRecievedTillTheDateOfThePOR(PORecieving poRecieving)
        {
            // An unsaved line has no receivings to look at.
            if (Id == 0)
                    return 0;

            // DalService.Load is tried first; if the reference is still not loaded, it is loaded
            // directly so that PurchaseOrder is not null below.
            DalService.Load(PurchaseOrderReference);

            if (!PurchaseOrderReference.IsLoaded)
                PurchaseOrderReference.Load();

            // Loads the receivings only when the collection is empty and not yet loaded, so
            // receivings already attached in memory are not reloaded.
            if (this.PurchaseOrder.PORecieving.Count == 0 && !this.PurchaseOrder.PORecieving.IsLoaded)
                this.PurchaseOrder.PORecieving.Load();

            var materialRecieving = new List<PORecievingMaterial>();

            foreach (PORecieving por in this.PurchaseOrder.PORecieving)
            {
                // Added receivings do not exist in the database yet, so loading their materials is
                // skipped; any materials attached in memory are still used.
                if(por.PORecievingMaterial.Count == 0 && !por.PORecievingMaterial.IsLoaded && por.EntityState != EntityState.Added)
                    por.PORecievingMaterial.Load();

                materialRecieving.AddRange(por.PORecievingMaterial.Where(porm =>
                {

                        // The material, area and receiving-status references are loaded inside the
                        // filter because the later LINQ steps read Area.Code and
                        // PoReceivingStatus.Id from every kept row.
                        DalService.Load(porm.MaterialReference);

                        DalService.Load(porm.AreaReference);

                        DalService.Load(porm.PORecieving.PoReceivingStatusReference);

                        return porm.Material.ID == Material.ID;
                }));
            }

            decimal total;
            
            // Both branches keep only receivings in status Id 3 or 4, and the area is chosen by
            // Material.IsOnsite: "ios" for on-site materials, "inventory" otherwise.
            if(poRecieving != null)
                total = 
                    materialRecieving
                    .Where(p => p.PORecieving.ID <= poRecieving.ID && (p.PORecieving.PoReceivingStatus.Id == 4 || p.PORecieving.PoReceivingStatus.Id == 3))
                    .Where(p => Material.IsOnsite ? p.Area.Code.ToLower() == "ios" : p.Area.Code.ToLower() == "inventory")
                    .Where(p => poRecieving != null && !(p.PORecieving.ID > poRecieving.ID))
                    .OrderByDescending(p => p.PORecieving.ID)
                    .Select(p => p.TotalQuantityRecieved)
                    .FirstOrDefault();
            else
                total =
                    materialRecieving
                    .Where(p => p.PORecieving.PoReceivingStatus.Id == 4 || p.PORecieving.PoReceivingStatus.Id == 3)
                    .Where(p => Material.IsOnsite ? p.Area.Code.ToLower() == "ios" : p.Area.Code.ToLower() == "inventory")
                    .OrderByDescending(p => p.PORecieving.ID)
                    .Select(p => p.TotalQuantityRecieved)
                    .FirstOrDefault();

            return total;
        }

        /// <summary>
        /// -1 means not yet computed; a received total is never negative, so any value of zero or
        /// more is treated as cached.
        /// </summary>
        private decimal quantityReceivedInInspection = -1;
        public decimal QuantityReceivedInInspection
        {
            get
            {
                // The first read queries the database, and later reads return the cached number
                // even if new receivings have been saved since.
                if (quantityReceivedInInspection < 0)
                    quantityReceivedInInspection = GetTotalReceivedInArea("inspection");

                return quantityReceivedInInspection;
            }
            set
            {
                // Assigning a negative value forces the next read to recompute; any other value
                // replaces the database figure.
                quantityReceivedInInspection = value;
            }
        }

        private decimal quantityReceivedInInventory = -1;
        public decimal QuantityReceivedInInventory
        {
            get
            {
                if (quantityReceivedInInventory < 0)
                    quantityReceivedInInventory = GetTotalReceivedInArea("Inventory");

                return quantityReceivedInInventory;
            }
            set
            {
                quantityReceivedInInventory = value;
            }
        }

        private decimal quantityReceivedInQuarantine = -1;
        public decimal QuantityReceivedInQuarantine
        {
            get
            {
                if (quantityReceivedInQuarantine < 0)
                    quantityReceivedInQuarantine = GetTotalReceivedInArea("quarantine");

                return quantityReceivedInQuarantine;
            }
            set
            {
                quantityReceivedInQuarantine = value;
            }
        }

        private decimal quantityReceivedOnSite = -1;
        public decimal QuantityReceivedOnSite
        {
            get
            {
                if (quantityReceivedOnSite < 0)
                    quantityReceivedOnSite = GetTotalReceivedInArea("IOS");

                return quantityReceivedOnSite;
            }
            set
            {
                quantityReceivedOnSite = value;
            }
        }

        /// <summary>
        /// Sums TotalQuantityRecieved over all non-temporary receivings of the parent order for
        /// this material in the given area. It backs the cached area properties, both plain and
        /// UOM.
        /// </summary>
        private decimal GetTotalReceivedInArea(string area)
        {
            if (Id == 0)
                return 0;

            DalService.Load(PurchaseOrderReference);

            if (!PurchaseOrderReference.IsLoaded)
                PurchaseOrderReference.Load();

            if (this.PurchaseOrder.PORecieving.Count == 0 && !this.PurchaseOrder.PORecieving.IsLoaded)
                this.PurchaseOrder.PORecieving.Load();

            var materialRecieving = new List<PORecievingMaterial>();

            foreach (PORecieving por in this.PurchaseOrder.PORecieving)
            {
                if (por.PORecievingMaterial.Count == 0 && !por.PORecievingMaterial.IsLoaded && por.EntityState != EntityState.Added)
                    por.PORecievingMaterial.Load();
                
                // Receivings flagged IsTemp are left out here; GetTotalReceivedInAreaWithTemp is
                // the variant that includes them.
                if (!por.IsTemp)
                    materialRecieving.AddRange(por.PORecievingMaterial.Where(porm =>
                        {

                            DalService.Load(porm.MaterialReference);

                            DalService.Load(porm.AreaReference);

                            DalService.Load(porm.PORecieving.PoReceivingStatusReference);

                            return porm.Material.ID == Material.ID && porm.Area.Code.ToLower() == area.ToLower();
                        }));
            }

            // With PORID set to 5, receivings 1 through 5 count whatever their status; without
            // PORID, only status Id 3 or 4 counts. Sum returns 0 when nothing matches.
            decimal total = materialRecieving
                        .Where(p => PORID.HasValue ? p.PORecieving.ID <= PORID.Value : (p.PORecieving.PoReceivingStatus.Id == 4 || p.PORecieving.PoReceivingStatus.Id == 3))
                        .Sum(p => p.TotalQuantityRecieved);

            return total;
        }

        /// <summary>
        /// Like GetTotalReceivedInArea, but it includes temporary receivings, accepts only status
        /// Id 4 when PORID is null, and sums QuantityRecieved instead of TotalQuantityRecieved. The
        /// result is not cached.
        /// </summary>
        public decimal GetTotalReceivedInAreaWithTemp(string area)
        {
            if (Id == 0)
                return 0;

            DalService.Load(PurchaseOrderReference);

            if (!PurchaseOrderReference.IsLoaded)
                PurchaseOrderReference.Load();

            if (this.PurchaseOrder.PORecieving.Count == 0 && !this.PurchaseOrder.PORecieving.IsLoaded)
                this.PurchaseOrder.PORecieving.Load();

            var materialRecieving = new List<PORecievingMaterial>();

            foreach (PORecieving por in this.PurchaseOrder.PORecieving)
            {
                if (por.PORecievingMaterial.Count == 0 && !por.PORecievingMaterial.IsLoaded && por.EntityState != EntityState.Added)
                    por.PORecievingMaterial.Load();

                materialRecieving.AddRange(por.PORecievingMaterial.Where(porm =>
                {

                    DalService.Load(porm.MaterialReference);

                    DalService.Load(porm.AreaReference);

                    DalService.Load(porm.PORecieving.PoReceivingStatusReference);

                    return porm.Material.ID == Material.ID && porm.Area.Code.ToLower() == area.ToLower();
                }));
            }

            // Unlike the other totals, status Id 3 is excluded when there is no PORID cutoff.
            decimal total = materialRecieving
                        .Where(p => PORID.HasValue ? p.PORecieving.ID <= PORID.Value : (p.PORecieving.PoReceivingStatus.Id == 4))
                        .Sum(p => p.QuantityRecieved);

            return total;
        }

        /// <summary>
        /// Covers inventory plus on-site for one receiving, leaving inspection and quarantine out.
        /// </summary>
        public decimal TotalFor(PORecieving poRecieving)
        {
            return InventoryFor(poRecieving) + InventoryOnSiteFor(poRecieving);
        }

        /// <summary>
        /// Counts only the inventory area of the given receiving.
        /// </summary>
        public decimal TotalForTemp(PORecieving poRecieving)
        {
            return InventoryFor(poRecieving);
        }

        public decimal InventoryFor(PORecieving poRecieving)
        {
            return GetTotalReceivedFor("inventory", poRecieving);
        }

        public decimal QuarantineFor(PORecieving poRecieving)
        {
            return GetTotalReceivedFor("quarantine", poRecieving);
        }

        public decimal InventoryOnSiteFor(PORecieving poRecieving)
        {
            return GetTotalReceivedFor("ios", poRecieving);
        }

        public decimal InspectionFor(PORecieving poRecieving)
        {
             return GetTotalReceivedFor("inspection", poRecieving);
        }

        /// <summary>
        /// Looks only at the materials of the one receiving passed in, not the whole order. It
        /// returns 0 for an unsaved line or a null receiving.
        /// </summary>
        private decimal GetTotalReceivedFor(string area, PORecieving poRecieving)
        {
            if (Id == 0)
                return 0;

            if (poRecieving == null)
                return 0;
            
            // This method loads the collection whenever IsLoaded is false, without the Added-state
            // check used by the order-wide queries.
            if (!poRecieving.PORecievingMaterial.IsLoaded)
                poRecieving.PORecievingMaterial.Load();

            decimal total = poRecieving.PORecievingMaterial
                        .Where(porm =>
                        {
                            // Each reference is loaded only if needed, so repeated calls do not
                            // query again for rows already resolved.
                            if (!porm.MaterialReference.IsLoaded)
                                porm.MaterialReference.Load();
                            if (!porm.AreaReference.IsLoaded)
                                porm.AreaReference.Load();
                            if (!porm.PORecieving.PoReceivingStatusReference.IsLoaded)
                                porm.PORecieving.PoReceivingStatusReference.Load();
                            return porm.Material.ID == Material.ID && porm.Area.Code.ToLower() == area.ToLower();
                        })
                        .Where(p => PORID.HasValue ? p.PORecieving.ID <= PORID.Value : (p.PORecieving.PoReceivingStatus.Id == 4 || p.PORecieving.PoReceivingStatus.Id == 3))
                        .Sum(p => p.QuantityRecieved);

            return total;
        }

        /// <summary>
        /// This methode returns the total quantity recieved by the project warehouse for this material 
        /// (no matter what status the material were received in) 
        /// It returns what we have in the warehouse for this material thats been recieved from this PO
        /// </summary>
        /// <returns></returns>
        public decimal GetToatlQuantityInWarehouseForThisMaterial()
        {
            // Queries through a new context, not the one tracking this entity, so unsaved
            // warehouse changes in the caller's context are not seen.
            InventoryEntities db = new InventoryEntities();

            // Material and PurchaseOrder.ProjectWarehouse.Warehouse must be reachable from this
            // object, because their IDs are read to build the query. The first matching warehouse
            // row is used, and 0 is returned when there is none.
            decimal total = db.WarehouseMaterial
                .Where(w => (w.Material.ID == this.Material.ID) && (w.Warehouse.ID == this.PurchaseOrder.ProjectWarehouse.Warehouse.ID))
                .Select(w => w.OnSiteQuantity + w.InventoryQuantity)
                .FirstOrDefault();
            
            return total;
        }

        /// <summary>
        /// Create a new PurchaseOrderLine object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        /// <param name="unitPriceInForeignCurrency">Initial value of the UnitPriceInForeignCurrency property.</param>
        public static PurchaseOrderLine CreatePurchaseOrderLine(global::System.Int32 id, global::System.Decimal quantity, global::System.Decimal exchangeRate, global::System.Decimal unitPriceInForeignCurrency)
        {
            // Sets only the non-nullable scalar properties; navigation references and nullable
            // columns are left for the caller.
            PurchaseOrderLine purchaseOrderLine = new PurchaseOrderLine();
            purchaseOrderLine.Id = id;
            purchaseOrderLine.Quantity = quantity;
            purchaseOrderLine.ExchangeRate = exchangeRate;
            purchaseOrderLine.UnitPriceInForeignCurrency = unitPriceInForeignCurrency;
            return purchaseOrderLine;
        }
        #region Navigation Properties
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrderLine_Material", "Material")]
        public Material Material
        {
            get
            {
                // Reads the related entity through the relationship manager; this returns null
                // when the reference has not been loaded or set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseOrderLine_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseOrderLine_Material", "Material").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                // Exposes the reference object itself, so callers can check IsLoaded and call
                // Load, as the receiving queries do.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PurchaseOrderLine_Material", "Material");
            }
            set
            {
                // A null assignment is ignored, so the existing reference cannot be cleared
                // through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_PurchaseOrderLine_Material", "Material", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrder")]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                // The receiving queries navigate from here to the order's PORecieving collection,
                // so this must be loaded before they read it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrder").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PurchaseOrder> PurchaseOrderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrder", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseRequestLine")]
        public PurchaseRequestLine PurchaseRequestLine
        {
            get
            {
                // Same relationship-manager pattern as Material, for the request line this order
                // line belongs to.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseRequestLine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseRequestLine").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PurchaseRequestLine> PurchaseRequestLineReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseRequestLine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseRequestLine", "PurchaseRequestLine", value);
                }
            }
        }
    
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrderLine_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                // Unit of measure of the line; the conversion properties below use
                // ConversionRatio, not this entity, for their arithmetic.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "UOM").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "UOM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "UOM", value);
                }
            }
        }

        #endregion

        public decimal QuantityReceivedInInspectionUOM
        {
            get
            {
                // Shares its cache field with QuantityReceivedInInspection, so reading either one
                // fills both.
                if (quantityReceivedInInspection < 0)
                    quantityReceivedInInspection = GetTotalReceivedInArea("inspection");

                // With an inspected quantity of 4 and a ratio of 2.5 the result is 10; a null
                // ratio returns 4.
                return quantityReceivedInInspection * (_ConversionRatio ?? 1m);
            }
            set
            {
                quantityReceivedInInspection = value;
            }
        }

        public decimal QuantityReceivedInInventoryUOM
        {
            get
            {
                if (quantityReceivedInInventory < 0)
                    quantityReceivedInInventory = GetTotalReceivedInArea("Inventory");

                return quantityReceivedInInventory * (_ConversionRatio ?? 1m);
            }
            set
            {
                // Stores the value unconverted in the shared field, so writing 10 here makes
                // QuantityReceivedInInventory also return 10, and this property returns 10 times
                // the ratio.
                quantityReceivedInInventory = value;
            }
        }


        public decimal QuantityReceivedInQuarantineUOM
        {
            get
            {
                if (quantityReceivedInQuarantine < 0)
                    quantityReceivedInQuarantine = GetTotalReceivedInArea("quarantine");

                // The conversion is applied on every read, not cached, so changing ConversionRatio
                // takes effect immediately.
                return quantityReceivedInQuarantine * (_ConversionRatio ?? 1m);
            }
            set
            {
                quantityReceivedInQuarantine = value;
            }
        }

        public decimal QuantityReceivedOnSiteUOM
        {
            get
            {
                if (quantityReceivedOnSite < 0)
                    quantityReceivedOnSite = GetTotalReceivedInArea("IOS");

                // On-site quantity in the converted unit; it is computed from the same cache as
                // QuantityReceivedOnSite, which also feeds QuantityReceivedToDate.
                return quantityReceivedOnSite * (_ConversionRatio ?? 1m);
            }
            set
            {
                quantityReceivedOnSite = value;
            }
        }

        
    }
}
