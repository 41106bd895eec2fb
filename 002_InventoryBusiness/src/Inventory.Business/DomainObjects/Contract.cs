/*
 * Holds a contract's header data, items and payment terms as a serializable domain object that
 * also takes part in the workflow through IWorkFlow. Scalar values live in private fields behind
 * virtual properties, and State and FlowFinished carry the workflow position. LastAction asks
 * ProcessWorkFlow for the latest action and caches it. Both constructors create empty item and
 * payment-term lists, and ContractItemMarkedAsDeleted creates its list on first read, so these
 * collections start non-null.
 */
using System;
using System.Collections.Generic;
using Inventory.Business.Services;
using Inventory.Business.API;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public class Contract : IWorkFlow
    {
        /// <summary>
        /// Leaves every date and nullable amount null and StatusID unset, with only the two lists
        /// allocated.
        /// </summary>
        public Contract()
        {
            ContractItems = new List<ContractItem>();
            ContractPaymentTerms = new List<ContractPaymentTerm>();


        }

        /// <summary>
        /// Takes non-nullable dates and amounts, so a contract built here always has StartDate,
        /// EndDate, PaymentMethodExpirationDate and the three nullable insurance and warranty
        /// values set. StatusID, State and the deleted-items list are not among the parameters.
        /// </summary>
        public Contract(
            int iD,
            int projectID,
            int subContractorID,
            string contractCode,
            DateTime startDate,
            DateTime endDate,
            PaymentMethod paymentMethods,
            DateTime paymentMethodExpirationDate,
            string paymentMethodClomment,
            string comment,
            decimal downPayment,
            decimal workInsurance,
            decimal primaryInsurance,
            decimal finalInsurance,
            decimal warrantyOther,
            int progressBillingNumberPerMonth,
            string status,
            string subContractorName,
            string project,
            bool canDoProgressBilling

            )
        {

            ContractItems = new List<ContractItem>();
            ContractPaymentTerms = new List<ContractPaymentTerm>();
            this.iD = iD;
            this.projectID = projectID;
            this.subContractorID = subContractorID;
            this.contractCode = contractCode;
            this.startDate = startDate;
            this.endDate = endDate;
            this.paymentMethods = paymentMethods;
            this.paymentMethodExpirationDate = paymentMethodExpirationDate;
            // The paymentMethodClomment argument is stored in paymentMethodComment, which the
            // PaymentMethodClomment property exposes.
            this.paymentMethodComment = paymentMethodClomment;
            this.comment = comment;
            this.downPayment = downPayment;
            this.workInsurance = workInsurance;
            this.primaryInsurance = primaryInsurance;
            this.finalInsurance = finalInsurance;
            this.warrantyOther = warrantyOther;
            this.progressBillingNumberPerMonth = progressBillingNumberPerMonth;
            this.status = status;
            this.subContractorName = subContractorName;
            this.project = project;
            this.canDoProgressBilling = canDoProgressBilling;

        }

        /// <summary>
        /// Stored as given with no validation; nothing in this class changes it.
        /// </summary>
        public WorkFlowState State
        {
            get
            {
                return state;
            }

            set
            {
                state = value;
            }
        }

        /// <summary>
        /// Starts false, from the flowFinished initializer, and changes only through this setter.
        /// </summary>
        public bool FlowFinished
        {
            get
            {
                return flowFinished;
            }
            set
            {
                flowFinished = value;
            }
        }

        /// <summary>
        /// Nullable numeric status kept separately from the Status text; neither constructor
        /// derives one from the other.
        /// </summary>
        public int? StatusID { get { return statusID; } set { statusID = value; } }

        /// <summary>
        /// The setters accept null, which would replace the lists the constructors allocate.
        /// </summary>
        public List<ContractPaymentTerm> ContractPaymentTerms { get { return contractPaymentTerms; } set { contractPaymentTerms = value; } }
        public List<ContractItem> ContractItems { get { return contractItems; } set { contractItems = value; } }

       
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public virtual int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public virtual int SubContractorID
        {
            get { return subContractorID; }
            set { subContractorID = value; }
        }

        public virtual string ContractCode
        {
            get { return contractCode; }
            set { contractCode = value; }
        }

        public virtual string Project
        {
            get { return project; }
            set { project = value; }
        }

        public virtual string SubContractorName
        {
            get { return subContractorName; }
            set { subContractorName = value; }
        }

        public virtual bool CanDoProgressBilling
        {
            get { return canDoProgressBilling; }
            set { canDoProgressBilling = value; }
        }

        /// <summary>
        /// Null after the parameterless constructor; the other constructor always fills it, as it
        /// does EndDate.
        /// </summary>
        public virtual DateTime? StartDate
        {
            get { return startDate; }
            set { startDate = value; }

        }
        public virtual string Status
        {
            get { return status; }
            set { status = value; }
        }
        public virtual DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public virtual PaymentMethod PaymentMethods
        {
            get { return paymentMethods; }
            set { paymentMethods = value; }
        }

        public virtual DateTime? PaymentMethodExpirationDate
        {
            get { return paymentMethodExpirationDate; }
            set { paymentMethodExpirationDate = value; }
        }

        public virtual string PaymentMethodClomment
        {
            get { return paymentMethodComment; }
            set { paymentMethodComment = value; }
        }
        public virtual string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        public virtual decimal DownPayment
        {
            get { return downPayment; }
            set { downPayment = value; }
        }
        public virtual decimal WorkInsurance
        {
            get { return workInsurance; }
            set { workInsurance = value; }
        }
        /// <summary>
        /// These amounts are null after the parameterless constructor, while DownPayment and
        /// WorkInsurance default to zero.
        /// </summary>
        public virtual decimal? PrimaryInsurance
        {
            get { return primaryInsurance; }
            set { primaryInsurance = value; }
        }
        public virtual decimal? FinalInsurance
        {
            get { return finalInsurance; }
            set { finalInsurance = value; }
        }
        public virtual decimal? WarrantyOther
        {
            get { return warrantyOther; }
            set { warrantyOther = value; }
        }
        public virtual int ProgressBillingNumberPerMonth
        {
            get { return progressBillingNumberPerMonth; }
            set { progressBillingNumberPerMonth = value; }
        }

        /// <summary>
        /// Backing fields for the virtual properties. Because the class is marked Serializable, all
        /// of them take part in binary serialization, including the lists and the cached
        /// lastAction.
        /// </summary>
        private int iD;
        private int projectID;
        private int subContractorID;
        private string contractCode;
        private DateTime? startDate;
        private DateTime? endDate;
        private PaymentMethod paymentMethods;
        private DateTime? paymentMethodExpirationDate;
        private string paymentMethodComment;
        private string comment;
        private decimal downPayment;
        private decimal workInsurance;
        private decimal? primaryInsurance;
        private decimal? finalInsurance;
        private decimal? warrantyOther;
        private int progressBillingNumberPerMonth;
        private List<ContractItem> contractItems;
        private List<ContractPaymentTerm> contractPaymentTerms;
        private string status;
        private WorkFlowState state;
        private bool canDoProgressBilling;

        private int? statusID;
        private string subContractorName;
        private string project;

        /// <summary>
        /// Default false, so a new contract starts with its flow not finished.
        /// </summary>
        private bool flowFinished = false;

        private List<ContractItem> _ContractItemMarkedAsDeleted;
        /// <summary>
        /// The contract items marked as deleted.
        /// </summary>
        public List<ContractItem> ContractItemMarkedAsDeleted
        {
            get
            {
                // Created on first read so callers can add items without a null check; assigning
                // null makes the next read create a fresh empty list.
                if (_ContractItemMarkedAsDeleted == null)
                    _ContractItemMarkedAsDeleted = new List<ContractItem>();
                return _ContractItemMarkedAsDeleted;
            }
            set
            {
                _ContractItemMarkedAsDeleted = value;
            }
        }

        /// <summary>
        /// Cache for LastAction; null means it has not yet been looked up.
        /// </summary>
        private string lastAction;

        public string LastAction 
        {
            get
            {
                // ProcessWorkFlow.GetLastAction runs only while the cache is null. A null result
                // is therefore requested again on every read, and a non-null one is never
                // refreshed for the life of this object.
                if (lastAction == null)
                    lastAction = ProcessWorkFlow.GetLastAction(this);

                return lastAction;
            }
        }
    }
}
