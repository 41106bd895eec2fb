namespace Inventory.Business.Services
{
    /// <summary>
    /// for the API changes
    /// </summary>
    public interface IMaterialQuantityPrice
    {
        /// <summary>
        /// This does not extend IMaterialQuantity, so the two are not interchangeable.
        /// </summary>
        int Material { get; set; }

        decimal Price { get; set; }

        decimal Quantity { get; set; }
    }
}
