/*
 * Models a supplier as an Entity Framework entity with a key ID, an optional Code and a required
 * Name, linked to one City and one SupplierType and to collections of Equipment, ItemsSuppliers,
 * PurchaseOrder, ReturntoSupplier and SupplierCategorization. Every scalar setter runs the same
 * steps in order: the OnXChanging hook, ReportPropertyChanging, validation through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then the OnXChanged hook. The navigation
 * properties keep no fields. They read and write through the RelationshipManager, keyed by
 * association name and target role, so the object context sees link changes. CreateSupplier fills
 * only the two non-nullable scalars.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Supplier")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Supplier : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Supplier object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Supplier CreateSupplier(global::System.Int32 id, global::System.String name)
        {
            // The factory assigns through the properties rather than the fields, so the hooks,
            // change notices and Name's null check all run; CreateSupplier(5, null) throws from
            // the Name setter.
            Supplier supplier = new Supplier();
            supplier.ID = id;
            supplier.Name = name;
            // Code, City, SupplierType and the collections are left unset, and the new object
            // belongs to no context until a caller adds it.
            return supplier;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                // Reading only returns the backing field, so no change notices fire on a get.
                return _ID;
            }
            set
            {
                // The changing hook runs while _ID still holds the old value, so an implementation
                // in another part of this partial class can inspect or reject the new one before
                // anything is recorded.
                this.OnIDChanging(value);
                // ReportPropertyChanging and ReportPropertyChanged must bracket the write so the
                // base EntityObject can record the original value and raise its change events.
                // Because ID is the entity key, the state manager refuses this change on an
                // attached entity.
                this.ReportPropertyChanging("ID");
                // An Int32 has no null to reject, so SetValidValue hands the value back unchanged.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; it stays 0 on a new object until the factory or a caller sets
        /// it.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// These partial methods have no body here; calls to them compile away unless another part
        /// of the class implements them.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                // The true argument marks Code as nullable, so null is stored as given, unlike
                // Name below.
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        /// <summary>
        /// Null on a new object; the factory takes no Code.
        /// </summary>
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                // The false argument makes SetValidValue throw on null, matching IsNullable=false
                // on the attribute. Name therefore cannot be set to null through this property.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Supplier_City", "City")]
        public City City
        {
            get
            {
                // Returns the City end of FK_Supplier_City. Value is null when no city is linked
                // or the reference has not been loaded. The association and role strings must
                // match the model exactly, or the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Supplier_City", "City").Value;
            }
            // Assigning a City replaces the single linked city; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Supplier_City", "City").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<City> CityReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can use Load, IsLoaded or
                // EntityKey without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_Supplier_City", "City");
            }
            set
            {
                // A null assignment is ignored. A non-null reference object is installed as this
                // end, as when deserialization supplies one through the DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<City>("Inventory.DAL.FK_Supplier_City", "City", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Supplier_SupplierType", "SupplierType")]
        public SupplierType SupplierType
        {
            get
            {
                // This is the same pattern as City, for FK_Supplier_SupplierType. SupplierType
                // exposes the opposite end as its Supplier collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupplierType>("Inventory.DAL.FK_Supplier_SupplierType", "SupplierType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupplierType>("Inventory.DAL.FK_Supplier_SupplierType", "SupplierType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SupplierType> SupplierTypeReference
        {
            get
            {
                // Returns the reference object for the SupplierType end, for loading or key
                // access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SupplierType>("Inventory.DAL.FK_Supplier_SupplierType", "SupplierType");
            }
            set
            {
                // Null is ignored here, as for CityReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SupplierType>("Inventory.DAL.FK_Supplier_SupplierType", "SupplierType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_Supplier", "Equipment")]
        public EntityCollection<Equipment> Equipment
        {
            get
            {
                // Returns the live collection for FK_Equipment_Supplier. Adding or removing
                // Equipment here changes the link on those entities, and the collection is empty
                // until it is loaded or filled.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Supplier", "Equipment");
            }
            set
            {
                // A null collection is ignored. A non-null one is installed as this end, as when
                // deserialization supplies it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Supplier", "Equipment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ItemsSuppliers_Supplier", "ItemsSuppliers")]
        public EntityCollection<ItemsSuppliers> ItemsSuppliers
        {
            get
            {
                // Returns the live ItemsSuppliers collection for FK_ItemsSuppliers_Supplier under
                // the ItemsSuppliers role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ItemsSuppliers>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "ItemsSuppliers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ItemsSuppliers>("Inventory.DAL.FK_ItemsSuppliers_Supplier", "ItemsSuppliers", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_Supplier", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                // Returns the live PurchaseOrder collection for FK_PurchaseOrder_Supplier; it is
                // empty until loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Supplier", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_Supplier", "PurchaseOrder", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplier_Supplier", "ReturntoSupplier")]
        public EntityCollection<ReturntoSupplier> ReturntoSupplier
        {
            get
            {
                // Returns the live ReturntoSupplier collection for FK_ReturntoSupplier_Supplier,
                // using the role name as it stands in the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "ReturntoSupplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplier_Supplier", "ReturntoSupplier", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SupplierCategorization_Supplier", "SupplierCategorization")]
        public EntityCollection<SupplierCategorization> SupplierCategorization
        {
            get
            {
                // Returns the live SupplierCategorization collection for
                // FK_SupplierCategorization_Supplier.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SupplierCategorization>("Inventory.DAL.FK_SupplierCategorization_Supplier", "SupplierCategorization");
            }
            set
            {
                // Null is ignored, matching the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SupplierCategorization>("Inventory.DAL.FK_SupplierCategorization_Supplier", "SupplierCategorization", value);
                }
            }
        }

        #endregion
    }
}
