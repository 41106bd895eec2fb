/*
 * Subclass of FilterMessage that adds no members of its own.
 */
namespace Inventory.Business.DomainObjects
{
    public class ProjectFilterMessage : FilterMessage
    {
    }
}
