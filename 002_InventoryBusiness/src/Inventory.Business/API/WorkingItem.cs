/*
 * Declares an internal working-item class with a list method and GetWorkingItems overloads taking
 * a group, a category or a subcategory; each returns void.
 */
using Inventory.DAL;
using System.Data.Objects;
using Inventory.Business.DomainObjects;
using CommonObjects;
using Inventory.Business.Services;

namespace Inventory.Business.API
{
    class WorkingItem
    {
        public void GetWorkingItemList()
        {
        }

        public void GetWorkingItems(WorkingItemGroup Group)
        {
        }

        public void GetWorkingItems(WorkingItemCategory Category)
        {
        }

        public void GetWorkingItems(WorkingItemSubCategory SubCategory)
        {
        }

    }
}
