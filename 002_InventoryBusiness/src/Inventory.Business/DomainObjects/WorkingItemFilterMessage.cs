/*
 * Filter message for working items, adding nothing to FilterMessage.
 */
using Inventory.Business.API;
using CommonObjects;

namespace Inventory.Business.DomainObjects
{
    public class WorkingItemFilterMessage : FilterMessage
    {
        public WorkingItemFilterMessage()
        {

        }
    }
}
