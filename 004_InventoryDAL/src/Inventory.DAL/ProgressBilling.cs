/*
 * Maps the ProgressBilling entity for the Entity Framework ObjectContext model. It has an integer
 * key, nullable scalar columns, references to one Contract and one WorkFlowState, and three
 * collections of related rows. Every scalar setter reports the change to the state manager before
 * and after writing the field, which is how SaveChanges learns which columns to update. Related
 * entities are not stored in fields: each navigation property asks the RelationshipManager for the
 * end named by a relationship string and a role, so those strings must match the model exactly.
 * Only ID is required, so the factory takes just that value.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// The reference mode lets an instance that is reached twice be written once and referred to
    /// afterward. For example, a billing reached again from one of its ProgressBillingItem rows is
    /// serialized only once.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ProgressBilling")]
    public class ProgressBilling : EntityObject
    {
        /// <summary>
        /// Sets only the key; every other scalar starts as null and every related collection starts
        /// empty. CreateProgressBilling(42) yields an object whose IsFinal, CreationDate, Number
        /// and amounts all stay null until assigned.
        /// </summary>
        public static ProgressBilling CreateProgressBilling(int id)
        {
            ProgressBilling progressBilling = new ProgressBilling();
            progressBilling.ID = id;
            return progressBilling;
        }

        /// <summary>
        /// Key property: once the entity is tracked in any state other than Added,
        /// ReportPropertyChanging rejects a change to it.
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
        /// Holds three values, true, false or null, and null is stored as null rather than false;
        /// readers need GetValueOrDefault or an explicit null check.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<bool> IsFinal
        {
            get
            {
                return _IsFinal;
            }
            set
            {
                this.ReportPropertyChanging("IsFinal");
                _IsFinal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsFinal");
            }
        }
        private Nullable<bool> _IsFinal;

        /// <summary>
        /// Nullable DateTime; nothing in this class fills it on creation, so it stays null unless a
        /// caller sets it.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }
        private Nullable<global::System.DateTime> _CreationDate;

        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                this.ReportPropertyChanging("Number");
                // The second argument marks the string as nullable, so null is accepted; with
                // false, SetValidValue would throw for null. No length check is made here.
                _Number = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Number");
            }
        }
        private string _Number;

        /// <summary>
        /// Each amount from here through OtherDeductions is an optional decimal, and null is
        /// distinct from 0. Summing them therefore needs a null rule: with C# lifted addition, 100
        /// + null gives null, not 100.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> MaterialLoans
        {
            get
            {
                return _MaterialLoans;
            }
            set
            {
                this.ReportPropertyChanging("MaterialLoans");
                _MaterialLoans = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaterialLoans");
            }
        }
        private Nullable<decimal> _MaterialLoans;

        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> CashLoans
        {
            get
            {
                return _CashLoans;
            }
            set
            {
                this.ReportPropertyChanging("CashLoans");
                _CashLoans = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CashLoans");
            }
        }
        private Nullable<decimal> _CashLoans;

        /// <summary>
        /// The property name, with its casing, matches the EDM property; renaming the CLR property
        /// alone would break the attribute-based mapping.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> BadWorkmanShip
        {
            get
            {
                return _BadWorkmanShip;
            }
            set
            {
                this.ReportPropertyChanging("BadWorkmanShip");
                _BadWorkmanShip = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BadWorkmanShip");
            }
        }
        private Nullable<decimal> _BadWorkmanShip;

        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> ExcessiveWaste
        {
            get
            {
                return _ExcessiveWaste;
            }
            set
            {
                this.ReportPropertyChanging("ExcessiveWaste");
                _ExcessiveWaste = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExcessiveWaste");
            }
        }
        private Nullable<decimal> _ExcessiveWaste;

        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> Wages
        {
            get
            {
                return _Wages;
            }
            set
            {
                this.ReportPropertyChanging("Wages");
                _Wages = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Wages");
            }
        }
        private Nullable<decimal> _Wages;

        [DataMember()]
        [EdmScalarPropertyAttribute()]
        public Nullable<decimal> OtherDeductions
        {
            get
            {
                return _OtherDeductions;
            }
            set
            {
                this.ReportPropertyChanging("OtherDeductions");
                _OtherDeductions = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OtherDeductions");
            }
        }
        private Nullable<decimal> _OtherDeductions;

        /// <summary>
        /// Single-valued end: each billing is related to at most one Contract through
        /// FK_ProgressBilling_Contract.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBilling_Contract", "Contract")]
        public Contract Contract
        {
            get
            {
                // Value is null when no Contract is related; assigning null in the setter removes
                // the relationship, not the Contract.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ProgressBilling_Contract", "Contract").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ProgressBilling_Contract", "Contract").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Contract> ContractReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contract>("Inventory.DAL.FK_ProgressBilling_Contract", "Contract");
            }
            set
            {
                // Ignores null, so a missing reference cannot clear the existing one; otherwise
                // InitializeRelatedReference installs the given EntityReference as this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contract>("Inventory.DAL.FK_ProgressBilling_Contract", "Contract", value);
                }
            }
        }

        /// <summary>
        /// Many-valued end: the collection belongs to the relationship manager, so adding to it or
        /// removing from it creates or removes relationships instead of editing a plain list.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingStatment_ProgressBilling", "Inventory_ProgressBillingStatement")]
        public EntityCollection<Inventory_ProgressBillingStatement> Inventory_ProgressBillingStatement
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory_ProgressBillingStatement>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "Inventory_ProgressBillingStatement");
            }
            set
            {
                // A null assignment is ignored; otherwise the given collection becomes this end of
                // the relationship through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory_ProgressBillingStatement>("Inventory.DAL.FK_ProgressBillingStatment_ProgressBilling", "Inventory_ProgressBillingStatement", value);
                }
            }
        }

        /// <summary>
        /// References one WorkFlowState; assigning null through the setter removes the link.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBilling_WorkFlowState", "WorkFlowState")]
        public WorkFlowState WorkFlowState
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBilling_WorkFlowState", "WorkFlowState").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBilling_WorkFlowState", "WorkFlowState").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<WorkFlowState> WorkFlowStateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBilling_WorkFlowState", "WorkFlowState");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBilling_WorkFlowState", "WorkFlowState", value);
                }
            }
        }

        /// <summary>
        /// Each ProgressBillingItem points back here through its own ProgressBilling property on
        /// the same relationship. Adding an item to this collection and setting
        /// item.ProgressBilling to this billing both produce the same single link, and EF keeps the
        /// two ends in step.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingItem_ProgressBilling", "ProgressBillingItem")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ProgressBillingItem> ProgressBillingItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBillingItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProgressBillingItem>("Inventory.DAL.FK_ProgressBillingItem_ProgressBilling", "ProgressBillingItem", value);
                }
            }
        }

        /// <summary>
        /// This relationship is separate from Inventory_ProgressBillingStatement above; the two
        /// collections hold different entity types and are filled independently.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingStatement_ProgressBilling", "ProgressBillingStatement")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ProgressBillingStatement> ProgressBillingStatement
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProgressBillingStatement>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBillingStatement");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProgressBillingStatement>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBillingStatement", value);
                }
            }
        }
    }
}
