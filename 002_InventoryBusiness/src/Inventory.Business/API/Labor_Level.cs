/*
 * Manages labor levels: it saves them with a generated code and a unique-name check, loads one by
 * id with its job, and lists them with optional filters and sorting. Save, CheckName, GetById and
 * GetList all use the same Context. Each Save creates a LaborLevelCodeGenerator, and that
 * generator's Commit runs once the save attempt ends. GetList keeps filtering and sorting on the
 * database query and converts only the final result to domain objects.
 */
using System;
using System.Linq.Expressions;
using CommonObjects;
using GlobalResource;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Collections.Generic;
using System.Linq;
namespace Inventory.Business.API
{
    public class LaborLevel : BusinessManagerBase<DomainObjects.LaborLevel>
    {
        /// <summary>
        /// Saves the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>

        public override void Save(DomainObjects.LaborLevel entity)
        {
            // The entity row is produced before the generator exists and before the try block, so
            // if ToDALObject throws, Commit is never reached.
            Inventory.DAL.LaborLevel labor = entity.ToDALObject(Context);
            LaborLevelCodeGenerator levelCodeGenerator = new LaborLevelCodeGenerator();
            try
            {
                // Only a new level (ID 0 or less) gets a generated code, and only when none was
                // supplied; it is then added to the context. An existing level is updated without
                // Code being changed here.
                if (entity.ID <= 0)
                {
                    if (string.IsNullOrEmpty(entity.Code))
                        labor.Code = levelCodeGenerator.GetNewCode();
                    Context.AddToLaborLevel(labor);
                }


                // The name check runs before SaveChanges, so a duplicate name throws
                // ExistNameException and this call writes nothing.
                if (!CheckName(entity.Name, entity.ID))
                    throw new ExistNameException(GlobalResource.LaborLevel.LaborLevelNameException);

                Context.SaveChanges();
            }
            finally
            {
                // Commit runs in finally, so it is called whether the save succeeds, hits a
                // duplicate name or fails in SaveChanges.
                levelCodeGenerator.Commit();
            }
            // This line is reached only after a successful save; for a new level it copies back
            // the key assigned on insert.
            entity.ID = labor.ID;
        }

        public override DomainObjects.LaborLevel GetById(int id)
        {
            var labor = Context.LaborLevel.Include("LaborJob").Where(e => e.ID == id).FirstOrDefault();
            return labor.ToDomainObject();
        }



        /// <summary>
        /// Checks the name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public bool CheckName(string name, int id)
        {
            // For a new level, any row with the same name fails the check. For an existing level
            // its own row is left out: for example, saving ID 5 still named "Welder" passes when
            // no other ID uses that name.
            if (id <= 0)
            {
                if (Context.LaborLevel.Where(s => s.Name == name).FirstOrDefault() != null)
                    return false;

            }
            else
            {
                if (Context.LaborLevel.Where(s => s.Name == name && s.ID != id).FirstOrDefault() != null)
                    return false;
            }
            return true;

        }

        public List<DomainObjects.LaborLevel> GetList(Inventory.Business.DomainObjects.LaborLevelFilterationOptions options, string sortExperssion, bool isDescending)
        {
            // Loads each level's job, and that job's division, along with it.
            IQueryable<Inventory.DAL.LaborLevel> list = Context.LaborLevel.Include("LaborJob.Division").AsQueryable();

            // Each non-null option adds another Where, so the filters combine with AND. Name and
            // Code match by substring, and the others match by equality.
            if (options.Name != null)
                list = list.Where(s => s.Name.Contains(options.Name));
            if (options.Code != null)
                list = list.Where(s => s.Code.Contains(options.Code));
            if (options.JobID!= null)
                list = list.Where(s => s.LaborJob.ID == options.JobID);
            if (options.CostType != null)
                list = list.Where(s => s.IsDirect == options.CostType);
            if (options.DivisionID != null)
                list = list.Where(s => s.LaborJob.Division.ID == options.DivisionID);
            // Sorting is applied to the query before conversion, so the ordering happens in the
            // database.
            return Sort(list, sortExperssion, isDescending).ToDomainObjects();
            
        }
        private IQueryable<Inventory.DAL.LaborLevel> Sort(IQueryable<Inventory.DAL.LaborLevel> list, string sortExpression, bool isDescending)
        {
            // An unrecognised or null key orders by ID ascending and ignores isDescending.
            switch (sortExpression)
            {
                case "Name":
                    return isDescending ? list.OrderByDescending(i => i.Name) : list.OrderBy(i => i.Name);
                case "Code":
                    return isDescending ? list.OrderByDescending(i => i.Code) : list.OrderBy(i => i.Code);
                case "Job":
                    return isDescending ? list.OrderByDescending(i => i.LaborJob.Name) : list.OrderBy(i => i.LaborJob.Name);
                case "CostType":
                    return isDescending ? list.OrderByDescending(i => i.IsDirect) : list.OrderBy(i => i.IsDirect);
                 case "Division":
                    return isDescending ? list.OrderByDescending(i => i.LaborJob.Division.Name) : list.OrderBy(i => i.LaborJob.Division.Name);
                default:
                    return list.OrderBy(i => i.ID);

            }
        }

    }
}
