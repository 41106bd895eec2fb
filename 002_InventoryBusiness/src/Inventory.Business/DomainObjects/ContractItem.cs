/*
 * Serializable holder for a contract line item: ids linking it to a cost center, unit of measure
 * and working item, plus quantity, unit price and a start and end date. Each property only reads
 * or writes its backing field, with no validation, and is virtual so a subclass can override it.
 * The full constructor fills nine fields and leaves the others at their defaults.
 */
using System;

using Inventory.DAL;

namespace Inventory.Business.DomainObjects
{
    [Serializable()]
    public class ContractItem 
    {
            private int iD;
        
            private int costCenterID;
        
            private int contract_AgreementWorkingItemCustomizationID;
        
            private string contractWorkingItem;
        
            private int unitofMeasureID;
        
            /// <summary>
            /// Quantity, unit price and both dates are nullable, so an item built with the
            /// parameterless constructor has null here rather than zero.
            /// </summary>
            private decimal? quantity;
        
            private decimal? unitPrice;
        
            private DateTime? startDate;
        
            private DateTime? endDate;
        
            /// <summary>
            /// workingItem, costCenterName, workingItemID and contractWorkingItemID are not set by
            /// the full constructor and stay null or zero until assigned.
            /// </summary>
            private string workingItem;
        
        private string costCenterName;
        
        private int? workingItemID;

        private int contractWorkingItemID;

        /// <summary>
        /// Only a flag; nothing in this class removes the item or acts on it.
        /// </summary>
        private bool markedAsDeleted;

        public bool MarkedAsDeleted
        {
            get { return markedAsDeleted; }
            set { markedAsDeleted = value; }
        }

        public ContractItem()
        {

        }

        /// <summary>
        /// Takes non-nullable quantity, price and dates, so an item built this way always has
        /// values for them.
        /// </summary>
        public ContractItem(int iD, int costCenterID, int contract_AgreementWorkingItemCustomizationID, string contractWorkingItem, int unitofMeasureID, decimal quantity, decimal unitPrice, DateTime startDate, DateTime endDate)
        {
            this.iD = iD;
            this.costCenterID = costCenterID;
            this.contract_AgreementWorkingItemCustomizationID = contract_AgreementWorkingItemCustomizationID;
            this.contractWorkingItem = contractWorkingItem;
            this.unitofMeasureID = unitofMeasureID;
            this.quantity = quantity;
            this.unitPrice = unitPrice;
            this.startDate = startDate;
            this.endDate = endDate;
        }

        public virtual int ID
        {
            get
            {
                return iD;
            }
            set
            {
                iD = value;
            }
        }

        public virtual int CostCenterID
        {
            get
            {
                return costCenterID;
            }
            set
            {
                costCenterID = value;
            }
        }

        public virtual int Contract_AgreementWorkingItemCustomizationID
        {
            get
            {
                return contract_AgreementWorkingItemCustomizationID;
            }
            set
            {
                contract_AgreementWorkingItemCustomizationID = value;
            }
        }

        public virtual string ContractWorkingItem
        {
            get
            {
                return contractWorkingItem;
            }
            set
            {
                contractWorkingItem = value;
            }
        }

        public virtual int UnitofMeasureID
        {
            get
            {
                return unitofMeasureID;
            }
            set
            {
                unitofMeasureID = value;
            }
        }

        /// <summary>
        /// Null means no quantity was set; readers must check HasValue before doing arithmetic.
        /// </summary>
        public virtual decimal? Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }

        public virtual decimal? UnitPrice
        {
            get
            {
                return unitPrice;
            }
            set
            {
                unitPrice = value;
            }
        }

        public virtual DateTime? StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        public virtual DateTime? EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        public virtual string WorkingItem
        {
            get
            {
                return workingItem;
            }
            set
            {
                workingItem = value;
            }
        }

        /// <summary>
        /// Unlike the other ids this one is nullable, so "no working item" is null rather than 0.
        /// </summary>
        public virtual int? WorkingItemID 
        {
            get { return workingItemID; }
            set { workingItemID = value; }
        }

        public virtual string CostCenterName
        {
            get
            {
                return costCenterName;
            }
            set
            {
                costCenterName = value;
            }
        }

        /// <summary>
        /// Separate from Contract_AgreementWorkingItemCustomizationID and from the
        /// ContractWorkingItem text; it reads 0 when never assigned.
        /// </summary>
        public virtual int ContractWorkingItemID
        {
            get { return contractWorkingItemID; }
            set { contractWorkingItemID = value; }
        }
    }
}
