/*
 * Manages labor jobs: saving, fetching, listing, filtering, sorting, checking name uniqueness and
 * deleting, all through Context. Save gives a new job a numeric code one greater than the code of
 * the row with the highest ID. It holds LaborJobCodeGenerator's process-wide lock from code
 * generation until after SaveChanges. Reads map rows to domain objects through the LaborJob
 * extension methods, and filtered lists are sorted in memory after mapping.
 */
using System;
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
    public class LaborJob : BusinessManagerBase<DomainObjects.LaborJob>
    {
        /// <summary>
        /// Save LaborJob domain object
        /// </summary>
        /// <param name="entity"></param>
        public override void Save(DomainObjects.LaborJob entity)
        {
            LaborJobCodeGenerator codeGenerator = new LaborJobCodeGenerator();
            if (entity == null) throw new ArgumentNullException("entity");
            // Only new jobs get a generated code, and an existing job keeps its Code. For example,
            // if the highest-ID row has code "41", the new code is "42"; with no rows, or a null
            // code on that row, the code is "0".
            if (entity.ID <= 0)
            {
                var lastItem = Context.LaborJob.OrderByDescending(c => c.ID).FirstOrDefault().ToDomainObject();
                if (lastItem != null)
                {
                    if (lastItem.Code != null)
                        entity.Code = codeGenerator.GetCode(lastItem.Code);
                    else
                        entity.Code = "0";
                }
                else
                {
                    entity.Code = "0";
                }
            }
            // GetCode takes a static mutex that stays held through SaveChanges and is released by
            // Commit in finally. Another Save in this process therefore waits and cannot read the
            // same last code before this row is stored. If GetCode was not called, Commit finds no
            // lock and releases nothing.
            try
            {
                var item = entity.ToDalObject(Context);
                Context.SaveChanges();
                // Copies the new row's ID back onto the caller's domain object after the save.
                entity.ID = item.ID;
            }
            catch (Exception exception)
            {
                CommonObjects.LoggingService.Log(exception);
                throw;
            }
            finally
            {
                codeGenerator.Commit();
            }
        }
        /// <summary>
        /// Commit LaborJob object
        /// </summary>
        /// <param name="entity"></param>
        public override void Commit(DomainObjects.LaborJob entity)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Get LaborJob domain obejct
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override DomainObjects.LaborJob GetById(int id)
        {
            // A non-positive ID throws the same not-found exception as a missing row, without
            // querying.
            if (id <= 0) throw new EntityNotFoundException("LaborJob", id);
            var itemDa = Context.LaborJob.Where(p => p.ID == id).FirstOrDefault();
            if (itemDa == null) throw new EntityNotFoundException("LaborJob", id);
            var item = itemDa.ToDomainObject();
            return item;
        }
        public List<DomainObjects.LaborJob> GetList()
        {
            var itemDas = Context.LaborJob;
            return itemDas.ToDomainObjects();
        }
        /// <summary>
        /// Check if the LaborJob domain object flow is correct
        /// </summary>
        /// <param name="entity"></param>
        public override void ProcessFlow(DomainObjects.LaborJob entity)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Check if name is exist or not
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool IsNameExist(string Name, int? ID)
        {
            // Returns true when no other labor job has this Name. An ID that is neither null nor
            // zero excludes that job, so an edit can keep its own name.
            var result = Context.LaborJob.Where(d => d.Name == Name);
            if (ID != 0 && ID != null) result = result.Where(d => d.ID != ID);
            if (result.Count() > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Get LaborJob domain object 
        /// </summary>
        /// <param name="options"></param>
        /// <param name="sortExperssion"></param>
        /// <param name="isDescending"></param>
        /// <returns></returns>
        public List<DomainObjects.LaborJob> GetList(DomainObjects.LaborJobFilterations options, string sortExperssion, bool isDescending)
        {
            if (options == null) options = new LaborJobFilterations();
            var result = Context.LaborJob.AsQueryable();
            #region filteration
            // The filters are composed onto the query before it runs, so they execute in the
            // database; code and name match as substrings.
            if (options.code != null)
                result = result.Where(p => p.Code.Contains(options.code));
            if (options.name != null)
                result = result.Where(p => p.Name.Contains(options.name));
            if (options.divisionID.HasValue)
            {
                int divisionID = Convert.ToInt32(options.divisionID);
                result = result.Where(p => p.Division.ID == divisionID);
            } 
            #endregion
            // Sorting runs in memory on the mapped list, after every matching row has been
            // converted.
            return Sort(result.ToDomainObjects(), sortExperssion, isDescending);
        }
        /// <summary>
        ///  Method used to sorte a list by description field
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sortExpression"></param>
        /// <param name="isDescending"></param>
        /// <returns></returns>
        List<DomainObjects.LaborJob> Sort(List<DomainObjects.LaborJob> list, string sortExpression, bool isDescending)
        {
            // Codes and names compare as strings, so code "10" sorts before "9". Any other
            // sortExpression, including null, falls back to Code.
            switch (sortExpression)
            {
                case "Code":
                    return isDescending ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();
                case "Name":
                    return isDescending ? list.OrderByDescending(l => l.Name).ToList() : list.OrderBy(l => l.Name).ToList();
                case "DivisionName":
                    return isDescending ? list.OrderByDescending(l => l.DivisionName).ToList() : list.OrderBy(l => l.DivisionName).ToList();
            }
            return isDescending ? list.OrderByDescending(l => l.Code).ToList() : list.OrderBy(l => l.Code).ToList();
        }
        public void Delete(int ID)
        {
            try
            {
                // The row is removed and the change saved in one step, with no separate Commit
                // call.
                var item = Context.LaborJob.Where(d => d.ID == ID).FirstOrDefault();
                Context.DeleteObject(item);
                Context.SaveChanges();
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
    }
}
