namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// This class declares no members.
    /// </summary>
    public class WarehouseMaterial
    {
    }
}
