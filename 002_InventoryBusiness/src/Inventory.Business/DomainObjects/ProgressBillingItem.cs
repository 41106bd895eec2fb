/*
 * Data holder for one progress billing line, tying a contract item to a payment term. It carries
 * the contract quantity and unit price, the payment term percentage, quantities held, due and done
 * now and before, the total amount and a completion percentage, all as decimals.
 */
namespace Inventory.Business.DomainObjects
{
    public class ProgressBillingItem
    {
        public int ID { get; set; }
        public int ContractItemID { get; set; }
        public int PaymentTermID { get; set; }
        public string Comment { get; set; }
        public string ContractWorkingItem { get; set; }
        public string CostCenter { get; set; }
        public decimal ContractQuantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal PaymentTermPercentage { get; set; }
        public decimal QuantityHeld { get; set; }
        public decimal QuantityDue { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalQuantityDone { get; set; }
        public decimal PreviousQuantityHeld { get; set; }
        public decimal PreviousTotalQuantityDone { get; set; }
        public decimal CompletionPercentage { get; set; }
    }
}
