/*
 * Declares an internal class whose only method takes nothing and does nothing.
 */
namespace Inventory.Business.API
{
    class WorkingItemGroup
    {
       public void GetWorkingItemGroupList()
        {
        }
    }
}
