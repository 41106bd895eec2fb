/*
 * Declares an internal class whose two methods have empty bodies and do nothing.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    class WorkingItemCategory
    {


        public void GetWorkingItemCategoryList()
        {
            
        }


        public void GetWorkingItemCategories(WorkingItemGroup Group) 
        {
           
        }


        
    }
}
