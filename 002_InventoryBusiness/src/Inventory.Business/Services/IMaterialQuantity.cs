namespace Inventory.Business.Services
{
    /// <summary>
    /// for the API changes(like transfer or adjustment or issue)
    /// </summary>
    public interface IMaterialQuantity
    {
        /// <summary>
        /// Material is an int, and nothing here limits the sign of Quantity.
        /// </summary>
        int Material { get; set; }
        decimal Quantity { get; set; }
    }
}
