/*
 * Declares an empty public class with no members and no explicit base class.
 */
namespace Inventory.Business.DomainObjects
{
    public class CopyOfProjectFilterMessage
    {
    }
}
