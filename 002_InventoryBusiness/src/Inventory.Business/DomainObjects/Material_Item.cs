/*
 * Declares MaterialItem, an empty class with no members.
 */
using Inventory.DAL;

namespace Inventory.Business.DomainObjects
{
    public class MaterialItem
    {
    }
}
