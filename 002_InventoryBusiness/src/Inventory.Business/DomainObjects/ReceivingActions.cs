/*
 * Declares an empty ItemSupplier domain class with no members or behavior.
 */
namespace Inventory.Business.DomainObjects
{
    public class ItemSupplier
    {
    }
}
