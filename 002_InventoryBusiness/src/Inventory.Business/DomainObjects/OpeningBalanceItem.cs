/*
 * Declares an empty public class with no members and no base type.
 */
namespace Inventory.Business.DomainObjects
{
    public class OpeningBalanceItem
    {
    }
}
