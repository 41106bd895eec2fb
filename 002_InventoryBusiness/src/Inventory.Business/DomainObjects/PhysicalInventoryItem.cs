/*
 * One counted line of a physical inventory: the material, its area, and the counted and expected
 * quantities.
 */
namespace Inventory.Business.DomainObjects
{
    public class PhysicalInventoryItem
    {
        public PhysicalInventory PhysicalInventory { get; set; }
        public MaterialItem MaterialItem { get; set; }
        public decimal CountedQuantity { get; set; }
        public decimal ExpectedQuantity { get; set; }
        public Area Area { get; set; }
    }
}
