/*
 * Holds three decimal quantities for a purchase request line: the ordered quantity, the on-hand
 * quantity and PreviousPRsQuantity.
 */
namespace Inventory.Business.DomainObjects
{
    public class PurchaseRequestLineStatistics
    {
        public decimal OrderedQuantity { get; set; }
        public decimal PreviousPRsQuantity { get; set; }
        public decimal OnHandQuantity { get; set; }
    }
}
