/*
 * A plain data holder for a payment term: an id, a description and a decimal percentage, each
 * behind a virtual property backed by a private field.
 */
namespace Inventory.Business.DomainObjects
{
    public class ContractPaymentTerm
    {
        private int iD;
        private string description;
        private decimal percentage;
    
        public ContractPaymentTerm()
        {
    
        }
    
        public ContractPaymentTerm(int iD, int contractID, string description, decimal percentage)
        {
    
            this.iD = iD;
    
            this.description = description;
    
            this.percentage = percentage;
    
        }
        /// <summary>
        /// The properties are virtual so derived types can override them. The setter writes only
        /// when the value differs, which leaves the same stored value a plain assignment would.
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
        public virtual string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                if (this.description != value)
                {
                    this.description = value;
                }
            }
        }
        /// <summary>
        /// The percentage is stored exactly as given, with no range check, so callers decide
        /// whether 0.1 or 10 means ten percent.
        /// </summary>
        public virtual decimal Percentage
        {
            get
            {
                return this.percentage;
            }
            set
            {
                if (this.percentage != value)
                {
                    this.percentage = value;
                }
            }
        }
    }
}
