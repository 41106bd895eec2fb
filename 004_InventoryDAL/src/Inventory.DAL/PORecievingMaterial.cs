/*
 * Entity Framework entity for one material line on a purchase-order receipt. It holds the received
 * quantities and optional conversion values, and it links to an Area, a Material, the parent
 * PORecieving and a UOM. Scalar setters report each change to the base EntityObject so the object
 * context can track edits. Navigation properties read and write through the RelationshipManager by
 * relationship name. The hand-written members at the top derive values on demand. They load
 * related collections and references lazily, so the entity must be attached to a context when they
 * run.
 */
using System;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Inventory.DAL
{
    #region POCO Classes
    /// <summary>
    /// IsReference keeps object identity during data-contract serialization, which matters because
    /// the navigation properties form cycles back to this entity; EdmEntityType binds the class to
    /// the conceptual-model type of the same name.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="PORecievingMaterial")]
    public class PORecievingMaterial : EntityObject
    {
        /// <summary>
        /// Read-only alias of QuantityRecieved; it carries no Edm attribute, so it is neither
        /// mapped nor stored.
        /// </summary>
        public decimal QuantityInWarehouse { get { return QuantityRecieved; } }

        /// <summary>
        /// Price per unit for this received material, taken from the matching line of the purchase
        /// order behind the receipt.
        /// </summary>
        public decimal UnitPrice 
        { 
            get
            {
                // Loads the purchase order first, because PORecieving.PurchaseOrder is null until
                // its reference is loaded and the next line dereferences it; PORecieving itself
                // must already be set.
                if (!PORecieving.PurchaseOrderReference.IsLoaded) PORecieving.PurchaseOrderReference.Load();
                if (!PORecieving.PurchaseOrder.PurchaseOrderLine.IsLoaded) PORecieving.PurchaseOrder.PurchaseOrderLine.Load();
                // Picks the first order line whose material ID equals this line's Material.ID.
                // Example: order lines for materials 5 and 7 with this Material.ID 7 yields the
                // second line's UnitPrice. First throws when no line matches, and this line's
                // Material must be non-null.
                return PORecieving.PurchaseOrder.PurchaseOrderLine.Where(p => GetID(p.Material) == Material.ID).First().UnitPrice;
            }
        }

        /// <summary>
        /// Quantity of this line's material returned on the given return-to-supplier, or 0 when
        /// none is found.
        /// </summary>
        public decimal QuantityReturned(ReturntoSupplier rts)
        {
            // Loads the return's material lines so the filter below sees them instead of an empty
            // collection.
            if (!rts.ReturntoSupplierMaterial.IsLoaded) rts.ReturntoSupplierMaterial.Load();
            // The Area test reads this receipt line's Area, not the return line's, so it gives the
            // same answer for every candidate. When this line's area name, lowercased, is not
            // "quarantine", nothing matches and 0 is returned. Area must be set, or Name is
            // dereferenced on null.
            ReturntoSupplierMaterial i = rts.ReturntoSupplierMaterial.Where(rtsm => rtsm.Material.ID == Material.ID && Area.Name.ToLower() == "quarantine").FirstOrDefault();

            // Only the first matching return line counts; later duplicates for the same material
            // are ignored.
            return i != null ? i.QuantityReturned : 0;
        }

        /// <summary>
        /// Null-safe ID lookup for UnitPrice, so order lines with no Material compare as ID 0
        /// instead of throwing.
        /// </summary>
        private int GetID(Material m)
        { 
            return m == null ? 0 : m.ID; 
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new PORecievingMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="quantityRecieved">Initial value of the QuantityRecieved property.</param>
        /// <param name="totalQuantityRecieved">Initial value of the TotalQuantityRecieved property.</param>
        /// <param name="totalQuantityofThisMaterialinWarehouse">Initial value of the TotalQuantityofThisMaterialinWarehouse property.</param>
        public static PORecievingMaterial CreatePORecievingMaterial(global::System.Int32 id, global::System.Decimal quantityRecieved, global::System.Decimal totalQuantityRecieved, global::System.Decimal totalQuantityofThisMaterialinWarehouse)
        {
            // Sets only the non-nullable scalars; the conversion values and all navigation
            // properties stay unset for the caller to fill.
            PORecievingMaterial popORecievingMaterial = new PORecievingMaterial();
            popORecievingMaterial.ID = id;
            popORecievingMaterial.QuantityRecieved = quantityRecieved;
            popORecievingMaterial.TotalQuantityRecieved = totalQuantityRecieved;
            popORecievingMaterial.TotalQuantityofThisMaterialinWarehouse = totalQuantityofThisMaterialinWarehouse;
            return popORecievingMaterial;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty marks ID as the entity key, which identifies this object in the
        /// context's state manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ReportPropertyChanging must come before the write and ReportPropertyChanged
                // after it, so the tracker records the old value and then marks the property
                // modified.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// Received quantity for this line; QuantityInWarehouse returns this same value.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.Decimal QuantityRecieved
        {
            get
            {
                return _QuantityRecieved;
            }
            set
            {
                ReportPropertyChanging("QuantityRecieved");
                _QuantityRecieved = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuantityRecieved");
            }
        }
        private global::System.Decimal _QuantityRecieved;
    
        /// <summary>
        /// Non-nullable total set through the factory; nothing in this class reads it.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.Decimal TotalQuantityRecieved
        {
            get
            {
                return _TotalQuantityRecieved;
            }
            set
            {
                ReportPropertyChanging("TotalQuantityRecieved");
                _TotalQuantityRecieved = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalQuantityRecieved");
            }
        }
        private global::System.Decimal _TotalQuantityRecieved;
    
        /// <summary>
        /// Non-nullable warehouse total set through the factory; no member of this class derives or
        /// checks it.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.Decimal TotalQuantityofThisMaterialinWarehouse
        {
            get
            {
                return _TotalQuantityofThisMaterialinWarehouse;
            }
            set
            {
                ReportPropertyChanging("TotalQuantityofThisMaterialinWarehouse");
                _TotalQuantityofThisMaterialinWarehouse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalQuantityofThisMaterialinWarehouse");
            }
        }
        private global::System.Decimal _TotalQuantityofThisMaterialinWarehouse;
    
        /// <summary>
        /// Optional conversion quantity; null means no value, and nothing in this class reads it.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> ConversionQuantity
        {
            get
            {
                return _ConversionQuantity;
            }
            set
            {
                ReportPropertyChanging("ConversionQuantity");
                _ConversionQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionQuantity");
            }
        }
        private Nullable<global::System.Decimal> _ConversionQuantity;
    
        /// <summary>
        /// Optional conversion ratio, nullable like ConversionQuantity and likewise not used by the
        /// derived members above.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> ConversionRatio
        {
            get
            {
                return _ConversionRatio;
            }
            set
            {
                ReportPropertyChanging("ConversionRatio");
                _ConversionRatio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionRatio");
            }
        }
        private Nullable<global::System.Decimal> _ConversionRatio;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_Area", "Area")]
        public Area Area
        {
            get
            {
                // Returns the reference's current Value, which is null until the Area is loaded or
                // assigned; setting Value adds or replaces the relationship in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PORecievingMaterial_Area", "Area").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PORecievingMaterial_Area", "Area").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Area> AreaReference
        {
            get
            {
                // Exposes the underlying EntityReference so callers can test IsLoaded and call
                // Load, the same pattern UnitPrice applies to PurchaseOrderReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Area>("Inventory.DAL.FK_PORecievingMaterial_Area", "Area");
            }
            set
            {
                // A null assignment is ignored, so the relationship cannot be cleared through this
                // setter; assign null to Area instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Area>("Inventory.DAL.FK_PORecievingMaterial_Area", "Area", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                // UnitPrice and QuantityReturned both read Material.ID, so this reference must be
                // loaded or assigned before either is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PORecievingMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PORecievingMaterial_Material", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                // Reference wrapper for Material; calling Load on it fills the Material property
                // when it has not been loaded yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_PORecievingMaterial_Material", "Material");
            }
            set
            {
                // As with AreaReference, null is ignored and a non-null reference is attached
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_PORecievingMaterial_Material", "Material", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_PORecieving", "PORecieving")]
        public PORecieving PORecieving
        {
            get
            {
                // Parent receipt; UnitPrice starts its walk here, so a null value makes that
                // property throw.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecieving").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecieving").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PORecieving> PORecievingReference
        {
            get
            {
                // Reference wrapper for the parent receipt, for checking IsLoaded or loading it
                // explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecieving");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PORecieving>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecieving", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                // Unit of measure for the received quantity; none of the derived members above
                // read it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PORecievingMaterial_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PORecievingMaterial_UOM", "UOM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_PORecievingMaterial_UOM", "UOM");
            }
            set
            {
                // Null is ignored here too, so clearing the unit must go through the UOM property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_PORecievingMaterial_UOM", "UOM", value);
                }
            }
        }

        #endregion
    }

    #endregion
    

}
