/*
 * Defines the Entity Framework entity for a Contract_AgreementWorkingItemCustomization. It has
 * only an integer key as scalar data and serves as a link between records. It points to one
 * WorkingItem and one Contract_AgreementWorkingItem, and it is referenced by many ContractItem
 * rows. Both ends of two of these associations appear in the entities here, so the
 * RelationshipManager keeps the reference on one side and the collection on the other consistent
 * within a context.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Contract_AgreementWorkingItemCustomization")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Contract_AgreementWorkingItemCustomization : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Contract_AgreementWorkingItemCustomization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Contract_AgreementWorkingItemCustomization CreateContract_AgreementWorkingItemCustomization(global::System.Int32 id)
        {
            // Only the key is set. Both references and the ContractItem collection start empty,
            // and the object is not tracked until the caller adds it to a context.
            Contract_AgreementWorkingItemCustomization contract_AgreementWorkingItemCustomization = new Contract_AgreementWorkingItemCustomization();
            contract_AgreementWorkingItemCustomization.ID = id;
            return contract_AgreementWorkingItemCustomization;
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
                // The hook and change reports surround the store so the tracker sees the old and
                // new values. As the key, ID cannot be changed on a tracked entity that is not in
                // the Added state.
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "WorkingItem")]
        public WorkingItem WorkingItem
        {
            get
            {
                // Returns the WorkingItem on
                // FK_Contract_AgreementWorkingItemCustomization_WorkingItem, or null when none is
                // attached or loaded. Assigning null through the setter below clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "WorkingItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "WorkingItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WorkingItem> WorkingItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "WorkingItem");
            }
            set
            {
                // Null is ignored, keeping the current end; a non-null EntityReference is
                // installed with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "WorkingItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItem")]
        public Contract_AgreementWorkingItem Contract_AgreementWorkingItem
        {
            get
            {
                // This is the single end of the association whose collection end is
                // Contract_AgreementWorkingItem.Contract_AgreementWorkingItemCustomization.
                // Assigning a parent here adds this object to that parent's collection and removes
                // it from any previous parent's collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contract_AgreementWorkingItem> Contract_AgreementWorkingItemReference
        {
            get
            {
                // The EntityReference gives access to EntityKey and Load, so the parent can be set
                // by key or fetched on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItem");
            }
            set
            {
                // A null value is ignored, so this setter cannot detach the parent; use the
                // Contract_AgreementWorkingItem property for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_Contract_AgreementWorkingItem", "Contract_AgreementWorkingItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_Contract_AgreementWorkingItemCustomization", "ContractItem")]
        public EntityCollection<ContractItem> ContractItem
        {
            get
            {
                // Returns the ContractItems whose Contract_AgreementWorkingItemCustomization
                // reference points here, under the same association name used on ContractItem.
                // Changes on either side show up on the other within one context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "ContractItem");
            }
            set
            {
                // Null is ignored; a non-null collection is installed with
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "ContractItem", value);
                }
            }
        }

        #endregion
    }
}
