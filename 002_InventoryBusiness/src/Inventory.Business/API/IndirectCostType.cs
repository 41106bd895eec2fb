/*
 * Manages indirect cost type records through the data context: saving with uniqueness checks on
 * Type and SunCode, loading by ID, and listing with optional substring filters and a chosen sort.
 * Save converts the domain object to its data-layer counterpart and adds it to the context only
 * when the ID is not positive. It then runs both duplicate checks, so a clash throws before
 * SaveChanges is reached. GetList narrows a query by the filled-in options and passes it to Sort
 * before converting the rows back to domain objects.
 */
namespace Inventory.Business.API
{
    using Inventory.Business.DomainObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Inventory.DAL;
    using CommonObjects;
    using System.Linq.Expressions;

    public class IndirectCostType : BusinessManagerBase<DomainObjects.IndirectCostType>
    {

        #region BusinessManagerBase
        public override void Save(DomainObjects.IndirectCostType entity)
        {
            var IndirectCostTypeDAL = entity.ToDALObject(Context);
            if (entity.ID <= 0)
                Context.AddToIndirectCostType(IndirectCostTypeDAL);
            // Both checks query the store while leaving out the entity's own ID, so an existing
            // record that keeps its current Type or SunCode does not clash with itself.
            if (!CheckType(entity.Type, entity.ID))
                throw new ExistNameException(GlobalResource.IndirectCostType.TypeException);
            if (!CheckSunCode(entity.SunCode, entity.ID))
                throw new ExistNameException(GlobalResource.IndirectCostType.SunCodeException);  
            Context.SaveChanges();
            // The ID is read back only after SaveChanges, so a new entity's caller gets the ID the
            // store assigned.
            entity.ID = IndirectCostTypeDAL.ID;
        }

        public override DomainObjects.IndirectCostType GetById(int id)
        {
            var indirectCostTypeDAL = Context.IndirectCostType.Where(e => e.ID == id).FirstOrDefault();
            return indirectCostTypeDAL.ToDomainObject();
        }
        #endregion

        #region Check
        /// <summary>
        /// Returns false when another record already uses this Type. For a new entity (id &lt;= 0)
        /// any match counts. Otherwise the row with the same id is excluded: for record 5, saving
        /// its own current Type returns true, but saving record 7's Type returns false.
        /// </summary>
        public bool CheckType(string name, int id)
        {
            if (id <= 0)
            {
                if (Context.IndirectCostType.Where(s => s.Type == name).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                if (Context.IndirectCostType.Where(s => s.Type == name && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as CheckType, applied to SunCode.
        /// </summary>
        public bool CheckSunCode(string sunCode, int id)
        {
            if (id <= 0)
            {
                if (Context.IndirectCostType.Where(s => s.SunCode == sunCode).FirstOrDefault() != null)
                    return false;
            }
            else
            {
                if (Context.IndirectCostType.Where(s => s.SunCode == sunCode && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;
        }
        #endregion

        #region GetList

        /// <summary>
        /// Each option left null adds no filter. A non-null one keeps only rows whose column
        /// contains it as a substring, so both filters together must both match.
        /// </summary>
        public List<DomainObjects.IndirectCostType> GetList(IndirectCostTypeFilterationOptions options, string sortExperssion, bool isDescending)
        {
            var whereExperssion = Context.IndirectCostType.AsQueryable();

            if (options.Type != null)
                whereExperssion = whereExperssion.Where(s => s.Type.Contains(options.Type));
            if (options.SunCode != null)
                whereExperssion = whereExperssion.Where(s => s.SunCode.Contains(options.SunCode));

            return Sort(whereExperssion, sortExperssion, isDescending).ToDomainObjects();
        }

        #region Sort
        /// <summary>
        /// The key "Name" orders by the Type column. Any other key, including null, falls back to
        /// ascending ID and ignores isDescending.
        /// </summary>
        IQueryable<Inventory.DAL.IndirectCostType> Sort(IQueryable<Inventory.DAL.IndirectCostType> list, string sortExpression, bool isDescending)
        {
            switch (sortExpression)
            {
                case "Name":
                    if (isDescending)
                        return list.OrderByDescending(i => i.Type);
                    else
                        return list.OrderBy(i => i.Type);
                case "SunCode":
                    if (isDescending)
                        return list.OrderByDescending(i => i.SunCode);
                    else
                        return list.OrderBy(i => i.SunCode);
                default:
                    return list.OrderBy(i => i.ID);
            }
        }
        #endregion
        #endregion

    }

}
