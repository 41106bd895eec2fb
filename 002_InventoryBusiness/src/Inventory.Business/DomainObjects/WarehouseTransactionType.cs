namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Represents the different types of wh transactions in the system
    /// </summary>
    public enum WarehouseTransactionType
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 names no transaction type.
        /// </summary>
        OpeningBalance = 1,
        POReceiving = 2,
        ReturnToSupplier = 3,
        IssueToCostCenter = 4,
        ReturnfromCostCenter = 5,
        TransferIn = 6,
        TransferOut = 7,
        PhysicalInventory = 8,
        Adjustment = 9
    }
} 
