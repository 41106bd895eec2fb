/*
 * Maps delegations between the data-layer entity and the business domain object in both
 * directions. Reading loads the from and to user references and copies their IDs. Writing either
 * fetches the existing entity by ID or creates and registers a new one, then copies dates, state
 * and users onto it. Nothing is saved here; callers commit with SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;

namespace Inventory.Business.API
{
    public static class DelegationExtentionsMethods
    {
        public static List<Inventory.Business.DomainObjects.Delegation> ToDomainObjects(this IEnumerable<Inventory.DAL.Delegation> list)
        {
            List<Inventory.Business.DomainObjects.Delegation> results = new List<Inventory.Business.DomainObjects.Delegation>();
            foreach (var item in list)
            {
                results.Add(item.ToDomainObject());
            }
            return results;
        }

        public static Inventory.Business.DomainObjects.Delegation ToDomainObject(this Inventory.DAL.Delegation entity)
        {
            if (entity == null)
                return null;

            // The user navigation properties are read below, so their references are loaded first.
            DalService.Load(entity.FromUserReference);
            DalService.Load(entity.ToUserReference);
            var del = new Inventory.Business.DomainObjects.Delegation()
            {
                ID = entity.ID,
                FromUserID = entity.FromUser.UserId,
                ToUserID = entity.ToUser.UserId,
                ToUserName = entity.ToUser.UserName,
                IsActive = entity.IsActive.Value,
                StartDate = Convert.ToDateTime(entity.StartDate),
                EndDate = Convert.ToDateTime(entity.EndDate)
            };

            return del;
        }


        public static List<Inventory.DAL.Delegation> ToDalObjects(this IEnumerable<Inventory.Business.DomainObjects.Delegation> list, Inventory.DAL.InventoryEntities context)
        {
            List<Inventory.DAL.Delegation> results = new List<Inventory.DAL.Delegation>();
            foreach (var item in list)
            {
                results.Add(item.ToDalObject(context));
            }
            return results;
        }

        public static Inventory.DAL.Delegation ToDalObject(this Inventory.Business.DomainObjects.Delegation item, Inventory.DAL.InventoryEntities context)
        {
            return ToDalObject(item, false, context);
        }

        public static Inventory.DAL.Delegation ToDalObject(this Inventory.Business.DomainObjects.Delegation item, bool stateOnly, Inventory.DAL.InventoryEntities context)
        {
            if (item == null)
                return null;

            Inventory.DAL.Delegation dalItem = null;
            // A positive ID means an update, so the entity must already exist; otherwise
            // EntityNotFoundException is raised.
            if (item.ID > 0)
            {
                dalItem = context.Delegation.Where(s => s.ID == item.ID).FirstOrDefault();
                if (dalItem == null)
                {
                    throw new CommonObjects.EntityNotFoundException("Delegation", item.ID);
                }
            }
            else
            {
                dalItem = new Inventory.DAL.Delegation();
                // New delegations always start now and active, and these values are also written
                // back onto the caller's domain object.
                item.StartDate = DateTime.Now;
                item.IsActive = true;
                context.AddToDelegation(dalItem);
            }

            // FirstOrDefault leaves either user null when no aspnet_Users row matches, and that
            // null is assigned as is.
            var fromUser = context.aspnet_Users.Where(u => u.UserId == item.FromUserID).FirstOrDefault();

            var toUser = context.aspnet_Users.Where(u => u.UserId == item.ToUserID).FirstOrDefault();
            
            // DateTime.MinValue stands for no end date and is stored as null.
            if (item.EndDate == DateTime.MinValue)
                dalItem.EndDate = null;
            else
                dalItem.EndDate = item.EndDate;

            dalItem.IsActive = item.IsActive;

            dalItem.StartDate = item.StartDate;

            dalItem.FromUser = fromUser;

            dalItem.ToUser = toUser;

            return dalItem;
        }
         
    }
}
