/*
 * Declares an internal class with three empty void methods, one with no argument and two overloads
 * taking a WorkingItemCategory or a WorkingItemGroup.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    class WorkingItemSubCategory
    {
        public void GetWorkingItemSubCategoryList()
        {
        }

        public void GetWorkingItemSubCategories(WorkingItemCategory Category)
        {
        }

        public void GetWorkingItemSubCategories(WorkingItemGroup Group)
        {
        }
    }
}
