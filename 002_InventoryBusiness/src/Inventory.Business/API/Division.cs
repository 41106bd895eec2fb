/*
 * Manages Division records in the data context: lookup by ID, full and filtered lists, a name
 * check, deletion and saving. For a new division, Save reads the code of the row with the highest
 * ID and passes it to DivisionCodeGenerator, which adds one and holds a mutex shared by all
 * generators until Commit. Save then maps the domain object onto a tracked entity and calls
 * SaveChanges. Filtered lists are narrowed in the query, then mapped and sorted in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Data.Objects;
using System.Data;

namespace Inventory.Business.API
{
    public class Division : BusinessManagerBase<Inventory.Business.DomainObjects.Division>
    {
        #region Public Methods

        #region BusinessManagerBase Methods

        public override void Save(DomainObjects.Division entity)
        {
            // The generator is created before the ID check so the finally block can always call
            // Commit, which does nothing when GetCode never ran.
            DivisionCodeGenerator code = new DivisionCodeGenerator();
            if (entity == null)
                throw new ArgumentNullException("entity");
            //Generate code in service layer
            if (entity.ID <= 0)
            {
                var query = Context.Division.OrderByDescending(c => c.ID).FirstOrDefault().ToDomainObject();
                if (query != null)
                {
                    // A non-numeric code makes GetCode throw after releasing its lock, and that
                    // exception leaves Save before the try block, so it is not logged.
                    if (query.Code != null)
                        entity.Code = code.GetCode(query.Code);
                    else
                        entity.Code = "0";
                }
                else
                {
                    entity.Code = "0";
                }


            }
            try
            {
                Inventory.DAL.Division dalObject = entity.ToDalObject(Context);
                Context.SaveChanges();
                // SaveChanges assigns the store key to the new entity, and copying it back gives
                // the caller the new ID.
                entity.ID = dalObject.ID;
            }
            catch (Exception ex)
            {
                CommonObjects.LoggingService.Log(ex);
                throw;
            }
            finally
            {
                // The mutex taken in GetCode is released here whether the save succeeded or
                // failed.
                code.Commit();
            }
        }
        public override DomainObjects.Division GetById(int id)
        {
            // A non-positive ID is rejected without a query and raises the same exception as a
            // missing row.
            if (id <= 0)
                throw new CommonObjects.EntityNotFoundException("Division", id);

            var contractor = Context.Division.Where(p => p.ID == id).FirstOrDefault();
            if (contractor == null)
                throw new CommonObjects.EntityNotFoundException("Division", id);

            var domain = contractor.ToDomainObject();
            return domain;
        }

        public List<Inventory.Business.DomainObjects.Division> GetList()
        {
            var items = Context.Division;
            return items.ToDomainObjects();
        }

        #endregion

        /// <summary>
        /// Returns true when the name is free and false when another division uses it. ID 0 means a
        /// new division; any other ID excludes that row, so an edit can keep its own name.
        /// </summary>
        public bool IsNameExist(string Name, int ID)
        {
            IQueryable<Inventory.DAL.Division> Division = Context.Division.Where(d => d.Name == Name); //IQouriable is a quiery which has not been executed yet and in next step count command will be executed
            if (ID != 0)
                Division = Division.Where(i => i.ID != ID);
            if (Division.Count() > 0)
            {
                return false;
            }
            return true;
        }
        public void Delete(int ID)
        {
            try
            {
                Inventory.DAL.Division Division = Context.Division.Where(d => d.ID == ID).FirstOrDefault();
                // An unknown ID deletes nothing, but SaveChanges still runs.
                if (Division != null)
                    Context.DeleteObject(Division);
                Context.SaveChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<DomainObjects.Division> GetList(DomainObjects.DivisionFilterations options, string sortExperssion, bool isDescending)
        {
            // A null filter becomes an empty one, so every division is returned.
            if (options == null)
                options = new Inventory.Business.DomainObjects.DivisionFilterations();
            var items = (Context.Division).AsQueryable();
            if (options.code != null)
                items = items.Where(p => p.Code.Contains(options.code));
            if (options.name != null)
                items = items.Where(p => p.Name.Contains(options.name));
            // Mapping runs the query, and the sort then happens in memory.
            return Sort(items.ToDomainObjects(), sortExperssion, isDescending);
        }
        //Sort according to ascending and descending
        private List<Inventory.Business.DomainObjects.Division> Sort(List<Inventory.Business.DomainObjects.Division> list, string sortExpression, bool isDescending)
        {
            // Codes sort as strings, so "10" comes before "9". A null or unknown expression sorts
            // by Code.
            switch (sortExpression)
            {
                case "Code":
                    return isDescending ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();
                case "Name":
                    return isDescending ? list.OrderByDescending(l => l.Name).ToList() : list.OrderBy(l => l.Name).ToList();
                default:
                    return isDescending ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();
            }
        }
        #endregion
        
    }
}
