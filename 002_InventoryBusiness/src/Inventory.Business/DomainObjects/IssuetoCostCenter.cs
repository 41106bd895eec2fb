/*
 * An empty subclass of Transaction that adds no members of its own.
 */
namespace Inventory.Business.DomainObjects
{
    public class IssuetoCostCenter : Transaction
    {
    }
}
