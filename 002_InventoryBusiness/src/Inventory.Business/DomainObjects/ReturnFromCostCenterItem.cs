/*
 * Pairs a ReturnFromCostCenter with a MaterialItem through two settable properties.
 */
namespace Inventory.Business.DomainObjects
{
    public class ReturnFromCostCenterItem
    {
        public ReturnFromCostCenter ReturnFromCostCenter { get; set; }
        public MaterialItem MaterialItem { get; set; }
    }
}
