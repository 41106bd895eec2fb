/*
 * Declares an empty Permission domain class with no members or behavior.
 */
namespace Inventory.Business.DomainObjects
{
    public class Permission
    {
    }
}
