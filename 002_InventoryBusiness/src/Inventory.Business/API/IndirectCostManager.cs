/*
 * Business manager for indirect-cost records, each tied to a date and a user. Save rejects a
 * second new record for the same date and user. It adds the new row and saves, and an update is
 * just saved. The lookups and the filtered list eagerly load the cost lines with their types and
 * the user's project chain. The list can be sorted by date or by the total of its line values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;
using Inventory.Business.DomainObjects;

using System.Linq.Expressions;
using CommonObjects;

namespace Inventory.Business.API
{
    public class IndirectCost : BusinessManagerBase<Inventory.Business.DomainObjects.IndirectCost>
    {
        #region | Save override |
        public override void Save(Inventory.Business.DomainObjects.IndirectCost entity)
        {
            // The converted row must already carry a user and a date. For a new row, both are read
            // below without null checks.
            var dalUob = entity.ToDALObject(Context);

            if (dalUob.ID <= 0)
            {
                // The duplicate check runs only for new records. An update may therefore keep a
                // date that another record of the same user also has.
                var exist = GetByDate(dalUob.Date.Value, dalUob.aspnet_Users.UserId);
                if (exist != null)
                {
                    throw new ExistNameException(GlobalResource.IndirectCost.SameDateException);
                }
                Context.AddToIndirectCost(dalUob);

            }

            Context.SaveChanges();
            entity.ID = dalUob.ID;

        }


        #endregion

        #region | GetById override |
        public override Inventory.Business.DomainObjects.IndirectCost GetById(int id)
        {
            var DALOBJ = Context.IndirectCost
                .Include("IndirectCostLines.IndirectCostType")
                .Include("aspnet_Users.ProjectUsers.Project.Destination.Company")
                          .Where(e => e.ID == id).FirstOrDefault();

            // The lines with their cost types and the user's project, destination and company are
            // eagerly loaded. This lets the conversion read them without further queries.
            return DALOBJ.ToDomainObject();
        }

        public Inventory.Business.DomainObjects.IndirectCost GetByDate(DateTime date, Guid userID)
        {
            var DALOBJ = Context.IndirectCost
                .Include("IndirectCostLines.IndirectCostType")
                .Include("aspnet_Users.ProjectUsers.Project.Destination.Company")
                          .Where(e => e.Date == date && e.aspnet_Users.UserId == userID).FirstOrDefault();
            // Returns null rather than throwing when nothing matches the exact date and user.
            if (DALOBJ == null)
                return null;
            return DALOBJ.ToDomainObject();
        }


        #endregion

        #region | GetList |

        public List<Inventory.Business.DomainObjects.IndirectCost> GetList(IndirectCostFilterationOptions options, string sortExperssion, bool isDescending)
        {

            var List = Context.IndirectCost
                           .Include("IndirectCostLines.IndirectCostType")
                           .Include("aspnet_Users.ProjectUsers.Project.Destination.Company")
                           .AsQueryable();
            // Options must not be null. The date filter is optional, but the user filter is always
            // applied, so options.UserID must be set.
            if (options.Date != null)
                List = List.Where(s => s.Date == options.Date.Value);

            List = List.Where(s => s.aspnet_Users.UserId == options.UserID);

            return Sort(List, sortExperssion, isDescending).ToDomainObjects().ToList();
        }
        private IQueryable<DAL.IndirectCost> Sort(IQueryable<DAL.IndirectCost> list, string sortExpression, bool isDescending)
        {
            switch (sortExpression)
            {
                case "Date":
                    return (isDescending) ? list.OrderByDescending(i => i.Date) : list.OrderBy(i => i.Date);
                case "Value":
                    // Sorts by the total of the record's line values, with a null value counted as
                    // 0. For example, lines of 10, null and 5 give 15.
                    return (isDescending) ? list.OrderByDescending(i => i.IndirectCostLines.Sum(s => s.Value ?? 0)) : list.OrderBy(i => i.IndirectCostLines.Sum(s => s.Value ?? 0));
                default:
                    // Any other expression, including null, sorts by ascending ID and ignores
                    // isDescending.
                    return list.OrderBy(i => i.ID);
            }
        }
        #endregion
    }
}
