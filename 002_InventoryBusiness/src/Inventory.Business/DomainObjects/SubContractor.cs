/*
 * Serializable data holder for a subcontractor: identity, tax and registration details, contact
 * data, account numbers, a category list and workflow state. Almost every property is a plain
 * pass-through to its private field, and most of them are virtual. The full constructor copies
 * each argument into its field. The parameterless one leaves defaults, apart from the category
 * list, which starts empty. LastAction is looked up from the workflow processor once and kept in a
 * field.
 */
namespace Inventory.Business.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using CommonObjects;

    /// <summary>
    /// Serialization covers every private field, including the cached lastAction and the category
    /// list, so a deserialized copy keeps whatever was cached.
    /// </summary>
    [Serializable()]
    public class SubContractor :IWorkFlow
    {
        private int iD;
        private string name;
        private string taxDepartmentName;
        private string taxCard;
        private string commercialRegister;
        private bool supply;
        private bool apply;
        private bool supplyAndApply;
        private string contactPersonName;
        private string contactPersonMobile;
        private string contactPersonEMail;
        private int cityID;
        private string address;
        private string telephone;
        private string retentionAccountNumber;
        private string socialInsuranceAccountNumber;
        private string subContractorAccountNumber;
        private string taxAccountNumber;
        private string certificateofTax;
        private string commment;
        private  int countryID;
        /// <summary>
        /// Nullable, so a subcontractor built with the parameterless constructor has no tax status.
        /// The full constructor always supplies one.
        /// </summary>
        private  TaxStatus? taxStatus;
        private  string code;
        private  string types;
        /// <summary>
        /// Starts as an empty list, so code that adds categories works right after parameterless
        /// construction. The full constructor replaces it with the argument as given.
        /// </summary>
        private List<SubContractorCategorization> subContractorCategorization = new List<SubContractorCategorization>();
        private WorkFlowState state;
        /// <summary>
        /// Exposed through the FlowFiished property.
        /// </summary>
        private bool flowFinished;
        /// <summary>
        /// Cache for LastAction. No constructor sets it, so it always starts null.
        /// </summary>
        private string lastAction;
        private bool containContract;   

        /// <summary>
        /// Leaves every field at its default (0, null or false, and TaxStatus null) apart from the
        /// empty category list.
        /// </summary>
        public SubContractor()
        { }

        /// <summary>
        /// Takes a non-nullable TaxStatus, which is stored in the nullable field. lastAction is not
        /// a parameter, so the workflow lookup still happens on first read.
        /// </summary>
        public SubContractor(int iD, string name, string taxDepartmentName, string taxCard, string commercialRegister, bool supply, bool apply, bool supplyAndApply, string contactPersonName, string contactPersonMobile, string contactPersonEMail, int cityID, string address, string telephone, string retentionAccountNumber, string socialInsuranceAccountNumber, string subContractorAccountNumber, string taxAccountNumber, string certificateofTax, string commment,   TaxStatus taxStatus, List<SubContractorCategorization> subContractorCategorization,int countryID, string code, string types,
            WorkFlowState state, bool flowFinished,bool containContract)
        {
            this.iD = iD;
            this.name = name;
            this.taxDepartmentName = taxDepartmentName;
            this.taxCard = taxCard;
            this.commercialRegister = commercialRegister;
            this.supply = supply;
            this.apply = apply;
            this.supplyAndApply = supplyAndApply;
            this.contactPersonName = contactPersonName;
            this.contactPersonMobile = contactPersonMobile;
            this.contactPersonEMail = contactPersonEMail;
            this.cityID = cityID;
            this.address = address;
            this.telephone = telephone;
            this.retentionAccountNumber = retentionAccountNumber;
            this.socialInsuranceAccountNumber = socialInsuranceAccountNumber;
            this.subContractorAccountNumber = subContractorAccountNumber;
            this.taxAccountNumber = taxAccountNumber; 
            this.certificateofTax = certificateofTax;
            this.commment = commment;
                 this.taxStatus = taxStatus;
            // Goes through the property setter, which only assigns the field. The caller's list
            // object is kept rather than copied, so later changes to it show here.
            this.SubContractorCategorization = subContractorCategorization;
            this.taxStatus = taxStatus;
            this.countryID = countryID;
            this.code = code;
            this.types = types;
            this.state = state;
            this.flowFinished = flowFinished;
            this.containContract = containContract;
        }

        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public virtual int CountryID
        {
            get { return countryID; }
            set { countryID = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Reads and writes the flowFinished field.
        /// </summary>
        public virtual bool FlowFiished
        {
            get { return flowFinished; }
            set { flowFinished = value; }
        }

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual string Types
        {
            get { return types; }
            set { types = value; }
        }

        public virtual string TaxDepartmentName
        {
            get { return taxDepartmentName; }
            set { taxDepartmentName = value; }
        }

        public virtual string TaxCard
        {
            get { return taxCard; }
            set { taxCard = value; }
        }

        public virtual string CommercialRegister
        {
            get { return commercialRegister; }
            set { commercialRegister = value; }
        }

        public virtual bool Supply
        {
            get { return supply; }
            set { supply = value; }
        }

        public virtual bool Apply
        {
            get { return apply; }
            set { apply = value; }
        }

        public virtual bool SupplyAndApply
        {
            get { return supplyAndApply; }
            set { supplyAndApply = value; }
        }

        public virtual string ContactPersonName
        {
            get { return contactPersonName; }
            set { contactPersonName = value; }
        }

        public virtual string ContactPersonMobile
        {
            get { return contactPersonMobile; }
            set { contactPersonMobile = value; }
        }

        public virtual string ContactPersonEMail
        {
            get { return contactPersonEMail; }
            set { contactPersonEMail = value; }
        }

        public virtual int CityID
        {
            get { return cityID; }
            set { cityID = value; }
        }

        public virtual string Address
        {
            get { return address; }
            set { address = value; }
        }

        public virtual string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }

        public virtual string RetentionAccountNumber
        {
            get { return retentionAccountNumber; }
            set { retentionAccountNumber = value; }
        }

        public virtual string SocialInsuranceAccountNumber
        {
            get { return socialInsuranceAccountNumber; }
            set { socialInsuranceAccountNumber = value; }
        }

        public virtual string SubContractorAccountNumber
        {
            get { return subContractorAccountNumber; }
            set { subContractorAccountNumber = value; }
        }

        public virtual string TaxAccountNumber
        {
            get { return taxAccountNumber; }
            set { taxAccountNumber = value; }
        }

        public virtual string CertificateofTax
        {
            get { return certificateofTax; }
            set { certificateofTax = value; }
        }

        public virtual string Commment
        {
            get { return commment; }
            set { commment = value; }
        }

        public virtual bool ContainContract
        {
            get { return containContract; }
            set { containContract = value; }
        }

        /// <summary>
        /// Unlike most properties here, TaxStatus, State and LastAction are not virtual.
        /// </summary>
        public TaxStatus? TaxStatus    
        {
            get { return taxStatus; }
            set { taxStatus = value; }
        }

        /// <summary>
        /// Plain field access. Changing State does not clear the cached LastAction.
        /// </summary>
        public WorkFlowState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers that add or remove entries change this
        /// object's categories.
        /// </summary>
        public virtual List<SubContractorCategorization> SubContractorCategorization
        {
            get { return subContractorCategorization; }
            set { subContractorCategorization = value; }
        }


        #region IWorkFlow Members
        /// <summary>
        /// Read-only. The first read calls GetLastAction with this object, and later reads return
        /// the cached value. With no setter, the cache is only refreshed while it stays null.
        /// </summary>
        public string LastAction
        {
            get
            {
                if (lastAction == null)
                    lastAction = Inventory.Business.API.ProcessWorkFlow.GetLastAction(this);
                return lastAction;
            }
        }

        #endregion


    }
}
