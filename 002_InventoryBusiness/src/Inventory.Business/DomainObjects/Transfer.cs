/*
 * Declares TransferItem, an empty class with no members.
 */
namespace Inventory.Business.DomainObjects
{
    public class TransferItem
    {
    }
}
