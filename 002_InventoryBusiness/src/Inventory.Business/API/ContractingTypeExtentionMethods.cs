/*
 * Maps contracting types between Entity Framework rows and business domain objects. Mapping to a
 * row needs the caller's context: an existing row is looked up and overwritten, and a new row is
 * added to the context. Nothing is saved here; the caller's SaveChanges persists the changes.
 */
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using CommonObjects;

using Inventory.DAL;

namespace Inventory.Business.API
{
    public static class ContractingTypeExtentionMethods
    {
        public static List<Inventory.Business.DomainObjects.ContractingType> ToDomainObjects(this IEnumerable<Inventory.DAL.ContractingTypes> list)
        {
            var OutputList = new List<Inventory.Business.DomainObjects.ContractingType>();
            foreach (var item in list)
            {
                OutputList.Add(item.ToDomainObject());
            }
            return OutputList;
        }

        /// <summary>
        /// Copies ID, Code and Name. A null entity gives null, so callers can chain this after
        /// FirstOrDefault.
        /// </summary>
        public static Inventory.Business.DomainObjects.ContractingType ToDomainObject(this DAL.ContractingTypes entity)
        {
            if(entity == null)
                return null;
            return new Inventory.Business.DomainObjects.ContractingType
            {
                ID = entity.ID,
                Code = entity.Code,
                Name = entity.Name,
            };
        }

        /// <summary>
        /// Every returned row is either tracked by the context or newly added to it, so a single
        /// SaveChanges persists the whole batch.
        /// </summary>
        public static IEnumerable<Inventory.DAL.ContractingTypes> ToDalObjects(this IEnumerable<Inventory.Business.DomainObjects.ContractingType> list, InventoryEntities context)
        {
            var OutputList = new List<Inventory.DAL.ContractingTypes>();
            foreach (var item in list)
            {
                OutputList.Add(item.ToDalObject(context));
            }
            return OutputList;
        }

        public static Inventory.DAL.ContractingTypes ToDalObject(this Inventory.Business.DomainObjects.ContractingType item, InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }

        /// <summary>
        /// A positive ID means an existing row is updated. If no row has that ID,
        /// EntityNotFoundException is thrown. An ID of zero or less adds a new row, whose database
        /// ID is only known after SaveChanges.
        /// </summary>
        public static Inventory.DAL.ContractingTypes ToDalObject(this Inventory.Business.DomainObjects.ContractingType item, bool stateOnly, InventoryEntities context)
        {
            if (item == null)
                return null;

            Inventory.DAL.ContractingTypes NOB = null;
            if (item.ID > 0)
            {
                NOB = context.ContractingTypes.Where(s => s.ID == item.ID).FirstOrDefault();
                if (NOB == null)
                    throw new EntityNotFoundException("Division", item.ID);
            }
            else
            {
                NOB = new Inventory.DAL.ContractingTypes();
                context.AddToContractingTypes(NOB);

            }

            // Only Code and Name are copied onto the row. ID is never written, so its key is left
            // to the row itself.
            NOB.Code = item.Code;
            NOB.Name = item.Name;

            return NOB;
        }
    }
}
