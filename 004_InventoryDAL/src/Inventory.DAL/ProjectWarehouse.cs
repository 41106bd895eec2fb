/*
 * Defines two Entity Framework entity classes. ProgressBillingStatement is a row of nullable
 * money, percentage and date columns linked to one ProgressBilling and one WorkFlowState.
 * ProjectWarehouse is a link entity: it points to one Project and one Warehouse and owns
 * collections of adjustments, issues, opening balances, physical inventories, purchase orders,
 * purchase requests and transfers. Every mapped scalar setter runs the same sequence: it reports
 * the coming change to the change tracker, validates and stores the value, then reports
 * completion, so a context can keep original values and mark the entity modified. Navigation
 * properties hold no fields; they read and write through the RelationshipManager, keyed by the
 * relationship name and role in their attributes. ProjectWarehouse adds three unmapped read-only
 * helpers, two of which load related entities on demand.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ProgressBillingStatement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProgressBillingStatement : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ProgressBillingStatement object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ProgressBillingStatement CreateProgressBillingStatement(Int32 id)
        {
            // The object initializer runs the ID setter, so both change notifications fire on an
            // object no context tracks yet. Only the key is asked for because every other scalar
            // in this class is nullable; callers fill the rest afterwards and must add or attach
            // the entity to a context before it can be saved.
            return new ProgressBillingStatement { ID = id};
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ID
        {
            get
            {
                // Reads return the stored field directly and never touch the change tracker, so
                // reading a property never marks the entity modified.
                return _ID;
            }
            set
            {
                // This must come before the field is overwritten, because the tracker takes the
                // current value as the original here. ID is the entity key, so on an entity a
                // context already tracks in a state other than Added, the tracker refuses the
                // change with an exception at this point.
                ReportPropertyChanging("ID");
                // For a non-nullable value type, SetValidValue returns the value as given, so any
                // Int32 is stored here, including 0 or a negative number.
                _ID = StructuralObject.SetValidValue(value);
                // This is raised only after the field holds the new value, so PropertyChanged
                // listeners and the tracker read the updated ID. If an exception stops the setter
                // earlier, neither the assignment nor this notification happens.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Holds the key. It stays 0 on a new instance until the factory or a caller assigns ID.
        /// </summary>
        private Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<DateTime> TransactionDate
        {
            get
            {
                // Null means no transaction date was recorded; callers reading it need a HasValue
                // check before using the date.
                return _TransactionDate;
            }
            set
            {
                ReportPropertyChanging("TransactionDate");
                // For a Nullable<DateTime>, SetValidValue stores both null and any date unchanged;
                // no range check happens here.
                _TransactionDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransactionDate");
            }
        }
        private Nullable<DateTime> _TransactionDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public String TransactionNumber
        {
            get
            {
                // Returns null when no number was set, since the setter below accepts null.
                return _TransactionNumber;
            }
            set
            {
                ReportPropertyChanging("TransactionNumber");
                // The true argument declares the string nullable, so null is stored. With false,
                // SetValidValue would throw a ConstraintException on null. Only null is checked
                // here, not length or format.
                _TransactionNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TransactionNumber");
            }
        }
        private String _TransactionNumber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> PrimaryWorkingInsurance
        {
            get
            {
                // Read as stored. Nothing in this class computes it from
                // PrimaryWorkingInsurancePercentage and TotalWorkValue or the other way round.
                return _PrimaryWorkingInsurance;
            }
            set
            {
                ReportPropertyChanging("PrimaryWorkingInsurance");
                // Any derived amount must be worked out by the caller before it is assigned,
                // because the setter stores exactly what it receives.
                _PrimaryWorkingInsurance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryWorkingInsurance");
            }
        }
        private Nullable<Decimal> _PrimaryWorkingInsurance;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> FinalWorkingInsurance
        {
            get
            {
                return _FinalWorkingInsurance;
            }
            set
            {
                ReportPropertyChanging("FinalWorkingInsurance");
                // The primary and final working insurance amounts are independent columns. Setting
                // one leaves the other and both percentages unchanged.
                _FinalWorkingInsurance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FinalWorkingInsurance");
            }
        }
        private Nullable<Decimal> _FinalWorkingInsurance;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> SocialInsurance
        {
            get
            {
                return _SocialInsurance;
            }
            set
            {
                ReportPropertyChanging("SocialInsurance");
                // SetValidValue does not round a decimal, so the full precision given here stays
                // in memory until the entity is saved.
                _SocialInsurance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SocialInsurance");
            }
        }
        private Nullable<Decimal> _SocialInsurance;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> Taxes
        {
            get
            {
                return _Taxes;
            }
            set
            {
                ReportPropertyChanging("Taxes");
                // Taxes and TaxesPercentage are separate values. For example, setting
                // TaxesPercentage to 10 with a TotalWorkValue of 1000 does not make Taxes 100;
                // Taxes stays whatever was last assigned, or null.
                _Taxes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Taxes");
            }
        }
        private Nullable<Decimal> _Taxes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> Incentives
        {
            get
            {
                return _Incentives;
            }
            set
            {
                ReportPropertyChanging("Incentives");
                // Incentives goes through the same notify, validate, store, notify sequence as the
                // deductions. This class records no sign convention, so whether it adds to or
                // subtracts from a total is left to the code that computes totals.
                _Incentives = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Incentives");
            }
        }
        private Nullable<Decimal> _Incentives;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> SalesTaxes
        {
            get
            {
                return _SalesTaxes;
            }
            set
            {
                ReportPropertyChanging("SalesTaxes");
                // SalesTaxes is its own column, distinct from Taxes above. Both can be set at
                // once, and nothing here sums them.
                _SalesTaxes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalesTaxes");
            }
        }
        private Nullable<Decimal> _SalesTaxes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> PrimaryWorkingInsurancePercentage
        {
            get
            {
                return _PrimaryWorkingInsurancePercentage;
            }
            set
            {
                ReportPropertyChanging("PrimaryWorkingInsurancePercentage");
                // No range is enforced for percentages, neither 0 to 100 nor 0 to 1. The scale
                // convention is fixed only by the code that writes and reads these values.
                _PrimaryWorkingInsurancePercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryWorkingInsurancePercentage");
            }
        }
        private Nullable<Decimal> _PrimaryWorkingInsurancePercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> FinalWorkingInsurancePercentage
        {
            get
            {
                return _FinalWorkingInsurancePercentage;
            }
            set
            {
                ReportPropertyChanging("FinalWorkingInsurancePercentage");
                // A null percentage stays null rather than becoming 0. Code that multiplies it by
                // an amount must handle null first, or the lifted decimal arithmetic yields null.
                _FinalWorkingInsurancePercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FinalWorkingInsurancePercentage");
            }
        }
        private Nullable<Decimal> _FinalWorkingInsurancePercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> SocialInsurancePercentage
        {
            get
            {
                return _SocialInsurancePercentage;
            }
            set
            {
                ReportPropertyChanging("SocialInsurancePercentage");
                // Like the other percentages, this is accepted as given, including negative
                // values.
                _SocialInsurancePercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SocialInsurancePercentage");
            }
        }
        private Nullable<Decimal> _SocialInsurancePercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> TaxesPercentage
        {
            get
            {
                return _TaxesPercentage;
            }
            set
            {
                ReportPropertyChanging("TaxesPercentage");
                // This is stored independently of Taxes, so the two can disagree if only one is
                // updated.
                _TaxesPercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TaxesPercentage");
            }
        }
        private Nullable<Decimal> _TaxesPercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> IncentivesPercentage
        {
            get
            {
                return _IncentivesPercentage;
            }
            set
            {
                ReportPropertyChanging("IncentivesPercentage");
                // This follows the same pattern as the other percentage setters; the value is kept
                // exactly as passed.
                _IncentivesPercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncentivesPercentage");
            }
        }
        private Nullable<Decimal> _IncentivesPercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> SalesTaxesPercentage
        {
            get
            {
                return _SalesTaxesPercentage;
            }
            set
            {
                ReportPropertyChanging("SalesTaxesPercentage");
                // This is the percentage paired with SalesTaxes. Neither is computed from the
                // other in this class.
                _SalesTaxesPercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SalesTaxesPercentage");
            }
        }
        private Nullable<Decimal> _SalesTaxesPercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> TotalNet
        {
            get
            {
                return _TotalNet;
            }
            set
            {
                ReportPropertyChanging("TotalNet");
                // The totals are plain stored values. Assigning TotalWorkValue or TotalDeductions
                // does not update TotalNet, so a caller that changes one must set the others to
                // keep them consistent.
                _TotalNet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalNet");
            }
        }
        private Nullable<Decimal> _TotalNet;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> TotalWorkValue
        {
            get
            {
                return _TotalWorkValue;
            }
            set
            {
                ReportPropertyChanging("TotalWorkValue");
                // This is just one assignment. A change here is reported to the tracker like any
                // other column and is saved on the next save, even if TotalNet still reflects the
                // old value.
                _TotalWorkValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalWorkValue");
            }
        }
        private Nullable<Decimal> _TotalWorkValue;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> TotalDeductions
        {
            get
            {
                return _TotalDeductions;
            }
            set
            {
                ReportPropertyChanging("TotalDeductions");
                // Null here is distinct from zero deductions; the setter keeps whichever the
                // caller passes.
                _TotalDeductions = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalDeductions");
            }
        }
        private Nullable<Decimal> _TotalDeductions;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> DownPaymentsAmount
        {
            get
            {
                return _DownPaymentsAmount;
            }
            set
            {
                ReportPropertyChanging("DownPaymentsAmount");
                // The down payment amount and DownPaymentsPercentage are both stored, and neither
                // is derived from the other here.
                _DownPaymentsAmount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DownPaymentsAmount");
            }
        }
        private Nullable<Decimal> _DownPaymentsAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> DownPaymentsPercentage
        {
            get
            {
                return _DownPaymentsPercentage;
            }
            set
            {
                ReportPropertyChanging("DownPaymentsPercentage");
                // The same percentage rules apply: any decimal or null is accepted without a range
                // check.
                _DownPaymentsPercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DownPaymentsPercentage");
            }
        }
        private Nullable<Decimal> _DownPaymentsPercentage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute()]
        public Nullable<Decimal> PreviousTotalValueDone
        {
            get
            {
                return _PreviousTotalValueDone;
            }
            set
            {
                ReportPropertyChanging("PreviousTotalValueDone");
                // This is stored as given. Nothing in this class reads earlier statements to fill
                // it, so the caller supplies the prior total.
                _PreviousTotalValueDone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PreviousTotalValueDone");
            }
        }
        private Nullable<Decimal> _PreviousTotalValueDone;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingStatement_ProgressBilling", "ProgressBilling")]
        public ProgressBilling ProgressBilling
        {
            get
            {
                // Value is null until the related ProgressBilling has been loaded, attached or
                // assigned. This getter runs no query itself, so on a queried statement a caller
                // must load ProgressBillingReference first to see it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBilling").Value;
            }
            // Assigning through Value changes which ProgressBilling this statement belongs to, and
            // assigning null removes the relationship. The Reference setter below behaves
            // differently: it ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBilling").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProgressBilling> ProgressBillingReference
        {
            get
            {
                // Returns the same EntityReference the ProgressBilling property reads through. It
                // exposes Load, IsLoaded and the related EntityKey without fetching the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBilling");
            }
            set
            {
                // A null assignment is ignored, so this setter never clears the link. A non-null
                // reference is handed to InitializeRelatedReference, which attaches a reference
                // object built without an owner, such as one rebuilt by DataContract
                // deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProgressBilling>("Inventory.DAL.FK_ProgressBillingStatement_ProgressBilling", "ProgressBilling", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBillingStatement_WorkFlowState", "WorkFlowState")]
        public WorkFlowState WorkFlowState
        {
            get
            {
                // Like ProgressBilling, this returns null until the WorkFlowState reference is
                // loaded or the state is assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBillingStatement_WorkFlowState", "WorkFlowState").Value;
            }
            // If this statement is tracked and the assigned WorkFlowState is not, setting the
            // relationship brings the state into the same context in the Added state.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBillingStatement_WorkFlowState", "WorkFlowState").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WorkFlowState> WorkFlowStateReference
        {
            get
            {
                // Use this to test IsLoaded or call Load before reading WorkFlowState on a
                // statement that came from a query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBillingStatement_WorkFlowState", "WorkFlowState");
            }
            set
            {
                // Null is skipped here as well, so clearing the state has to go through the
                // WorkFlowState property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowState>("Inventory.DAL.FK_ProgressBillingStatement_WorkFlowState", "WorkFlowState", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.ProjectWarehouse), "Title")]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ProjectWarehouse")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(Metadata))]
    [ScaffoldTable(false)]
    public class ProjectWarehouse : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ProjectWarehouse object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ProjectWarehouse CreateProjectWarehouse(Int32 id)
        {
            // Creates an unattached link row that carries only its key; the Project and Warehouse
            // it joins are set afterwards through the navigation properties. ScaffoldTable(false)
            // on the class and the nested Metadata class, bound by MetadataTypeAttribute, hide
            // this entity and the named columns from ASP.NET Dynamic Data scaffolding. Metadata
            // properties are matched to entity members by name, and only their ScaffoldColumn
            // attribute is read, so their Object type does not matter.
            return new ProjectWarehouse { ID = id};
        }
        #endregion

        #region Metadata type
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Int32 ID { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Project { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Warehouse { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Adjustment { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object PhysicalInventory { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object OpeningBalance { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object IssuetoCC { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object PurchaseOrder { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Transfer { get; set; }
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [ScaffoldColumn(false)]
            public Object Transfer1 { get; set; }
        }
        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ID
        {
            get
            {
                // This is the key of the link row itself, not of the Project or Warehouse it
                // joins.
                return _ID;
            }
            set
            {
                // As with the other key, the change is reported first so the tracker can refuse it
                // on an entity it already tracks outside the Added state.
                ReportPropertyChanging("ID");
                // Any Int32 passes through unchanged, as for ProgressBillingStatement.ID.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private Int32 _ID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Adjustment_ProjectWarehouse", "Adjustment")]
        public EntityCollection<Adjustment> Adjustment
        {
            get
            {
                // The collection holds only the Adjustment rows loaded or attached so far.
                // Enumerating it runs no query, so Count can be 0 even when the store has matching
                // rows until Load is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Adjustment>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "Adjustment");
            }
            set
            {
                // Null is ignored. A non-null collection is passed to InitializeRelatedCollection,
                // which ties a collection built without an owner, such as one produced by
                // deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Adjustment>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "Adjustment", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IssuetoCC_ProjectWarehouse", "IssuetoCC")]
        public EntityCollection<IssuetoCC> IssuetoCC
        {
            get
            {
                // Adding an IssuetoCC here sets that item's end of FK_IssuetoCC_ProjectWarehouse
                // to this row, and removing it clears that end, because both sides share one
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCC>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "IssuetoCC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCC>("Inventory.DAL.FK_IssuetoCC_ProjectWarehouse", "IssuetoCC", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_OpeningBalance_ProjectWarehouse", "OpeningBalance")]
        public EntityCollection<OpeningBalance> OpeningBalance
        {
            get
            {
                // Opening balances are reached only through this relationship. Add one here, or
                // set its own navigation to this row, and the tracker records the same link either
                // way.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpeningBalance>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "OpeningBalance");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpeningBalance>("Inventory.DAL.FK_OpeningBalance_ProjectWarehouse", "OpeningBalance", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PhysicalInventory_ProjectWarehouse", "PhysicalInventory")]
        public EntityCollection<PhysicalInventory> PhysicalInventory
        {
            get
            {
                // Physical inventory rows follow the same load rule: on a tracked entity, call
                // Load before counting or enumerating them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "PhysicalInventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "PhysicalInventory", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectWarehouse_Project", "Project")]
        public Project Project
        {
            get
            {
                // ProjectName below reads this directly and loads it on demand; other callers get
                // null here until it is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectWarehouse_Project", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectWarehouse_Project", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                // The same EntityReference that ProjectName checks for IsLoaded and calls Load on.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectWarehouse_Project", "Project");
            }
            set
            {
                // Null is ignored, so the project link can only be cleared by setting Project to
                // null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Inventory.DAL.FK_ProjectWarehouse_Project", "Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectWarehouse_Warehouse1", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                // The relationship name ends in 1. WarehouseReference and WarehouseName use the
                // same string through this path, so a model rename must change every copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                // WarehouseName and WarehouseStatus both test IsLoaded on this reference; the
                // first loads it when needed, the second never does.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "Warehouse", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrder_ProjectWarehouse", "PurchaseOrder")]
        public EntityCollection<PurchaseOrder> PurchaseOrder
        {
            get
            {
                // Purchase orders placed against this row. Like the other collections, this stays
                // empty on a queried entity until it is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "PurchaseOrder", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseRequest_ProjectWarehouse", "PurchaseRequest")]
        public EntityCollection<PurchaseRequest> PurchaseRequest
        {
            get
            {
                // PurchaseRequest is the one collection with no entry in the Metadata class, so
                // that class gives it no ScaffoldColumn(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "PurchaseRequest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequest>("Inventory.DAL.FK_PurchaseRequest_ProjectWarehouse", "PurchaseRequest", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Transfer_ProjectWarehouse", "Transfer")]
        public EntityCollection<Transfer> Transfer
        {
            get
            {
                // Transfer and Transfer1 both hold Transfer entities, but through two
                // relationships, FK_Transfer_ProjectWarehouse and FK_Transfer_ProjectWarehouse1.
                // Which collection a Transfer appears in depends on which of its two links points
                // here; it can appear in both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "Transfer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "Transfer", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Transfer_ProjectWarehouse1", "Transfer")]
        public EntityCollection<Transfer> Transfer1
        {
            get
            {
                // Adding to this collection sets the Transfer's link for
                // FK_Transfer_ProjectWarehouse1, not the one behind Transfer. Choosing the wrong
                // collection sets the other end of the transfer.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "Transfer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Transfer>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "Transfer", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// This is neither mapped nor a DataMember, so it has no column and DataContract
        /// serialization does not send it. On the first call for a queried row, Project is null and
        /// not loaded, so Load queries through the owning context; the entity must therefore be
        /// attached to one. A later call sees Project set and IsLoaded true and skips the query.
        /// Name is read right after loading, so this needs a related Project to exist.
        /// </summary>
        public string ProjectName { get { if (this.Project == null || !ProjectReference.IsLoaded) ProjectReference.Load(); return this.Project.Name; } }
        /// <summary>
        /// The same on-demand pattern for the Warehouse. Calling it leaves WarehouseReference
        /// loaded, but it does not load the warehouse's WarehouseStatus, which WarehouseStatus
        /// below needs.
        /// </summary>
        public string WarehouseName { get { if (this.Warehouse == null || !WarehouseReference.IsLoaded) WarehouseReference.Load(); return this.Warehouse.Name; } }
        /// <summary>
        /// This never loads anything. It returns the related status ID only when both
        /// WarehouseReference and the warehouse's WarehouseStatusReference are already loaded, and
        /// -1 otherwise. For example, after WarehouseName has loaded the warehouse but its status
        /// was never loaded, this still returns -1. A real ID needs the status loaded beforehand.
        /// </summary>
        public int WarehouseStatus { get { if (WarehouseReference.IsLoaded && this.Warehouse.WarehouseStatusReference.IsLoaded) return this.Warehouse.WarehouseStatus.ID; else return -1; } }
    }

    #endregion

}
