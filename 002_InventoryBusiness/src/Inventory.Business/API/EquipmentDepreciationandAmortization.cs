/*
 * Creates, updates, reads, deletes and lists depreciation-and-amortization records, each holding a
 * date and water, electricity and depreciation amounts tied to a membership user. The manager
 * class works through the shared Context. Save and Delete write changes with SaveChanges, and the
 * read methods query entity rows and pass them to the extension methods below, which copy fields
 * between entity rows and domain objects. ToDalObject either loads the existing row or adds a new
 * one to the context, so SaveChanges must follow on that same context. Only the filtered GetList
 * limits rows to the logged-on user; GetById, the parameterless GetList and Delete do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using GlobalResource;
using System.Web.Security;

namespace Inventory.Business.API
{
    public class EquipmentDepreciationandAmortization : BusinessManagerBase<DomainObjects.EquipmentDepreciationandAmortization>
    {
        public override void Save(DomainObjects.EquipmentDepreciationandAmortization entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            try
            {
                // ToDalObject updates the tracked row when the ID is positive and adds a new row
                // when it is 0 or less, so this one SaveChanges does either an update or an
                // insert.
                DAL.EquipmentDepreciationandAmortization EquipmentDepreciationandAmortization = entity.ToDalObject(Context);
                Context.SaveChanges();
                // Copying the ID back after SaveChanges lets a caller holding a new entity (ID 0)
                // see the key the row received on insert.
                entity.ID = EquipmentDepreciationandAmortization.ID;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with a bare throw, so callers still
                // get the original exception and its stack trace.
                LoggingService.Log(ex);
                throw;
            }
        }

        public override DomainObjects.EquipmentDepreciationandAmortization GetById(int id)
        {
            // Non-positive ids are rejected before any query, with the same exception as a missing
            // row, so callers handle one failure type.
            if (id <= 0)
                throw new EntityNotFoundException("EquipmentDepreciationandAmortization", id);

            var item = Context.EquipmentDepreciationandAmortization.Where(p => p.ID == id).FirstOrDefault();

            if (item == null)
                throw new EntityNotFoundException("EquipmentDepreciationandAmortization", id);

            return item.ToDomainObject();
        }
        /// <summary>
        /// Returns every row in the table, converted one at a time, without the per-user
        /// restriction that the filtered overload applies.
        /// </summary>
        public List<DomainObjects.EquipmentDepreciationandAmortization> GetList()
        {
            
              var List=Context.EquipmentDepreciationandAmortization;
              return List.ToDomainObjects();
            
        }
       
        
        public void Delete(int ID) 
        {
            try
            {
                var Delete = Context.EquipmentDepreciationandAmortization.Where(d => d.ID == ID).FirstOrDefault();
                Context.DeleteObject(Delete);
                Context.SaveChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

         public List<DomainObjects.EquipmentDepreciationandAmortization> GetList(DomainObjects.EquipmentDepreciationandAmortizationFilterations options,string sortExperssion, bool isDescending)
        {
            if (options == null) options = new DomainObjects.EquipmentDepreciationandAmortizationFilterations();
            // Needs a logged-on membership user, because its ProviderUserKey is cast to Guid and
            // used to keep only that user's rows.
            Guid userId = (Guid)Membership.GetUser().ProviderUserKey;
            // Include("aspnet_Users") loads each record's related user row along with it.
            IQueryable<Inventory.DAL.EquipmentDepreciationandAmortization> list =Context.EquipmentDepreciationandAmortization.Include("aspnet_Users").
                Where(p => p.aspnet_Users.UserId == userId).AsQueryable();

           // The date filter is an exact match on the stored value; with no date set, all of the
           // user's rows are returned.
           if (options.date.HasValue)
               list = list.Where(p => p.Date == options.date);

            // The query runs and is converted here, so Sort orders the in-memory domain list and
            // not the database query.
            return Sort(list.ToDomainObjects(),sortExperssion,  isDescending);
        }
         private List<DomainObjects.EquipmentDepreciationandAmortization> Sort(List<DomainObjects.EquipmentDepreciationandAmortization> list, string sortExpression, bool isDescending)
         {
             // An unknown or null sort key falls back to ProjectManagerName, so the default
             // ordering is the same as the ProjectManagerName case.
             switch (sortExpression)
             {
                 case "ProjectManagerName":
                     return isDescending ? (list.OrderByDescending(l => l.ProjectManagerName)).ToList() : (list.OrderBy(l => l.ProjectManagerName)).ToList();

                 case "Date":
                     return isDescending ? (list.OrderByDescending(l => l.Date)).ToList() : (list.OrderBy(l => l.Date)).ToList();

                     default:
                     return isDescending ? (list.OrderByDescending(l => l.ProjectManagerName)).ToList() : (list.OrderBy(l => l.ProjectManagerName)).ToList();

             }
        }
          

}

    public static class EquipmentDepreciationandAmortizationExtentionMethods
    {
        public static List<DomainObjects.EquipmentDepreciationandAmortization> ToDomainObjects(this IEnumerable<DAL.EquipmentDepreciationandAmortization> list)
        {
            List<DomainObjects.EquipmentDepreciationandAmortization> result = new List<DomainObjects.EquipmentDepreciationandAmortization>();
            foreach (DAL.EquipmentDepreciationandAmortization item in list)
            {
                result.Add(item.ToDomainObject());
            }
            return result;
        }

        public static DomainObjects.EquipmentDepreciationandAmortization ToDomainObject(this DAL.EquipmentDepreciationandAmortization entity)
        {
            if (entity == null)
                return null;

            // UserId and UserName below are read from aspnet_Users, so the user reference must be
            // available before the object initializer runs.
            DalService.Load<DAL.aspnet_Users>(entity.aspnet_UsersReference);
            // Date, Water, Electricity and Depreciation are read with .Value, so a row with any of
            // them null throws InvalidOperationException here.
            return new DomainObjects.EquipmentDepreciationandAmortization
            {
                ID = entity.ID,
                Date = entity.Date.Value,
                UserID = entity.aspnet_Users.UserId,
                ProjectManagerName = entity.aspnet_Users.UserName,
                Water = entity.Water.Value,
                Electricity = entity.Electricity.Value,
                Depreciation = entity.Depreciation.Value
            };
        }

        /// <summary>
        /// Each item goes through ToDalObject, so every item with ID 0 or less is queued as an
        /// insert on the given context.
        /// </summary>
        public static IEnumerable<DAL.EquipmentDepreciationandAmortization> ToDalObjects(this IEnumerable<DomainObjects.EquipmentDepreciationandAmortization> list, InventoryEntities context)
        {
            List<DAL.EquipmentDepreciationandAmortization> result = new List<DAL.EquipmentDepreciationandAmortization>();
            foreach (DomainObjects.EquipmentDepreciationandAmortization item in list)
            {
                result.Add(item.ToDalObject(context));
            }
            return result;
        }

        public static DAL.EquipmentDepreciationandAmortization ToDalObject(this DomainObjects.EquipmentDepreciationandAmortization item, InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }

        public static DAL.EquipmentDepreciationandAmortization ToDalObject(this DomainObjects.EquipmentDepreciationandAmortization item, bool stateOnly, InventoryEntities context)
        {
            if (item == null)
                return null;

            DAL.EquipmentDepreciationandAmortization dalItem = null;
            // A positive ID means an existing row, which is fetched and its fields overwritten. A
            // missing row throws here, so no insert is made in its place.
            if (item.ID > 0)
            {
                dalItem = context.EquipmentDepreciationandAmortization.Where(s => s.ID == item.ID).FirstOrDefault();
                if (dalItem == null)
                    throw new EntityNotFoundException("EquipmentDepreciationandAmortization", item.ID);
            }
            else
            {
                // The new row is added to the context at once, so the next SaveChanges inserts it
                // even if the caller never uses the returned object.
                dalItem = new DAL.EquipmentDepreciationandAmortization();
                context.AddToEquipmentDepreciationandAmortization(dalItem);
            }

            // The user is looked up by UserID on every call, so a domain object whose UserID
            // matches no user fails here before any field is copied.
            DAL.aspnet_Users user = context.aspnet_Users.Where(p => p.UserId == item.UserID).FirstOrDefault();
            if (user == null)
                throw new EntityNotFoundException("User", item.ID);

            dalItem.Date = item.Date;
            dalItem.aspnet_Users = user;
            dalItem.Depreciation = item.Depreciation;
            dalItem.Electricity = item.Electricity;
            dalItem.Water = item.Water;
            return dalItem;
        }
    }

        }
