/*
 * Defines the Entity Framework entity for a Contract_AgreementWorkingItem. It holds an integer key
 * and optional Name and Serial texts, and it links to one UOM and to many
 * Contract_AgreementWorkingItemCustomization rows. Scalar setters wrap a validated store in change
 * reports so the object context tracks edits. Links go through the RelationshipManager, and the
 * customization association is shared with the reference end declared on
 * Contract_AgreementWorkingItemCustomization.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Contract_AgreementWorkingItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Contract_AgreementWorkingItem : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Contract_AgreementWorkingItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Contract_AgreementWorkingItem CreateContract_AgreementWorkingItem(global::System.Int32 id)
        {
            // Sets only the key. Name, Serial and both links start empty, and the object belongs
            // to no context until it is added.
            Contract_AgreementWorkingItem contract_AgreementWorkingItem = new Contract_AgreementWorkingItem();
            contract_AgreementWorkingItem.ID = id;
            return contract_AgreementWorkingItem;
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
                // An OnIDChanging implementation runs first and can throw to cancel the change.
                // Because ID is the key, the state manager refuses a change on a tracked entity
                // that is not Added.
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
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
                // Name here is nullable: true lets null through, unlike the required Name on
                // ContractStatus.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Serial
        {
            get
            {
                return _Serial;
            }
            set
            {
                this.OnSerialChanging(value);
                this.ReportPropertyChanging("Serial");
                // Serial is also nullable. SetValidValue checks no format or uniqueness, so
                // duplicate serials are stored as given.
                _Serial = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Serial");
                this.OnSerialChanged();
            }
        }
        private global::System.String _Serial;
        partial void OnSerialChanging(global::System.String value);
        partial void OnSerialChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_AgreementWorkingItem_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                // Links to UOM through FK_Contract_AgreementWorkingItem_UOM, an association
                // separate from ContractItem's UOM link. It returns null when no UOM is attached
                // or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "UOM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "UOM");
            }
            set
            {
                // Null is ignored, so the existing reference end is kept; a non-null end is
                // installed with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "UOM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItemCustomization")]
        public EntityCollection<Contract_AgreementWorkingItemCustomization> Contract_AgreementWorkingItemCustomization
        {
            get
            {
                // This association,
                // FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem, is
                // the many side of the Contract_AgreementWorkingItem reference on the
                // customization entity. Adding a customization here sets that reference in the
                // same context, and setting the reference adds it here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItemCustomization");
            }
            set
            {
                // A null assignment is ignored and leaves the collection as it was.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItemCustomization", value);
                }
            }
        }

        #endregion
    }
}
