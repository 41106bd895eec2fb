/*
 * Defines the Entity Framework entity for a contract's payment term. It holds an integer key, an
 * optional description and an optional percentage. It links to one Contract and to many
 * ProgressBillingItem rows. Scalar setters report changes to the object context around a validated
 * store, and links go through the RelationshipManager by association name.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ContractPaymentTerms")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ContractPaymentTerms : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ContractPaymentTerms object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ContractPaymentTerms CreateContractPaymentTerms(global::System.Int32 id)
        {
            // Only the key is set. Description, Percentage and the Contract link stay empty, and
            // the object is not attached to any context until the caller adds it.
            ContractPaymentTerms contractPaymentTerms = new ContractPaymentTerms();
            contractPaymentTerms.ID = id;
            return contractPaymentTerms;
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
                // The partial hooks surround the change reports. An implementation of OnIDChanging
                // can stop the assignment before the tracker is told about it.
                this.OnIDChanging(value);
                // ID is the entity key, so the state manager rejects changing it on a tracked
                // entity that is not in the Added state.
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
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                // true lets Description be null; false would make a null assignment throw
                // ConstraintException.
                _Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Percentage
        {
            get
            {
                return _Percentage;
            }
            set
            {
                this.OnPercentageChanging(value);
                this.ReportPropertyChanging("Percentage");
                // Any decimal is stored, including null, negative numbers and values over 100.
                // SetValidValue applies no range.
                _Percentage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Percentage");
                this.OnPercentageChanged();
            }
        }
        private Nullable<global::System.Decimal> _Percentage;
        partial void OnPercentageChanging(Nullable<global::System.Decimal> value);
        partial void OnPercentageChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractPaymentTerms_Contract", "Contract")]
        public Contract Contract
        {
            get
            {
                // Returns the related Contract, or null when none is attached or loaded. Assigning
                // through the setter below replaces or clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "Contract").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "Contract").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "Contract");
            }
            set
            {
                // A null value is ignored, so this end is never removed here; a non-null end is
                // installed for deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contract>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "Contract", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_PaymentTerms", "ProgressBillingItem")]
        public EntityCollection<ProgressBillingItem> ProgressBillingItem
        {
            get
            {
                // Uses FK_ProgressBillingItem_PaymentTerms, an association separate from the one
                // on ContractItem. A ProgressBillingItem can therefore point to a payment term and
                // to a contract item at the same time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ProgressBillingItem");
            }
            set
            {
                // Null is ignored; a non-null collection is installed with
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ProgressBillingItem", value);
                }
            }
        }

        #endregion
    }
}
