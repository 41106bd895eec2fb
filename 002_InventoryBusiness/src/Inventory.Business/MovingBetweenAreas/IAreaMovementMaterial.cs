using Inventory.Business.DomainObjects;
namespace Inventory.Business.MovingBetweenAreas
{
    /// <summary>
    /// represents the material information to be included in the change(adjustment)
    /// </summary>
    interface IAreaMovementMaterial
    {
        int Id { set; get; }
        string Code { set; get; }
        string OldCode { set; get; }
        string Name { set; get; }
        /// <summary>
        /// AvailableQuantity and Quantity are separate properties, and this interface sets no limit
        /// between them.
        /// </summary>
        decimal AvailableQuantity { set; get; }
        decimal Quantity { set; get; }
        decimal Price { set; get; }
        string Comment { set; get; }
    }
}
