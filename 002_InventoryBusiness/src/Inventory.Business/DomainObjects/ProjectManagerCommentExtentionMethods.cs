using System.Collections.Generic;
using System.Linq;
using Inventory.Business.DomainObjects;
using DomainObjects = Inventory.Business.DomainObjects;
using DAL = Inventory.DAL;
using Common = CommonObjects;

namespace Inventory.Business.DomainObjects
{
    public static class ProjectManagerCommentExtentionMethods
    {
        public static List<ProjectManagerComment> ToDomainObjects(this IEnumerable<DAL.ProjectManagerComments> list)
        {
            List<ProjectManagerComment> _rtn = new List<ProjectManagerComment>();

            foreach (DAL.ProjectManagerComments item in list)
            {
                _rtn.Add(item.ToDomainObject());
            }

            return _rtn;
        }
        /// <summary>
        /// Returns null for a null entity. Otherwise it loads the user, project, destination and
        /// company references first, because the mapping reads across all of them. The entity's
        /// Date must have a value, since .Value is read.
        /// </summary>
        public static ProjectManagerComment ToDomainObject(this DAL.ProjectManagerComments entity)
        {
            if (entity == null)
                return null;

            DAL.DalService.Load(entity.aspnet_UsersReference);
            DAL.DalService.Load(entity.ProjectReference);

            DAL.DalService.Load(entity.Project.DestinationReference);
            DAL.DalService.Load(entity.Project.Destination.CompanyReference);

            ProjectManagerComment projectManagerComment = new ProjectManagerComment()
            {
                ID = entity.ID,
                Comments = entity.Comments,
                Date = entity.Date.Value,
                ProjectID = entity.Project.ID,
                UserID = entity.aspnet_Users.UserId,
                ProjectManagerName = entity.aspnet_Users.UserName,
                CompanyName = entity.Project.Destination.Company.Name,
                Destination = entity.Project.Destination.Name,
                ProjectName = entity.Project.Name

            };

            return projectManagerComment;
        }

        /// <summary>
        /// All conversions share the given context, so new entities are added to it and found rows
        /// stay tracked by it.
        /// </summary>
        public static IEnumerable<DAL.ProjectManagerComments> ToDalObjects(this IEnumerable<ProjectManagerComment> list, DAL.InventoryEntities context)
        {
            List<DAL.ProjectManagerComments> _rtn = new List<DAL.ProjectManagerComments>();

            foreach (ProjectManagerComment item in list)
            {
                _rtn.Add(item.ToDalObject(context));
            }

            return _rtn;
        }
        public static DAL.ProjectManagerComments ToDalObject(this ProjectManagerComment item, DAL.InventoryEntities context)
        {
            return item.ToDalObject(false, context);
        }

        public static DAL.ProjectManagerComments ToDalObject(this ProjectManagerComment item, bool stateOnly,
            DAL.InventoryEntities context)
        {
            if (item == null)
                return null;

            DAL.ProjectManagerComments entity = null;

            // A positive ID means update, and a missing row throws EntityNotFoundException. An ID
            // of zero or below creates a new entity already added to the context, so it is
            // inserted on the next save.
            if (item.ID > 0)
            {
                entity = context.ProjectManagerComments.Where(s => s.ID == item.ID).FirstOrDefault();
                if (entity == null)
                    throw new Common.EntityNotFoundException("ProjectManagerComment", item.ID);
            }
            else
            {
                entity = new DAL.ProjectManagerComments();
                context.AddToProjectManagerComments(entity);
            }

            // The project and the user must both exist in the context, or EntityNotFoundException
            // is thrown before any field is changed.
            DAL.Project project = context.Project.Where(p => p.ID == item.ProjectID).FirstOrDefault();
            if (project == null)
                throw new Common.EntityNotFoundException("Project", item.ProjectID);


            var appUser = context.aspnet_Users.Where(p => p.UserId == item.UserID).FirstOrDefault();

            if (appUser == null)
                throw new Common.EntityNotFoundException("User", item.ID);

            // The fields are copied onto the tracked entity only.
            entity.Comments = item.Comments;
            entity.Date = item.Date;
            entity.Project = project;
            entity.aspnet_Users = appUser;

            return entity;
        }

    }
}
