/*
 * Holds a progress billing for a contract, with deduction amounts, workflow state and a list of
 * item collections whose money values are worked out on every read. Each value total walks all
 * collections and sums quantity × unit price × payment-term percentage / 100 over their items.
 * ValueDue subtracts ValueHeld from TotalValueDone. LastAction is fetched from the workflow
 * processor on first read and then cached.
 */
namespace Inventory.Business.DomainObjects
{
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using CommonObjects;

    public class ProgressBilling : IWorkFlow
    {
        #region Constructors

        public ProgressBilling()
        {
            // The list starts empty, so the value totals return 0 instead of failing on a null
            // list. TotalCompletion still needs at least one collection.
            ProgressBillingItemCollection = new List<ProgressBillingItemCollection>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cache for LastAction; null means not looked up yet.
        /// </summary>
        private string lastAction;

        public decimal BadWorkmanShip { get; set; }

        public decimal CashLoans { get; set; }

        public int ContractID { get; set; }

        public string ContractNumber { get; set; }

        public DateTime CreationDate { get; set; }

        public decimal ExcessiveWaste { get; set; }

        public int ID { get; set; }

        public bool IsFinal { get; set; }

        public decimal MaterialLoans { get; set; }

        public string Number { get; set; }

        public decimal OtherDeductions { get; set; }

        public string PaymentTermsDetails { get; set; }

        public WorkFlowState State { get; set; }

        public string SubContractor { get; set; }

        public decimal Wages { get; set; }

        public string Project { get; set; }

        public List<ProgressBillingItemCollection> ProgressBillingItemCollection { get; set; }

        /// <summary>
        /// Example: an item with PreviousTotalQuantityDone 10, UnitPrice 20 and
        /// PaymentTermPercentage 50 adds 10 × 20 × 0.5 = 100. The other value totals use the same
        /// formula with a different quantity.
        /// </summary>
        public decimal PreviousTotalValueDone
        {
            get
            {
                decimal value = 0;
                foreach (Inventory.Business.DomainObjects.ProgressBillingItemCollection progressBillingItem in ProgressBillingItemCollection)
                    value += progressBillingItem.ProgressBillingItems.Sum(i => i.PreviousTotalQuantityDone * i.UnitPrice * (i.PaymentTermPercentage / 100));
                return value;
            }
        }

        public decimal PreviousValueHeld
        {
            get
            {
                decimal value = 0;
                foreach (Inventory.Business.DomainObjects.ProgressBillingItemCollection progressBillingItem in ProgressBillingItemCollection)
                    value += progressBillingItem.ProgressBillingItems.Sum(i => i.PreviousQuantityHeld * i.UnitPrice * (i.PaymentTermPercentage / 100));
                return value;
            }

        }

        public decimal ValueHeld
        {
            get
            {
                decimal value = 0;
                foreach (Inventory.Business.DomainObjects.ProgressBillingItemCollection progressBillingItem in ProgressBillingItemCollection)
                    value += progressBillingItem.ProgressBillingItems.Sum(i => i.QuantityHeld * i.UnitPrice * (i.PaymentTermPercentage / 100));
                return value;
            }
        }

        /// <summary>
        /// Recomputed on each read from the two totals. Example: TotalValueDone 1000 and ValueHeld
        /// 150 give 850.
        /// </summary>
        public decimal ValueDue
        {
            get
            {
                return TotalValueDone - ValueHeld;
            }
        }

        public decimal TotalValueDone
        {
            get
            {
                decimal value = 0;
                foreach (Inventory.Business.DomainObjects.ProgressBillingItemCollection progressBillingItem in ProgressBillingItemCollection)
                    value += progressBillingItem.ProgressBillingItems.Sum(i => i.TotalQuantityDone * i.UnitPrice * (i.PaymentTermPercentage / 100));
                return value;
            }
        }

        /// <summary>
        /// Sums CompletionPercentage over the items of every collection but divides by the item
        /// count of the first collection only. Example: one collection with items at 100, 50, 50
        /// and 0 gives 200 / 4 = 50. With no collections the [0] index throws, and with an empty
        /// first collection the decimal division throws.
        /// </summary>
        public decimal TotalCompletion
        {
            get
            {
                decimal value = 0;

                foreach (ProgressBillingItemCollection progressBillingItemCollection in ProgressBillingItemCollection)
                    value += progressBillingItemCollection.ProgressBillingItems.Sum(p => p.CompletionPercentage);
                decimal result = value / this.ProgressBillingItemCollection[0].ProgressBillingItems.Count; ;
                return result;
            }
        }

        public int? StatementId { get; set; }

        public WorkFlowState? StatementState { get; set; }

        #endregion

        #region IWorkFlow Members

        public string LastAction
        {
            get
            {
                // If the lookup returns null, the field stays null and the next read queries
                // again.
                if (lastAction == null)
                    lastAction = Inventory.Business.API.ProcessWorkFlow.GetLastAction(this);
                return lastAction;
            }
        }
        #endregion
    }
}
