/*
 * Inherits Transaction unchanged and adds no members of its own.
 */
namespace Inventory.Business.DomainObjects
{
    public class ReturnFromCostCenter : Transaction
    {
    }
}
