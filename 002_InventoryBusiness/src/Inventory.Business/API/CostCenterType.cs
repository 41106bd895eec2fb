/*
 * Manages cost center type records through the inherited Context. Save converts the domain object,
 * gives a new code-less entity a generated code and adds it, rejects duplicate Type names through
 * CheckName, then saves and copies the key back. GetById and GetList load records with their UOM;
 * GetList narrows the query by the filter options and passes it to Sort.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    public class CostCenterType : BusinessManagerBase<DomainObjects.CostCenterType>
    {
        public override void Save(DomainObjects.CostCenterType entity)
        {
            DAL.CostCenterType DALEntity = entity.ToDALObject(Context);

            CostCenterTypeCodeGenerator costCenterTypeCodeGenerator = new CostCenterTypeCodeGenerator();
            try
            {
                // Only an entity with ID <= 0 and no code gets a generated code and is added to
                // the context here.
                if (entity.ID <= 0 && string.IsNullOrEmpty(entity.Code))
                {
                    DALEntity.Code = costCenterTypeCodeGenerator.GetNewCode();
                    Context.AddToCostCenterType(DALEntity);
                }

                // The name check runs before SaveChanges, so a duplicate Type throws
                // ExistNameException before anything is written.
                if (!CheckName(entity.Type, entity.ID))
                    throw new CommonObjects.ExistNameException(GlobalResource.CostCenterType.CostCenterTypeException);

                Context.SaveChanges();
            }
            finally
            {
                // The generator is committed in finally, so this runs whether the save succeeded
                // or threw.
                costCenterTypeCodeGenerator.Commit();
            }
            // This is reached only after a successful SaveChanges, so the caller sees the key the
            // store assigned.
            entity.ID = DALEntity.ID;
        }

        public override DomainObjects.CostCenterType GetById(int id)
        {
            DAL.CostCenterType DALCostCenterType = Context.CostCenterType.Include("UOM").Where(e=>e.ID==id).FirstOrDefault();
            return DALCostCenterType.ToDomainObject();
        }


        //To check type name is repeated
        public bool CheckName(string name, int id)
        {
            // Returns false when another row has this Type. For a new entity (id <= 0) any match
            // counts; otherwise the row itself is excluded, so renaming row 5 to its own current
            // name still passes.
            if (id <= 0)
            {
                if (Context.CostCenterType.FirstOrDefault(s => s.Type == name) != null)
                    return false;
            }

            else
            {
                if (Context.CostCenterType.FirstOrDefault(s => s.Type == name  && s.ID != id) != null)
                    return false;
            }

            return true;
        }

        public List<DomainObjects.CostCenterType> GetList(CostCenterTypeFilterationOptions options, string sortExperssion, bool isDescending)
        {
            var query = Context.CostCenterType.Include("UOM").AsQueryable();
            
            // Each set option adds a condition, and the conditions combine with AND; Type and Code
            // match as substrings.
            if (options.Type != null)
                query = query.Where(s => s.Type.Contains(options.Type));
            if (options.Code != null)
                query = query.Where(s => s.Code.Contains(options.Code));
            if (options.uomID.HasValue)
                query = query.Where(s => s.UOM.ID == options.uomID);

            return Sort(query, sortExperssion, isDescending).ToDomainObjects();
        }


        /// <summary>
        /// A null or unknown sort expression falls through to ascending ID and ignores
        /// isDescending.
        /// </summary>
        private IQueryable<DAL.CostCenterType> Sort(IQueryable<DAL.CostCenterType> list, string sortExpression, bool isDescending)
        {
            switch (sortExpression)
            {
                case ("Type"):
                    if (isDescending)
                        return list.OrderByDescending(i => i.Type);
                    return list.OrderBy(i => i.Type);
                case ("Code"):
                    if (isDescending)
                        return list.OrderByDescending(i => i.Code);
                    return list.OrderBy(i => i.Code);
                case ("UOM"):
                    if (isDescending)
                        return list.OrderByDescending(i => i.UOM.Name);
                    return list.OrderBy(i => i.UOM.Name);
                default:
                    return list.OrderBy(i => i.ID);
            }
        }
    }
}
