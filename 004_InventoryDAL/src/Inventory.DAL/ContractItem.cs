/*
 * Defines the Entity Framework entity for a contract item. It holds an integer key, a working-item
 * text, an optional quantity, an optional unit price and optional start and end dates. It also
 * links to one Contract, one CostCenter, one UOM and one
 * Contract_AgreementWorkingItemCustomization, and to many ProgressBillingItem rows. Every scalar
 * setter runs the same five steps in order: partial hook, change report, validated store, change
 * report, partial hook. That order lets the object context track edits. Every link goes through
 * the RelationshipManager under a named association, and that name and role must match the
 * conceptual model or the call fails at runtime.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ContractItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ContractItem : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ContractItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ContractItem CreateContractItem(global::System.Int32 id)
        {
            // The factory sets only the key. The string and nullable fields keep their defaults of
            // null, and no link is set. The result is attached to no context, so it is saved only
            // after the caller adds it. For example, CreateContractItem(5) gives ID 5 with
            // Quantity, UnitPrice, StartDate and EndDate all null.
            ContractItem contractItem = new ContractItem();
            contractItem.ID = id;
            return contractItem;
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
            // The order matters. ReportPropertyChanging must run before the backing field changes
            // so the tracker can capture the old value. ReportPropertyChanged must run after the
            // store so the new value is recorded and PropertyChanged listeners read it.
            set
            {
                this.OnIDChanging(value);
                // ID is the entity key. Entity Framework rejects a change to a key property of an
                // entity it tracks in any state other than Added, so set ID before attaching, as
                // the factory does.
                this.ReportPropertyChanging("ID");
                // For an int, SetValidValue returns the value unchanged; the call keeps this
                // setter in the same shape as the others.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// Writing this field directly skips the change reports, so the context would not see the
        /// edit and would not save it.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Partial methods with no implementing declaration are dropped together with their calls.
        /// A hand-written part of this partial class can implement OnIDChanging to inspect the new
        /// value, or throw to stop the assignment before anything is reported.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ContractWorkingItem
        {
            get
            {
                return _ContractWorkingItem;
            }
            set
            {
                this.OnContractWorkingItemChanging(value);
                this.ReportPropertyChanging("ContractWorkingItem");
                // The second argument, true, allows null, so this column is optional. Passing
                // false would make a null assignment throw ConstraintException.
                _ContractWorkingItem = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContractWorkingItem");
                this.OnContractWorkingItemChanged();
            }
        }
        private global::System.String _ContractWorkingItem;
        partial void OnContractWorkingItemChanging(global::System.String value);
        partial void OnContractWorkingItemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                this.OnQuantityChanging(value);
                this.ReportPropertyChanging("Quantity");
                // A null Quantity is stored as is and stands for an empty column. SetValidValue
                // does no range or sign check, so negative or zero amounts pass through.
                _Quantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
                this.OnQuantityChanged();
            }
        }
        private Nullable<global::System.Decimal> _Quantity;
        partial void OnQuantityChanging(Nullable<global::System.Decimal> value);
        partial void OnQuantityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                this.OnUnitPriceChanging(value);
                this.ReportPropertyChanging("UnitPrice");
                // Neither UnitPrice nor Quantity is required, so any arithmetic on the pair has to
                // allow either one to be null.
                _UnitPrice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitPrice");
                this.OnUnitPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _UnitPrice;
        partial void OnUnitPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnUnitPriceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                this.OnStartDateChanging(value);
                this.ReportPropertyChanging("StartDate");
                // StartDate and EndDate are stored independently. Each setter accepts null or any
                // DateTime, and no shown code relates one to the other.
                _StartDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartDate");
                this.OnStartDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _StartDate;
        partial void OnStartDateChanging(Nullable<global::System.DateTime> value);
        partial void OnStartDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                this.OnEndDateChanging(value);
                this.ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
                this.OnEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _EndDate;
        partial void OnEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_Contract", "Contract")]
        public Contract Contract
        {
            get
            {
                // Returns the Value of the reference end for this association. It is null when no
                // Contract is attached or loaded for this item.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractItem_Contract", "Contract").Value;
            }
            // Assigning Value changes the relationship held by the RelationshipManager, and
            // assigning null clears it. The change is saved with the context like a property edit.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractItem_Contract", "Contract").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contract> ContractReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use Load, IsLoaded or
                // EntityKey, for example to set a foreign key without fetching the Contract.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractItem_Contract", "Contract");
            }
            set
            {
                // A null assignment is ignored, so a serializer that supplies no reference leaves
                // the existing end in place. A non-null end is installed with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contract>("Inventory.DAL.FK_ContractItem_Contract", "Contract", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_CostCenter", "CostCenter")]
        public CostCenter CostCenter
        {
            get
            {
                // Same pattern as Contract, under the FK_ContractItem_CostCenter association with
                // the CostCenter role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_ContractItem_CostCenter", "CostCenter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_ContractItem_CostCenter", "CostCenter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CostCenter> CostCenterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_ContractItem_CostCenter", "CostCenter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CostCenter>("Inventory.DAL.FK_ContractItem_CostCenter", "CostCenter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                // Same pattern, under the FK_ContractItem_UOM association. The
                // Contract_AgreementWorkingItem entity links to UOM through its own, separate
                // association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ContractItem_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ContractItem_UOM", "UOM").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ContractItem_UOM", "UOM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_ContractItem_UOM", "UOM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_Contract_AgreementWorkingItemCustomization", "Contract_AgreementWorkingItemCustomization")]
        public Contract_AgreementWorkingItemCustomization Contract_AgreementWorkingItemCustomization
        {
            get
            {
                // This association is also named by the ContractItem collection on
                // Contract_AgreementWorkingItemCustomization. Setting the reference here is
                // reflected in that collection once both objects share a context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "Contract_AgreementWorkingItemCustomization").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "Contract_AgreementWorkingItemCustomization").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contract_AgreementWorkingItemCustomization> Contract_AgreementWorkingItemCustomizationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "Contract_AgreementWorkingItemCustomization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_ContractItem_Contract_AgreementWorkingItemCustomization", "Contract_AgreementWorkingItemCustomization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_ContractItem", "ProgressBillingItem")]
        public EntityCollection<ProgressBillingItem> ProgressBillingItem
        {
            get
            {
                // Returns the collection end for FK_ProgressBillingItem_ContractItem, where one
                // contract item has many billing items. The RelationshipManager keeps the end, so
                // repeated reads give the same collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ProgressBillingItem");
            }
            set
            {
                // As with the references, a null assignment is ignored and a non-null collection
                // is installed with InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ProgressBillingItem", value);
                }
            }
        }

        #endregion
    }
}
