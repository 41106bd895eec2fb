/*
 * Maps the Contract entity of the Inventory.DAL model for Entity Framework. It holds an integer
 * key, the ContractCode, Comment and PaymentMethodComment texts, three nullable dates, five
 * nullable decimal amounts, a nullable monthly billing count and a nullable finished flag. Scalar
 * setters follow one order, Changing hook, tracker notice, SetValidValue, changed notice and
 * Changed hook, so an attached context keeps original values and sees every edit. Five
 * single-valued links (Project, SubContractor, PaymentMethods, WorkFlowState, ContractStatus) and
 * three collections (ContractItem, ContractPaymentTerms, ProgressBilling) go through the
 * relationship manager. Data-contract serialization keeps object identity, so the back-references
 * between a contract and its child rows can be serialized.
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
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Contract")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Contract : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Contract object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Contract CreateContract(global::System.Int32 id)
        {
            // Builds a detached Contract that holds only its key. All nullable fields start as
            // null, every single-valued link is empty, and the three collections have no members.
            Contract contract = new Contract();
            // The key is set through the property, so the hooks and notifications fire exactly as
            // they would for a later edit.
            contract.ID = id;
            return contract;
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
                // The Changing hook sees the new key before anything else changes. A partial-class
                // check that must run before the tracker is told belongs here.
                this.OnIDChanging(value);
                // This must come before the field write, so that the tracker can keep the old key
                // as the original value.
                this.ReportPropertyChanging("ID");
                // There is no range check on the key: for example, 0 or -5 is stored exactly as
                // passed.
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        /// <summary>
        /// This is the backing field. Writing it directly would skip both the notices and the
        /// hooks, so an attached context would not see the change.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// These are declarations only. Without an implementation in another part of the class,
        /// calls to them do nothing.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ContractCode
        {
            get
            {
                return _ContractCode;
            }
            set
            {
                this.OnContractCodeChanging(value);
                this.ReportPropertyChanging("ContractCode");
                // Passing true means a null ContractCode is accepted, and empty strings pass as
                // well. Comment and PaymentMethodComment use the same rule.
                _ContractCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContractCode");
                this.OnContractCodeChanged();
            }
        }
        private global::System.String _ContractCode;
        partial void OnContractCodeChanging(global::System.String value);
        partial void OnContractCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                this.OnCommentChanging(value);
                this.ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comment");
                this.OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();
    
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
                // StartDate is a nullable date, and null leaves the contract without a start date.
                // SetValidValue returns nullable values unchanged.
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
                // EndDate is stored on its own. This setter does not compare it with StartDate, so
                // any ordering rule has to live in a hook or in calling code.
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
                this.OnEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _EndDate;
        partial void OnEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> DownPayment
        {
            get
            {
                return _DownPayment;
            }
            set
            {
                this.OnDownPaymentChanging(value);
                this.ReportPropertyChanging("DownPayment");
                // Decimal amounts are stored exactly as given. No sign or scale check happens
                // here, so a negative DownPayment is accepted.
                _DownPayment = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DownPayment");
                this.OnDownPaymentChanged();
            }
        }
        private Nullable<global::System.Decimal> _DownPayment;
        partial void OnDownPaymentChanging(Nullable<global::System.Decimal> value);
        partial void OnDownPaymentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> WorkInsurance
        {
            get
            {
                return _WorkInsurance;
            }
            set
            {
                this.OnWorkInsuranceChanging(value);
                this.ReportPropertyChanging("WorkInsurance");
                // WorkInsurance, PrimaryInsurance, FinalInsurance and WarrantyOther follow the
                // DownPayment pattern. Each can be cleared to null independently, and none is
                // computed from the others.
                _WorkInsurance = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WorkInsurance");
                this.OnWorkInsuranceChanged();
            }
        }
        private Nullable<global::System.Decimal> _WorkInsurance;
        partial void OnWorkInsuranceChanging(Nullable<global::System.Decimal> value);
        partial void OnWorkInsuranceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> PrimaryInsurance
        {
            get
            {
                return _PrimaryInsurance;
            }
            set
            {
                this.OnPrimaryInsuranceChanging(value);
                this.ReportPropertyChanging("PrimaryInsurance");
                _PrimaryInsurance = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrimaryInsurance");
                this.OnPrimaryInsuranceChanged();
            }
        }
        private Nullable<global::System.Decimal> _PrimaryInsurance;
        partial void OnPrimaryInsuranceChanging(Nullable<global::System.Decimal> value);
        partial void OnPrimaryInsuranceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> FinalInsurance
        {
            get
            {
                return _FinalInsurance;
            }
            set
            {
                this.OnFinalInsuranceChanging(value);
                this.ReportPropertyChanging("FinalInsurance");
                _FinalInsurance = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FinalInsurance");
                this.OnFinalInsuranceChanged();
            }
        }
        private Nullable<global::System.Decimal> _FinalInsurance;
        partial void OnFinalInsuranceChanging(Nullable<global::System.Decimal> value);
        partial void OnFinalInsuranceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> WarrantyOther
        {
            get
            {
                return _WarrantyOther;
            }
            set
            {
                this.OnWarrantyOtherChanging(value);
                this.ReportPropertyChanging("WarrantyOther");
                _WarrantyOther = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WarrantyOther");
                this.OnWarrantyOtherChanged();
            }
        }
        private Nullable<global::System.Decimal> _WarrantyOther;
        partial void OnWarrantyOtherChanging(Nullable<global::System.Decimal> value);
        partial void OnWarrantyOtherChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProgressBillingNumberPerMonth
        {
            get
            {
                return _ProgressBillingNumberPerMonth;
            }
            set
            {
                this.OnProgressBillingNumberPerMonthChanging(value);
                this.ReportPropertyChanging("ProgressBillingNumberPerMonth");
                // This nullable count has no bound enforced here. A value of 0 or -1 is stored
                // unchanged, and null means no count was given.
                _ProgressBillingNumberPerMonth = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProgressBillingNumberPerMonth");
                this.OnProgressBillingNumberPerMonthChanged();
            }
        }
        private Nullable<global::System.Int32> _ProgressBillingNumberPerMonth;
        partial void OnProgressBillingNumberPerMonthChanging(Nullable<global::System.Int32> value);
        partial void OnProgressBillingNumberPerMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PaymentMethodExpirationDate
        {
            get
            {
                return _PaymentMethodExpirationDate;
            }
            set
            {
                this.OnPaymentMethodExpirationDateChanging(value);
                this.ReportPropertyChanging("PaymentMethodExpirationDate");
                // This date relates to the PaymentMethods link below only by meaning. Changing the
                // payment method does not clear or reset it.
                _PaymentMethodExpirationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PaymentMethodExpirationDate");
                this.OnPaymentMethodExpirationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PaymentMethodExpirationDate;
        partial void OnPaymentMethodExpirationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnPaymentMethodExpirationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String PaymentMethodComment
        {
            get
            {
                return _PaymentMethodComment;
            }
            set
            {
                this.OnPaymentMethodCommentChanging(value);
                this.ReportPropertyChanging("PaymentMethodComment");
                // Like the other text fields, this accepts null. It is kept apart from the
                // PaymentMethods entity, so editing one does not touch the other.
                _PaymentMethodComment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PaymentMethodComment");
                this.OnPaymentMethodCommentChanged();
            }
        }
        private global::System.String _PaymentMethodComment;
        partial void OnPaymentMethodCommentChanging(global::System.String value);
        partial void OnPaymentMethodCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> FlowFinished
        {
            get
            {
                return _FlowFinished;
            }
            set
            {
                this.OnFlowFinishedChanging(value);
                this.ReportPropertyChanging("FlowFinished");
                // The flag is nullable, so it holds true, false or null. A test such as
                // FlowFinished == true treats null the same as false.
                _FlowFinished = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FlowFinished");
                this.OnFlowFinishedChanged();
            }
        }
        private Nullable<global::System.Boolean> _FlowFinished;
        partial void OnFlowFinishedChanging(Nullable<global::System.Boolean> value);
        partial void OnFlowFinishedChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_Project", "Project")]
        public Project Project
        {
            get
            {
                // Reads Project through the relationship FK_Contract_Project and the role Project.
                // Both strings must match the model metadata, as in the attribute above, or the
                // relationship manager cannot resolve them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_Contract_Project", "Project").Value;
            }
            // Setting a Project relinks this contract to that project, and setting null removes
            // the link. The other single-reference setters below behave the same way.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_Contract_Project", "Project").Value = value;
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
                // Exposes the EntityReference itself, so callers can call Load explicitly or read
                // the related key without fetching the Project row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_Contract_Project", "Project");
            }
            set
            {
                // A null is ignored, so this setter never drops an existing reference. The same
                // guard appears on every reference and collection setter in this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Inventory.DAL.FK_Contract_Project", "Project", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_SubContractor", "SubContractor")]
        public SubContractor SubContractor
        {
            get
            {
                // SubContractor uses its own relationship name. If the link is not loaded and lazy
                // loading is off, this returns null even when a subcontractor exists in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_Contract_SubContractor", "SubContractor").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_Contract_SubContractor", "SubContractor").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SubContractor> SubContractorReference
        {
            get
            {
                // The reference object is returned even before it is loaded; check IsLoaded before
                // relying on Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubContractor>("Inventory.DAL.FK_Contract_SubContractor", "SubContractor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubContractor>("Inventory.DAL.FK_Contract_SubContractor", "SubContractor", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_PaymentMethods", "PaymentMethods")]
        public PaymentMethods PaymentMethods
        {
            get
            {
                // The PaymentMethods link and the scalar PaymentMethodComment and
                // PaymentMethodExpirationDate are saved separately. Setting one of them does not
                // change the others.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethods>("Inventory.DAL.FK_Contract_PaymentMethods", "PaymentMethods").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethods>("Inventory.DAL.FK_Contract_PaymentMethods", "PaymentMethods").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentMethods> PaymentMethodsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentMethods>("Inventory.DAL.FK_Contract_PaymentMethods", "PaymentMethods");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentMethods>("Inventory.DAL.FK_Contract_PaymentMethods", "PaymentMethods", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_WorkFlowState1", "WorkFlowState")]
        public WorkFlowState WorkFlowState
        {
            get
            {
                // The relationship name here is FK_Contract_WorkFlowState1, not
                // FK_Contract_WorkFlowState. Any lookup by name has to use that exact string, as
                // this getter and the attribute above do.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_Contract_WorkFlowState1", "WorkFlowState").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_Contract_WorkFlowState1", "WorkFlowState").Value = value;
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
                // This uses the same FK_Contract_WorkFlowState1 name as the property above, so
                // both properties read and write one reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_Contract_WorkFlowState1", "WorkFlowState");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowState>("Inventory.DAL.FK_Contract_WorkFlowState1", "WorkFlowState", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_ContractStatus", "ContractStatus")]
        public ContractStatus ContractStatus
        {
            get
            {
                // Returns the ContractStatus related through FK_Contract_ContractStatus. It is
                // null when none is related or the link has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractStatus>("Inventory.DAL.FK_Contract_ContractStatus", "ContractStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractStatus>("Inventory.DAL.FK_Contract_ContractStatus", "ContractStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContractStatus> ContractStatusReference
        {
            get
            {
                // Callers can use this reference to load or inspect the status without going
                // through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContractStatus>("Inventory.DAL.FK_Contract_ContractStatus", "ContractStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContractStatus>("Inventory.DAL.FK_Contract_ContractStatus", "ContractStatus", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_Contract", "ContractItem")]
        public EntityCollection<ContractItem> ContractItem
        {
            get
            {
                // Returns the live collection of ContractItem rows related to this contract.
                // Adding an item links it to this contract, and removing one unlinks it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_Contract", "ContractItem");
            }
            set
            {
                // This hands over a whole collection, for example during deserialization. A null
                // collection is ignored and the current one is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_Contract", "ContractItem", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractPaymentTerms_Contract", "ContractPaymentTerms")]
        public EntityCollection<ContractPaymentTerms> ContractPaymentTerms
        {
            get
            {
                // Holds the ContractPaymentTerms rows related to this contract. When lazy loading
                // is off, the collection stays empty until it is loaded, so an empty result does
                // not prove there are no terms.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContractPaymentTerms>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "ContractPaymentTerms");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContractPaymentTerms>("Inventory.DAL.FK_ContractPaymentTerms_Contract", "ContractPaymentTerms", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProgressBilling_Contract", "ProgressBilling")]
        public EntityCollection<ProgressBilling> ProgressBilling
        {
            get
            {
                // Holds the ProgressBilling entries for this contract. The scalar
                // ProgressBillingNumberPerMonth above is stored separately and is not derived from
                // this collection's count.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProgressBilling>("Inventory.DAL.FK_ProgressBilling_Contract", "ProgressBilling");
            }
            set
            {
                // The same null guard as the other collection setters: only a non-null collection
                // is passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProgressBilling>("Inventory.DAL.FK_ProgressBilling_Contract", "ProgressBilling", value);
                }
            }
        }

        #endregion
    }
}
