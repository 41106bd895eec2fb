/*
 * Saves, loads, deletes and lists project manager comments through the inherited Context. The
 * filtered list is limited to comments of the current membership user and can be narrowed further
 * by date and project. The database applies these filters. The rows are then converted to domain
 * objects and sorted in memory by a column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;
using Inventory.Business.DomainObjects;
using System.Linq.Expressions;
using CommonObjects;
using System.Data.Objects;
using System.Web.Security;

namespace Inventory.Business
{
    public class ProjectManagerComment : BusinessManagerBase<DomainObjects.ProjectManagerComment>
    {
       
        public override void Save(DomainObjects.ProjectManagerComment entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            
            try
            {
                // The generated key is copied back to entity.ID after SaveChanges.
                var ProjectManagerComment = entity.ToDalObject(Context);
                Context.SaveChanges();
                entity.ID = ProjectManagerComment.ID;
            }
            catch (Exception ex)
            {
                LoggingService.Log(ex);
                throw;
            }
        }

        public override DomainObjects.ProjectManagerComment GetById(int id)
        {
            // An id <= 0 is reported as not found without running a query.
            if (id <= 0)
                throw new EntityNotFoundException("ProjectManagerComment", id);

            var trn = Context.ProjectManagerComments.Where(p => p.ID == id).FirstOrDefault();

            if (trn == null)
                throw new EntityNotFoundException("ProjectManagerComment", id);

            var result = trn.ToDomainObject();
            return result;
        }

        public List<DomainObjects.ProjectManagerComment> GetList()
        {
            var list = Context.ProjectManagerComments;

            return list.ToDomainObjects();
        }

        /// <summary>
        /// Finds the row by ID, marks it deleted and saves at once. Errors go back to the caller.
        /// </summary>
        public void Delete(int ID)
        {

            try
            {
                var ProjectManagerCommentV = Context.ProjectManagerComments.Where(d => d.ID == ID).FirstOrDefault();
                Context.DeleteObject(ProjectManagerCommentV);
                Context.SaveChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// A null options object means no extra filters. Only comments linked to the logged-in
        /// user's UserId are returned. Date and project filters run in the database query, and
        /// sorting runs in memory afterwards.
        /// </summary>
        public List<DomainObjects.ProjectManagerComment> GetList(DomainObjects.ProjectManagerCommentFilterations options, string sortExperssion, bool isDescending)
        {
            if (options == null)
                options = new DomainObjects.ProjectManagerCommentFilterations();
            var userId = (Guid)Membership.GetUser().ProviderUserKey;
            var Qry = Context.ProjectManagerComments.Include("aspnet_Users").Where(p => p.aspnet_Users.UserId == userId).AsQueryable();
            if (options.date.HasValue) Qry = Qry.Where(p => p.Date == options.date);
            if (options.project.HasValue) Qry = Qry.Where(p => p.Project.ID == options.project);

            return Sort(Qry.ToDomainObjects(), sortExperssion, isDescending);
        }

        /// <summary>
        /// Sorts by one of four column names. Any other sortExpression, including null, falls back
        /// to ProjectName. For example, "Date" with isDescending true puts the newest first.
        /// </summary>
        private List<DomainObjects.ProjectManagerComment> Sort(List<DomainObjects.ProjectManagerComment> list, string sortExpression, bool isDescending)
        {
            switch (sortExpression)
            {
                case "ProjectName":
                    return isDescending ? list.OrderByDescending(l => l.ProjectName).ToList()
                        : list.OrderBy(l => l.ProjectName).ToList();
                case "ProjectManagerName":
                    return isDescending ? list.OrderByDescending(l => l.ProjectManagerName).ToList()
                        : list.OrderBy(l => l.ProjectManagerName).ToList();
                case "Date":
                    return isDescending ? list.OrderByDescending(l => l.Date).ToList()
                        : list.OrderBy(l => l.Date).ToList();
                case "Comments":
                    return isDescending ? list.OrderByDescending(l => l.Comments).ToList()
                        : list.OrderBy(l => l.Comments).ToList();
            }
            return isDescending ? list.OrderByDescending(l => l.ProjectName).ToList()
                      : list.OrderBy(l => l.ProjectName).ToList(); // default
        }
 
    }
}
