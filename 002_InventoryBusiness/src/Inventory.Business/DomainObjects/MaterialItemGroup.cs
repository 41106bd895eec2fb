/*
 * An empty class; it has no members and carries no data.
 */
namespace Inventory.Business.DomainObjects
{
    public class MaterialItemGroup
    {
    }
}
