/*
 * Pairs one material item with a whole-number quantity.
 */
namespace Inventory.Business.DomainObjects
{
   public class BillofMaterial
    {

        public MaterialItem Item { get; set; }
        public int Quantity { get; set; }

    }
}
