#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;

namespace Inventory.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="SubContractor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayColumnAttribute("Name", "Name")]
    [ScaffoldTableAttribute(true)]
    [DisplayOrderAttribute(DisplayOrderGroup.SubContractors, 1)]
    [MetadataTypeAttribute(typeof(SubContractor.Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.SubContractor), "SubContractorTitle")]
    public partial class SubContractor : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubContractor object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static SubContractor CreateSubContractor(global::System.Int32 id)
        {
            SubContractor subContractor = new SubContractor();
            subContractor.ID = id;
            return subContractor;
        }

        #endregion

        #region Extensibility Method Definitions

        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        partial void OnTaxDepartmentNameChanging(global::System.String value);
        partial void OnTaxDepartmentNameChanged();
        partial void OnTaxCardChanging(global::System.String value);
        partial void OnTaxCardChanged();
        partial void OnCommercialRegisterChanging(global::System.String value);
        partial void OnCommercialRegisterChanged();
        partial void OnSupplyChanging(Nullable<global::System.Boolean> value);
        partial void OnSupplyChanged();
        partial void OnApplyChanging(Nullable<global::System.Boolean> value);
        partial void OnApplyChanged();
        partial void OnSupplyAndApplyChanging(Nullable<global::System.Boolean> value);
        partial void OnSupplyAndApplyChanged();
        partial void OnContactPersonNameChanging(global::System.String value);
        partial void OnContactPersonNameChanged();
        partial void OnContactPersonMobileChanging(global::System.String value);
        partial void OnContactPersonMobileChanged();
        partial void OnContactPersonEMailChanging(global::System.String value);
        partial void OnContactPersonEMailChanged();
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
        partial void OnTelephoneChanging(global::System.String value);
        partial void OnTelephoneChanged();
        partial void OnRetentionAccountNumberChanging(global::System.String value);
        partial void OnRetentionAccountNumberChanged();
        partial void OnSocialInsuranceAccountNumberChanging(global::System.String value);
        partial void OnSocialInsuranceAccountNumberChanged();
        partial void OnCertificateofTaxChanging(global::System.String value);
        partial void OnCertificateofTaxChanged();
        partial void OnCommmentChanging(global::System.String value);
        partial void OnCommmentChanged();
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
        partial void OnFlowFinishedChanging(Nullable<global::System.Boolean> value);
        partial void OnFlowFinishedChanged();
        partial void OnTaxAccountNumberChanging(global::System.String value);
        partial void OnTaxAccountNumberChanged();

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
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaxDepartmentName
        {
            get
            {
                return _TaxDepartmentName;
            }
            set
            {
                this.OnTaxDepartmentNameChanging(value);
                this.ReportPropertyChanging("TaxDepartmentName");
                _TaxDepartmentName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TaxDepartmentName");
                this.OnTaxDepartmentNameChanged();
            }
        }
        private global::System.String _TaxDepartmentName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaxCard
        {
            get
            {
                return _TaxCard;
            }
            set
            {
                this.OnTaxCardChanging(value);
                this.ReportPropertyChanging("TaxCard");
                _TaxCard = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TaxCard");
                this.OnTaxCardChanged();
            }
        }
        private global::System.String _TaxCard;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CommercialRegister
        {
            get
            {
                return _CommercialRegister;
            }
            set
            {
                this.OnCommercialRegisterChanging(value);
                this.ReportPropertyChanging("CommercialRegister");
                _CommercialRegister = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CommercialRegister");
                this.OnCommercialRegisterChanged();
            }
        }
        private global::System.String _CommercialRegister;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Supply
        {
            get
            {
                return _Supply;
            }
            set
            {
                this.OnSupplyChanging(value);
                this.ReportPropertyChanging("Supply");
                _Supply = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Supply");
                this.OnSupplyChanged();
            }
        }
        private Nullable<global::System.Boolean> _Supply;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Apply
        {
            get
            {
                return _Apply;
            }
            set
            {
                this.OnApplyChanging(value);
                this.ReportPropertyChanging("Apply");
                _Apply = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Apply");
                this.OnApplyChanged();
            }
        }
        private Nullable<global::System.Boolean> _Apply;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> SupplyAndApply
        {
            get
            {
                return _SupplyAndApply;
            }
            set
            {
                this.OnSupplyAndApplyChanging(value);
                this.ReportPropertyChanging("SupplyAndApply");
                _SupplyAndApply = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupplyAndApply");
                this.OnSupplyAndApplyChanged();
            }
        }
        private Nullable<global::System.Boolean> _SupplyAndApply;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ContactPersonName
        {
            get
            {
                return _ContactPersonName;
            }
            set
            {
                this.OnContactPersonNameChanging(value);
                this.ReportPropertyChanging("ContactPersonName");
                _ContactPersonName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactPersonName");
                this.OnContactPersonNameChanged();
            }
        }
        private global::System.String _ContactPersonName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ContactPersonMobile
        {
            get
            {
                return _ContactPersonMobile;
            }
            set
            {
                this.OnContactPersonMobileChanging(value);
                this.ReportPropertyChanging("ContactPersonMobile");
                _ContactPersonMobile = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactPersonMobile");
                this.OnContactPersonMobileChanged();
            }
        }
        private global::System.String _ContactPersonMobile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ContactPersonEMail
        {
            get
            {
                return _ContactPersonEMail;
            }
            set
            {
                this.OnContactPersonEMailChanging(value);
                this.ReportPropertyChanging("ContactPersonEMail");
                _ContactPersonEMail = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactPersonEMail");
                this.OnContactPersonEMailChanged();
            }
        }
        private global::System.String _ContactPersonEMail;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.OnAddressChanging(value);
                this.ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
                this.OnAddressChanged();
            }
        }
        private global::System.String _Address;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Telephone
        {
            get
            {
                return _Telephone;
            }
            set
            {
                this.OnTelephoneChanging(value);
                this.ReportPropertyChanging("Telephone");
                _Telephone = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Telephone");
                this.OnTelephoneChanged();
            }
        }
        private global::System.String _Telephone;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RetentionAccountNumber
        {
            get
            {
                return _RetentionAccountNumber;
            }
            set
            {
                this.OnRetentionAccountNumberChanging(value);
                this.ReportPropertyChanging("RetentionAccountNumber");
                _RetentionAccountNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RetentionAccountNumber");
                this.OnRetentionAccountNumberChanged();
            }
        }
        private global::System.String _RetentionAccountNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SocialInsuranceAccountNumber
        {
            get
            {
                return _SocialInsuranceAccountNumber;
            }
            set
            {
                this.OnSocialInsuranceAccountNumberChanging(value);
                this.ReportPropertyChanging("SocialInsuranceAccountNumber");
                _SocialInsuranceAccountNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SocialInsuranceAccountNumber");
                this.OnSocialInsuranceAccountNumberChanged();
            }
        }
        private global::System.String _SocialInsuranceAccountNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CertificateofTax
        {
            get
            {
                return _CertificateofTax;
            }
            set
            {
                this.OnCertificateofTaxChanging(value);
                this.ReportPropertyChanging("CertificateofTax");
                _CertificateofTax = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CertificateofTax");
                this.OnCertificateofTaxChanged();
            }
        }
        private global::System.String _CertificateofTax;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Commment
        {
            get
            {
                return _Commment;
            }
            set
            {
                this.OnCommmentChanging(value);
                this.ReportPropertyChanging("Commment");
                _Commment = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Commment");
                this.OnCommmentChanged();
            }
        }
        private global::System.String _Commment;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        private global::System.String _Code;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _FlowFinished = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FlowFinished");
                this.OnFlowFinishedChanged();
            }
        }
        private Nullable<global::System.Boolean> _FlowFinished;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaxAccountNumber
        {
            get
            {
                return _TaxAccountNumber;
            }
            set
            {
                this.OnTaxAccountNumberChanging(value);
                this.ReportPropertyChanging("TaxAccountNumber");
                _TaxAccountNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TaxAccountNumber");
                this.OnTaxAccountNumberChanged();
            }
        }
        private global::System.String _TaxAccountNumber;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SubContractor_City", "City")]
        public City City
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_SubContractor_City", "City").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_SubContractor_City", "City").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<City> CityReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<City>("Inventory.DAL.FK_SubContractor_City", "City");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<City>("Inventory.DAL.FK_SubContractor_City", "City", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_SubContractor", "Contract")]
        public EntityCollection<Contract> Contract
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract>("Inventory.DAL.FK_Contract_SubContractor", "Contract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract>("Inventory.DAL.FK_Contract_SubContractor", "Contract", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SubContractor_TaxStatus", "TaxStatus")]
        public TaxStatus TaxStatus
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TaxStatus>("Inventory.DAL.FK_SubContractor_TaxStatus", "TaxStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TaxStatus>("Inventory.DAL.FK_SubContractor_TaxStatus", "TaxStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TaxStatus> TaxStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TaxStatus>("Inventory.DAL.FK_SubContractor_TaxStatus", "TaxStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TaxStatus>("Inventory.DAL.FK_SubContractor_TaxStatus", "TaxStatus", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SubContractor_WorkFlowState", "WorkFlowState")]
        public WorkFlowState WorkFlowState
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_SubContractor_WorkFlowState", "WorkFlowState").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_SubContractor_WorkFlowState", "WorkFlowState").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkFlowState>("Inventory.DAL.FK_SubContractor_WorkFlowState", "WorkFlowState");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkFlowState>("Inventory.DAL.FK_SubContractor_WorkFlowState", "WorkFlowState", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SubContractorCategorization_SubContractor", "SubContractorCategorization")]
        public EntityCollection<SubContractorCategorization> SubContractorCategorization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubContractorCategorization>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractorCategorization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubContractorCategorization>("Inventory.DAL.FK_SubContractorCategorization_SubContractor", "SubContractorCategorization", value);
                }
            }
        }

        #endregion

        #region Metadata
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public class Metadata
        {
        }
        #endregion

    }

    #endregion

    
}
