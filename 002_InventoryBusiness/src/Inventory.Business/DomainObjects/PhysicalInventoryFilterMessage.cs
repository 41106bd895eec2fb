/*
 * Declares a FilterMessage subclass that adds no members of its own.
 */
namespace Inventory.Business.DomainObjects
{
    public class PhysicalInventoryFilterMessage : FilterMessage
    {

    }
}
