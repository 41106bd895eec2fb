/*
 * Holds one statement of a progress billing and implements IWorkFlow, carrying a workflow State.
 * It stores insurance, tax, incentive, down-payment and total amounts as nullable decimals, many
 * with a matching percentage beside them. It also keeps a transaction number and date and a parent
 * ProgressBilling. No arithmetic happens here: totals, deductions and net values are assigned by
 * callers, not derived from the percentages. LastAction is the only member that reaches outside
 * the object, asking the workflow API on its first read.
 */
namespace Inventory.Business.DomainObjects
{
    using System;
    
    public class ProgressBillingStatment : IWorkFlow
    {
        private int iD;
        private int progressBillingID;
        /// <summary>
        /// The date is nullable so a statement can exist before it is dated; the full constructor
        /// always gives it a value.
        /// </summary>
        private Nullable<System.DateTime> transactionDate;
        private string transactionNumber;
        /// <summary>
        /// The amount fields accept null, meaning not set, which is different from zero. Nullable
        /// decimal arithmetic with a null operand gives null, so sums over unset amounts come out
        /// null.
        /// </summary>
        private Nullable<decimal> primaryWorkingInsurance;
        private Nullable<decimal> finalWorkingInsurance;
        private Nullable<decimal> socialInsurance;
        private Nullable<decimal> taxes;
        private Nullable<decimal> incentives;
        private Nullable<decimal> salesTaxes;
        private Nullable<decimal> totalNet;
        private Nullable<decimal> totalWorkValue;
        /// <summary>
        /// Each percentage sits beside its amount, but nothing links them, so changing a percentage
        /// never updates the amount.
        /// </summary>
        private Nullable<decimal> primaryWorkingInsurancePercentage;
        private Nullable<decimal> finalWorkingInsurancePercentage;
        private Nullable<decimal> socialInsurancePercentage;
        private Nullable<decimal> taxesPercentage;
        private Nullable<decimal> incentivesPercentage;
        private Nullable<decimal> salesTaxesPercentage;
        /// <summary>
        /// The current workflow position, read and written directly through State with no
        /// transition checks.
        /// </summary>
        private WorkFlowState state;
        private Nullable<decimal> downPayment;
        private Nullable<decimal> workInssurance;
        private Nullable<decimal> previousTotalValueDone;
        private Nullable<decimal> totalDeductions;
        private Nullable<decimal> downPaymentsPercenetage;
        private Nullable<decimal> downPaymentAmount;
        private ProgressBilling progressBilling;
        /// <summary>
        /// Holds the cached result for LastAction; null means it has not been fetched yet.
        /// </summary>
        private string lastAction;

        /// <summary>
        /// A simple pass-through property, without the change check the virtual properties use;
        /// both forms store the same value.
        /// </summary>
        public Nullable<decimal> TotalWorkValue
        {
            get { return totalWorkValue; }
            set { totalWorkValue = value; }
        }

        public Nullable<decimal> TotalNet
        {
            get { return totalNet; }
            set { totalNet = value; }
        }

        public Nullable<decimal> PrimaryWorkingInsurancePercentage
        {
            get { return primaryWorkingInsurancePercentage; }
            set { primaryWorkingInsurancePercentage = value; }
        }

        
        public Nullable<decimal> FinalWorkingInsurancePercentage
        {
            get { return finalWorkingInsurancePercentage; }
            set { finalWorkingInsurancePercentage = value; }
        }

        
        public Nullable<decimal> SocialInsurancePercentage
        {
            get { return socialInsurancePercentage; }
            set { socialInsurancePercentage = value; }
        }

        
        public Nullable<decimal> TaxesPercentage
        {
            get { return taxesPercentage; }
            set { taxesPercentage = value; }
        }

        
        public Nullable<decimal> IncentivesPercentage
        {
            get { return incentivesPercentage; }
            set { incentivesPercentage = value; }
        }

        
        public Nullable<decimal> SalesTaxesPercentage
        {
            get { return salesTaxesPercentage; }
            set { salesTaxesPercentage = value; }
        }

        
        public Nullable<decimal> DownPaymentAmount
        {
            get { return downPaymentAmount; }
            set { downPaymentAmount = value; }
        }

        
        public Nullable<decimal> DownPaymentsPercenetage
        {
            get { return downPaymentsPercenetage; }
            set { downPaymentsPercenetage = value; }
        }

        public Nullable<decimal> TotalDeductions
        {
            get { return totalDeductions; }
            set { totalDeductions = value; }
        }

        
        public Nullable<decimal> PreviousTotalValueDone
        {
            get { return previousTotalValueDone; }
            set { previousTotalValueDone = value; }
        }
    
        /// <summary>
        /// Leaves every field at its default: ids are zero, references and nullable amounts are
        /// null, and State holds its type's default.
        /// </summary>
        public ProgressBillingStatment()
        {

        }
    
        /// <summary>
        /// Sets only the ids, the transaction data and six amounts. Percentages, totals, down
        /// payment, State and ProgressBilling stay unset until assigned later. The non-nullable
        /// arguments are widened into nullable fields, so these six amounts start non-null.
        /// </summary>
        public ProgressBillingStatment(int iD, int progressBillingID, System.DateTime transactionDate, string transactionNumber, decimal primaryWorkingInsurance, decimal finalWorkingInsurance, decimal socialInsurance, decimal taxes, decimal incentives, decimal salesTaxes)
        {

            this.iD = iD;

            this.progressBillingID = progressBillingID;

            this.transactionDate = transactionDate;

            this.transactionNumber = transactionNumber;

            this.primaryWorkingInsurance = primaryWorkingInsurance;

            this.finalWorkingInsurance = finalWorkingInsurance;

            this.socialInsurance = socialInsurance;

            this.taxes = taxes;

            this.incentives = incentives;

            this.salesTaxes = salesTaxes;

        }
        /// <summary>
        /// These properties are virtual so derived types can override them. The inequality check
        /// before assignment changes nothing a caller can see.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                if (this.iD != value)
                {
                    this.iD = value;
                }
            }
        }
        public virtual int ProgressBillingID
        {
            get
            {
                return this.progressBillingID;
            }
            set
            {
                if (this.progressBillingID != value)
                {
                    this.progressBillingID = value;
                }
            }
        }
        public virtual Nullable<System.DateTime> TransactionDate
        {
            get
            {
                return this.transactionDate;
            }
            // Unlike the other virtual setters, this one assigns without comparing first, with the
            // same result.
            set
            {
                this.transactionDate = value;
            }
        }
        public virtual string TransactionNumber
        {
            get
            {
                return this.transactionNumber;
            }
            set
            {
                if (this.transactionNumber != value)
                {
                    this.transactionNumber = value;
                }
            }
        }
        public virtual Nullable<decimal> PrimaryWorkingInsurance
        {
            get
            {
                return this.primaryWorkingInsurance;
            }
            set
            {
                // This is a nullable comparison: null != 5 is true and null != null is false. So a
                // value can replace null, and null can replace a value.
                if (this.primaryWorkingInsurance != value)
                {
                    this.primaryWorkingInsurance = value;
                }
            }
        }
        public virtual Nullable<decimal> FinalWorkingInsurance
        {
            get
            {
                return this.finalWorkingInsurance;
            }
            set
            {
                if (this.finalWorkingInsurance != value)
                {
                    this.finalWorkingInsurance = value;
                }
            }
        }
        public virtual Nullable<decimal> SocialInsurance
        {
            get
            {
                return this.socialInsurance;
            }
            set
            {
                if (this.socialInsurance != value)
                {
                    this.socialInsurance = value;
                }
            }
        }
        public virtual Nullable<decimal> Taxes
        {
            get
            {
                return this.taxes;
            }
            set
            {
                if (this.taxes != value)
                {
                    this.taxes = value;
                }
            }
        }
        public virtual Nullable<decimal> Incentives
        {
            get
            {
                return this.incentives;
            }
            set
            {
                if (this.incentives != value)
                {
                    this.incentives = value;
                }
            }
        }
        public virtual Nullable<decimal> SalesTaxes
        {
            get
            {
                return this.salesTaxes;
            }
            set
            {
                if (this.salesTaxes != value)
                {
                    this.salesTaxes = value;
                }
            }
        }

        public Nullable<decimal> WorkInssurance
        {
            get { return workInssurance; }
            set { workInssurance = value; }
        }

        public Nullable<decimal> DownPayment
        {
            get { return downPayment; }
            set { downPayment = value; }
        }
        /// <summary>
        /// The parent billing object. ProgressBillingID is a separate field and is not kept in sync
        /// with it here.
        /// </summary>
        public ProgressBilling ProgressBilling
        {
            get { return progressBilling; }
            set { progressBilling = value; }
        }

        public WorkFlowState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// LastAction is read-only, so once cached the value cannot be cleared or refreshed through
        /// this type.
        /// </summary>
        public string LastAction
        {
            get
            {
                // The first read passes this statement to the workflow API and caches the answer.
                // If the API returns null, the cache stays null and the next read calls the API
                // again.
                if (lastAction == null)
                    lastAction = API.ProcessWorkFlow.GetLastAction(this);

                return lastAction;
            }
        }
    }
}
