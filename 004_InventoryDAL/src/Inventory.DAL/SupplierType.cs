/*
 * Models a supplier category as an Entity Framework entity with a key ID and a required Name, and
 * exposes the suppliers that belong to it. Scalar setters follow the same hook, notice,
 * SetValidValue, notice, hook order as Supplier. The Supplier collection is the many end of
 * FK_Supplier_SupplierType, whose single end is Supplier.SupplierType.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="SupplierType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SupplierType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SupplierType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static SupplierType CreateSupplierType(global::System.Int32 id, global::System.String name)
        {
            // The factory assigns through the setters, so a null name is rejected at once rather
            // than when changes are saved.
            SupplierType supplierType = new SupplierType();
            supplierType.ID = id;
            supplierType.Name = name;
            return supplierType;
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
                return _ID;
            }
            set
            {
                // The changing hook sees the new key while _ID still holds the old one.
                this.OnIDChanging(value);
                // Since ID is the entity key, this notice lets the state manager refuse the change
                // on an attached entity.
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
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
                // The false argument marks Name as non-nullable, so null throws here.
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
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Supplier_SupplierType", "Supplier")]
        public EntityCollection<Supplier> Supplier
        {
            get
            {
                // Returns the suppliers linked through FK_Supplier_SupplierType under the Supplier
                // role. Setting SupplierType on a Supplier also places it in this collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Supplier>("Inventory.DAL.FK_Supplier_SupplierType", "Supplier");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is installed as this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Supplier>("Inventory.DAL.FK_Supplier_SupplierType", "Supplier", value);
                }
            }
        }

        #endregion
    }
}
