/*
 * Declares an empty Role class with no members.
 */
namespace Inventory.Business.DomainObjects
{
    public class Role
    {
    }
}
