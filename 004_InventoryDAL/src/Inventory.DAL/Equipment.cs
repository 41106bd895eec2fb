/*
 * Maps an equipment entity for the Entity Framework object layer: an integer key, six nullable
 * text fields, and four single-valued links to equipment type, supplier, warehouse and
 * destination. Scalar setters bracket each write with change notices so the tracker of the context
 * sees it. Each link is exposed twice, as the related entity and as its EntityReference, and both
 * are resolved by relationship and role name through the RelationshipManager. The related entity
 * reads null until its reference is loaded, so callers load the reference first, as the Load
 * helpers of DalService do.
 */
#pragma warning disable 1591   // Disabling warnings for missed XML comments.

using System.Data.Objects.DataClasses;

namespace Inventory.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Equipment")]
    public class Equipment : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Equipment object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Equipment CreateEquipment(int id)
        {
            // Only the key is set; every text field starts null and every link starts empty.
            return new Equipment() { ID = id };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The notices go before and after the write so the tracker can record the old
                // value; the framework rejects this key change once a context tracks the entity.
                ReportPropertyChanging("ID");
                // The one-argument SetValidValue is the form for a non-nullable int, matching
                // IsNullable=false on the key.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Zero by default, so an entity made with the plain constructor has key 0 until ID is set.
        /// </summary>
        private int _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Changing then changed, in this order, marks Name as modified; writing _Name
                // directly would bypass the notices and the tracker would not see the edit.
                ReportPropertyChanging("Name");
                // The true argument allows null, so clearing the name stores null instead of
                // throwing.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // Only null is checked here; an empty string is stored as given.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }
        private string _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string MotorNumber
        {
            get
            {
                return _MotorNumber;
            }
            set
            {
                // Notices are raised on every assignment, even when the new value equals the old
                // one.
                ReportPropertyChanging("MotorNumber");
                _MotorNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MotorNumber");
            }
        }
        private string _MotorNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChassisNumber
        {
            get
            {
                return _ChassisNumber;
            }
            set
            {
                ReportPropertyChanging("ChassisNumber");
                _ChassisNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChassisNumber");
            }
        }
        private string _ChassisNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TableauNumber
        {
            get
            {
                return _TableauNumber;
            }
            set
            {
                ReportPropertyChanging("TableauNumber");
                _TableauNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TableauNumber");
            }
        }
        private string _TableauNumber;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                // The name passed to both notices must match the property name exactly, or the
                // tracker cannot map it to a member.
                ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comments");
            }
        }
        private string _Comments;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_EquipmentType", "EquipmentType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentType EquipmentType
        {
            get
            {
                // Returns the Value of the reference looked up by full relationship name and the
                // EquipmentType role; it is null when the link is unset or not yet loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentType>("Inventory.DAL.FK_Equipment_EquipmentType", "EquipmentType").Value;
            }
            // Assigning here changes the link held by the relationship manager; assigning null
            // removes the current link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentType>("Inventory.DAL.FK_Equipment_EquipmentType", "EquipmentType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<EquipmentType> EquipmentTypeReference
        {
            get
            {
                // Returns the reference the EquipmentType property reads, so Load and IsLoaded on
                // it govern what EquipmentType returns.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentType>("Inventory.DAL.FK_Equipment_EquipmentType", "EquipmentType");
            }
            set
            {
                // Null is ignored and the current reference is kept; a non-null reference, for
                // example one produced by deserialization, is initialized into this entity's
                // relationship manager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentType>("Inventory.DAL.FK_Equipment_EquipmentType", "EquipmentType", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_Supplier", "Supplier")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Supplier Supplier
        {
            get
            {
                // The full name "Inventory.DAL.FK_Equipment_Supplier" must agree with the
                // namespace and relationship given in the attribute on this property; a mismatch
                // makes the lookup fail at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_Equipment_Supplier", "Supplier").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_Equipment_Supplier", "Supplier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Supplier> SupplierReference
        {
            get
            {
                // XML and SOAP serializers skip the Supplier entity property, while data contract
                // serialization includes both it and this reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_Equipment_Supplier", "Supplier");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Supplier>("Inventory.DAL.FK_Equipment_Supplier", "Supplier", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_Warehouse", "Warehouse")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Warehouse Warehouse
        {
            get
            {
                // Reading this loads nothing; load WarehouseReference first when the warehouse may
                // not be in memory yet.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_Equipment_Warehouse", "Warehouse").Value;
            }
            // If this entity is tracked, assigning a warehouse that is not yet tracked brings it
            // into the same context along with the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_Equipment_Warehouse", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_Equipment_Warehouse", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_Equipment_Warehouse", "Warehouse", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_Destination", "Destination")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Destination Destination
        {
            get
            {
                // Looks up FK_Equipment_Destination from this side with the Destination role; the
                // role name must match the model's end name.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Equipment_Destination", "Destination").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Equipment_Destination", "Destination").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Destination> DestinationReference
        {
            get
            {
                // Check IsLoaded on this reference before reading Destination, as the Load helpers
                // in DalService do.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Equipment_Destination", "Destination");
            }
            set
            {
                // A null assignment does nothing, so this setter cannot clear the link; assigning
                // null to Destination clears it instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Destination>("Inventory.DAL.FK_Equipment_Destination", "Destination", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    

}
