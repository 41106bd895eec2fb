/*
 * Lets derived transactions share one InventoryEntities context, created on the first
 * CreateDataContext call and reused afterwards.
 */
using CommonObjects;

namespace Inventory.Business.API
{
    public abstract class BaseTransaction
    {
        protected Inventory.DAL.InventoryEntities inv;
        protected void CreateDataContext()
        {
            if (inv == null)
                inv = new DAL.InventoryEntities();
               
        }
    }
}
