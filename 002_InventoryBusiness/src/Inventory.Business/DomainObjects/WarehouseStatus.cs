namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Represents different warehouse statuses
    /// </summary>
    public enum WarehouseStatus
    {
        /// <summary>
        /// No member is 0, so an unset value matches no status.
        /// </summary>
        New = 1,
        Active = 2,
        Suspended = 3,
        Pending = 4
    }
} 
