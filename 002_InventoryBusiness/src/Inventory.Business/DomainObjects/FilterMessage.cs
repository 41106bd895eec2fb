/*
 * Empty base class from which item filter message types derive.
 */
namespace Inventory.Business.DomainObjects
{
    public class FilterMessage
    {
    }
}
