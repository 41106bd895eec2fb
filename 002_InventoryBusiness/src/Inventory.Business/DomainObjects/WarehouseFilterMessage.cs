
/*
 * Filter message type that adds nothing to FilterMessage.
 */
namespace Inventory.Business.DomainObjects
{
    public class WarehouseFilterMessage : FilterMessage
    {
    }
}
