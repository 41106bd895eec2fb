/*
 * Maps one ProgressBillingItem entity for the Entity Framework ObjectContext model. It holds an
 * integer key, optional decimal quantities and amounts, a comment, and references to a
 * ContractItem, a ContractPaymentTerms row and the owning ProgressBilling. Scalar setters report
 * each change around the field write so the state manager can track modified columns. Navigation
 * properties delegate to the RelationshipManager using the model's relationship and role names. No
 * property derives its value from another, so figures such as QuantityDue or TotalAmount hold
 * whatever the caller stores.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ProgressBillingItem")]
    public class ProgressBillingItem : EntityObject
    {
        /// <summary>
        /// CreateProgressBillingItem(7) yields an item keyed 7 with every quantity, the comment and
        /// all three references unset; relating it to a billing is a separate step.
        /// </summary>
        public static ProgressBillingItem CreateProgressBillingItem(int id)
        {
            ProgressBillingItem progressBillingItem = new ProgressBillingItem();
            progressBillingItem.ID = id;
            return progressBillingItem;
        }

        /// <summary>
        /// Key property: a change is rejected once the entity is tracked in any state other than
        /// Added.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private int _ID;

        /// <summary>
        /// Nullable decimal; null means no value is stored, which is distinct from 0, and lifted
        /// arithmetic on a null value yields null.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> TotalQuantityDone
        {
            get
            {
                return _TotalQuantityDone;
            }
            set
            {
                this.ReportPropertyChanging("TotalQuantityDone");
                _TotalQuantityDone = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalQuantityDone");
            }
        }
        private Nullable<decimal> _TotalQuantityDone;

        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> QuantityHeld
        {
            get
            {
                return _QuantityHeld;
            }
            set
            {
                this.ReportPropertyChanging("QuantityHeld");
                _QuantityHeld = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuantityHeld");
            }
        }
        private Nullable<decimal> _QuantityHeld;

        /// <summary>
        /// The true flag passed to SetValidValue lets Comment be stored as null; no length check is
        /// made here.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                this.ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comment");
            }
        }
        private string _Comment;

        /// <summary>
        /// The Previous values are ordinary columns. Nothing in this class copies TotalQuantityDone
        /// into PreviousTotalQuantityDone, or QuantityHeld into PreviousQuantityHeld, so any
        /// carry-over is left to callers.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> PreviousTotalQuantityDone
        {
            get
            {
                return _PreviousTotalQuantityDone;
            }
            set
            {
                this.ReportPropertyChanging("PreviousTotalQuantityDone");
                _PreviousTotalQuantityDone = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PreviousTotalQuantityDone");
            }
        }
        private Nullable<decimal> _PreviousTotalQuantityDone;

        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> PreviousQuantityHeld
        {
            get
            {
                return _PreviousQuantityHeld;
            }
            set
            {
                this.ReportPropertyChanging("PreviousQuantityHeld");
                _PreviousQuantityHeld = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PreviousQuantityHeld");
            }
        }
        private Nullable<decimal> _PreviousQuantityHeld;

        /// <summary>
        /// QuantityDue is stored, not computed. With TotalQuantityDone 50 and
        /// PreviousTotalQuantityDone 30, for example, it stays null until a caller assigns a value.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> QuantityDue
        {
            get
            {
                return _QuantityDue;
            }
            set
            {
                this.ReportPropertyChanging("QuantityDue");
                _QuantityDue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuantityDue");
            }
        }
        private Nullable<decimal> _QuantityDue;

        /// <summary>
        /// No range check is made, so any decimal, including negative values or values above 100,
        /// is stored as given.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> CompletionPercentage
        {
            get
            {
                return _CompletionPercentage;
            }
            set
            {
                this.ReportPropertyChanging("CompletionPercentage");
                _CompletionPercentage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CompletionPercentage");
            }
        }
        private Nullable<decimal> _CompletionPercentage;

        /// <summary>
        /// Stored like the other amounts; changing a quantity does not update it.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> TotalAmount
        {
            get
            {
                return _TotalAmount;
            }
            set
            {
                this.ReportPropertyChanging("TotalAmount");
                _TotalAmount = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalAmount");
            }
        }
        private Nullable<decimal> _TotalAmount;

        /// <summary>
        /// Single-valued end: each item is related to at most one ContractItem.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_ContractItem", "ContractItem")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public ContractItem ContractItem
        {
            get
            {
                // Null when no ContractItem is related; assigning null through the setter removes
                // the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ContractItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ContractItem").Value = value;
            }
        }
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<ContractItem> ContractItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ContractItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContractItem>("Inventory.DAL.FK_ProgressBillingItem_ContractItem", "ContractItem", value);
                }
            }
        }

        /// <summary>
        /// The relationship name FK_ProgressBillingItem_PaymentTerms differs from the role name
        /// ContractPaymentTerms; both strings are needed to locate this end.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_PaymentTerms", "ContractPaymentTerms")]
        public ContractPaymentTerms ContractPaymentTerms
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractPaymentTerms>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ContractPaymentTerms").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractPaymentTerms>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ContractPaymentTerms").Value = value;
            }
        }
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<ContractPaymentTerms> ContractPaymentTermsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractPaymentTerms>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ContractPaymentTerms");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is installed through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContractPaymentTerms>("Inventory.DAL.FK_ProgressBillingItem_PaymentTerms", "ContractPaymentTerms", value);
                }
            }
        }

        /// <summary>
        /// This is the other end of ProgressBilling.ProgressBillingItem. Setting it adds the item
        /// to that billing's collection, and setting a different billing moves the item, with EF
        /// keeping both ends in step.
        /// </summary>
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_ProgressBilling", "ProgressBilling")]
        [XmlIgnore()]
        public ProgressBilling ProgressBilling
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBilling").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBilling").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ProgressBilling> ProgressBillingReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBilling");
            }
            set
            {
                // Same null-skipping rule as the other reference setters in this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBilling", value);
                }
            }
        }
    }
}
