/*
 * Maps Division rows from the data layer to domain objects and back. The domain-to-data direction
 * loads the tracked row for an existing ID or adds a new one to the context, then copies Code and
 * Name onto it. Saving is left to the caller's SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using CommonObjects;

namespace Inventory.Business.API
{
    public static class DivisionExtentionMethods
    {
        #region Public Methods

        /// <summary>
        /// When the source is an IQueryable, enumerating it runs the query, and the whole list is
        /// built at once.
        /// </summary>
        public static List<Inventory.Business.DomainObjects.Division> ToDomainObjects(this IEnumerable<Inventory.DAL.Division> list)
        {
            List<Inventory.Business.DomainObjects.Division> temp = new List<Inventory.Business.DomainObjects.Division>();
            foreach (var item in list)
            {
                temp.Add(item.ToDomainObject());
            }

            return temp;
        }

        public static Inventory.Business.DomainObjects.Division ToDomainObject(this Inventory.DAL.Division entity)
        {
            // Null in gives null out, so callers can chain this after FirstOrDefault.
            if (entity == null)
                return null;
            return new Inventory.Business.DomainObjects.Division()
                {
                    ID = entity.ID,
                    Code = entity.Code,
                    Name = entity.Name,
                };
        }

        /// <summary>
        /// The list is built eagerly, so every item has been looked up or added to the context
        /// before this returns.
        /// </summary>
        public static IEnumerable<DAL.Division> ToDalObjects(this IEnumerable<Inventory.Business.DomainObjects.Division> list, DAL.InventoryEntities context)
        {
            List<DAL.Division> dProjectPurchaseOrderReceiptList = new List<DAL.Division>();
            foreach (Inventory.Business.DomainObjects.Division item in list)
            {
                dProjectPurchaseOrderReceiptList.Add(item.ToDalObject(context));
            }
            return dProjectPurchaseOrderReceiptList;
        }

        public static DAL.Division ToDalObject(this Inventory.Business.DomainObjects.Division item, DAL.InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }

        public static DAL.Division ToDalObject(this Inventory.Business.DomainObjects.Division item, bool stateOnly, DAL.InventoryEntities context)
        {
            if (item == null)
                return null;
            Inventory.DAL.Division Division = null;
            // A positive ID must match an existing row or EntityNotFoundException is thrown; zero
            // or a negative ID means a new division.
            if (item.ID > 0)
            {
                Division = context.Division.Where(s => s.ID == item.ID).FirstOrDefault();
                if (Division == null)
                    throw new EntityNotFoundException("Division", item.ID);
            }
            else
            {
                Division = new Inventory.DAL.Division();
                // The new entity has no ID until SaveChanges runs, and the caller reads it back
                // afterwards.
                context.AddToDivision(Division);
            }

            Division.Code = item.Code;
            Division.Name = item.Name;
            return Division;
        }

        #endregion

    }
}
