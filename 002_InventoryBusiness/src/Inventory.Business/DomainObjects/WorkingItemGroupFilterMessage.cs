/*
 * Declares a FilterMessage subclass that adds no members of its own.
 */
using Inventory.Business.API;

namespace Inventory.Business.DomainObjects
{
    public class WorkingItemGroupFilterMessage : FilterMessage
    {
    }
}
