/*
 * Holds one material line of a movement between areas: codes, name, available and moved quantity,
 * price and comment, as plain data.
 */
namespace Inventory.Business.DomainObjects
{
    public class AreaMovementMaterial : MovingBetweenAreas.IAreaMovementMaterial
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string OldCode { get; set; }
        public string Name { get; set; }
        public decimal AvailableQuantity { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public string Comment { get; set; }
    }
}
