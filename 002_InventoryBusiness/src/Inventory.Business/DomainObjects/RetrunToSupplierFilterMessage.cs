/*
 * Inherits FilterMessage unchanged and adds no members of its own.
 */
namespace Inventory.Business.DomainObjects
{
   public class RetrunToSupplierFilterMessage:FilterMessage
    {
    }
}
