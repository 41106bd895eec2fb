/*
 * Maps labor jobs between the data-layer entity and the domain object in both directions. Reading
 * copies ID, Code, Name and the loaded Division. Writing either loads the tracked row by ID or
 * creates a new one and registers it in the given context, then resolves the Division by
 * DivisionID. The list forms map each item in order through the single-item methods. Nothing here
 * calls SaveChanges, so the caller must.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonObjects;
using Inventory.Business.DomainObjects;
using Inventory.DAL;


namespace Inventory.Business.API
{
    /// <summary>
    /// Bussiness Layer  class for LaborJob module
    /// </summary>
    public static class LaborJobExtentionMethods
    {
        /// <summary>
        /// Convert IEnumrable<DAL.LaborJob> to List<DomainObjects.LaborJob>
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<DomainObjects.LaborJob> ToDomainObjects(this IEnumerable<DAL.LaborJob> list)
        {
            List<DomainObjects.LaborJob> domainObjectslist = new List<DomainObjects.LaborJob>();
            foreach (var item in list)
            {
                domainObjectslist.Add(item.ToDomainObject());
            }
            return domainObjectslist;
        }
        /// <summary>
        /// Convert DAL.LaborJob to DomainObjects.LaborJob
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static DomainObjects.LaborJob ToDomainObject(this DAL.LaborJob entity)
        {
            // A null entity maps to null, which lets callers chain this onto FirstOrDefault()
            // results.
            if (entity == null) return null;
            // Loads the Division reference so entity.Division is populated before its ID and Name
            // are read below.
            DalService.Load(entity.DivisionReference);
            return new DomainObjects.LaborJob()
            {
                ID = entity.ID,
                Code = entity.Code,
                Name = entity.Name,
                
                DivisionID = entity.Division.ID,
                Division = entity.Division.ToDomainObject(),
                DivisionName=entity.Division.Name
            };
        }
        /// <summary>
        /// Convert IEnumrable<DomainObjects.LaborJob> to List<DAL.LaborJob>
        /// </summary>
        /// <param name="list"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static IEnumerable<DAL.LaborJob> ToDalObjects(this IEnumerable<DomainObjects.LaborJob> list, InventoryEntities context)
        {
            // The list is filled eagerly, so every item is converted and attached to the context
            // here rather than when the result is enumerated.
            List<DAL.LaborJob> DALObjects = new List<DAL.LaborJob>();
            foreach (var item in list)
            {
                DALObjects.Add(item.ToDalObject(context));
            }
            return DALObjects;
        }
        /// <summary>
        /// Convert DomainObjects.LaborJob to DAL.LaborJob
        /// </summary>
        /// <param name="item"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static DAL.LaborJob ToDalObject(this DomainObjects.LaborJob item, InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }
        /// <summary>
        /// Convert DomainObjects.LaborJob to DAL.LaborJob
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stateOnly"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static DAL.LaborJob ToDalObject(this DomainObjects.LaborJob item, bool stateOnly, InventoryEntities context)
        {
            if (item == null) return null;
            DAL.LaborJob entity = null;
            // A positive ID means an existing row, which is loaded with its Division and updated
            // in place; zero or a negative ID means a new row.
            if (item.ID > 0)
            {
                entity = context.LaborJob.Include("Division").Where(s => s.ID == item.ID).FirstOrDefault();
                if (entity == null) throw new EntityNotFoundException("LaborJob", item.ID);

                // The Division is re-resolved from DivisionID on every update, so changing
                // DivisionID moves the job to another division; an unknown ID throws before any
                // field of the entity is changed.
                DAL.Division obj = context.Division.Where(d => d.ID == item.DivisionID).FirstOrDefault();
                if (obj == null)
                {
                    throw new EntityNotFoundException("Division", item.DivisionID);
                }
                entity.Division = obj;
            }
            else
            {
                entity = new DAL.LaborJob();
                // Registering the new entity with the context makes the next SaveChanges insert
                // it; its ID can only be read after that save, as LaborJob.Save does.
                context.AddToLaborJob(entity);


                DAL.Division obj = context.Division.Where(d => d.ID == item.DivisionID).FirstOrDefault();
                if (obj == null)
                {
                    throw new EntityNotFoundException("Division", item.DivisionID);
                }
                entity.Division = obj;
            }
            // Code and Name are copied for both new and existing rows; ID is never copied, since
            // it only selects the branch above.
            entity.Code = item.Code;
            entity.Name = item.Name;

            return entity;
        }
    }
}
