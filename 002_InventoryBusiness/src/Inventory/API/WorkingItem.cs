using Inventory.DAL;
using System.Data.Objects;
using Inventory.Business.Util;
using Inventory.Business.DomainObjects;
using Inventory.Business.Validation;
using CommonObjects;
using Inventory.Business.ExceptionHandling;
using CommonObjects.Util;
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
