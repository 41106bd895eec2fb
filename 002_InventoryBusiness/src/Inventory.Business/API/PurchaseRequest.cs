/*
 * Stores, lists, secures and moves purchase requests through their approval workflow. Domain
 * objects are turned into data-layer rows with ToDalObject(Context) and written with
 * Context.SaveChanges. Save gives new requests a generated number. Commit closes a request and
 * then calls ProcessFlow to move it to its next state. Reject sets the Rejected state and goes
 * through Save. The filtered GetList builds one IQueryable step by step, so role, user, status,
 * date and number filters all join into a single query that runs only when it is counted, paged or
 * converted. Reading uses role checks from ElnolorRoleManager, and GetById also checks Roles.
 */
using System.Linq;
using System.Collections.Generic;
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Web.Security;
using CommonObjects;
using System.Linq.Expressions;
using Inventory.Business.Security;
using System.Diagnostics;
using System.Web;
using System;
using PurchaseRequestState = Inventory.Business.DomainObjects.PurchaseRequestState;

namespace Inventory.Business.API
{
    public class PurchaseRequest : BusinessManagerBase<Inventory.Business.DomainObjects.PurchaseRequest>
    {
        public override void Save(Inventory.Business.DomainObjects.PurchaseRequest entity)
        {
            Save(entity, null);
        }

        /// <summary>
        /// Saves a request and passes the comment on to the history step, which uses it only when
        /// the status ID is 2.
        /// </summary>
        public void Save(Inventory.Business.DomainObjects.PurchaseRequest entity, string comment)
        {
            PurchaseRequestCodeGenerator codeGenerator = new PurchaseRequestCodeGenerator();
            try
            {
                // A new request has no database ID yet. It gets its number from the newest
                // existing request and the code of the project that owns its project warehouse.
                if (entity.ID <= 0)
                {
                    // The newest request is the one with the highest ID, so the generator can
                    // continue from it.
                    Inventory.Business.DomainObjects.PurchaseRequest tempPurchaseRequest = Context.PurchaseRequest.OrderByDescending(pr => pr.ID).FirstOrDefault().ToDomainObject(true);
                    Inventory.DAL.Project project = Context.Project.Where(p => p.ProjectWarehouse.Count(pw => pw.ID == entity.ProjectWarehouseId) > 0).FirstOrDefault(); ;
                    entity.PurchaseRequestNumber = codeGenerator.GetCode(tempPurchaseRequest, project.Code);
                }

                // Turns the domain object into its data-layer row, which SaveChanges then writes.
                Inventory.DAL.PurchaseRequest purchaseRequest = entity.ToDalObject(Context);
                AppendToHistory(purchaseRequest, comment);
                Context.SaveChanges();
                // The database assigns the ID on save, so it is copied back to the caller's
                // object.
                entity.ID = purchaseRequest.ID;
                // The lines are rebuilt from the saved rows so that they carry their new IDs.
                entity.PurchaseRequestLine = purchaseRequest.PurchaseRequestLine.ToDomainObjects(entity);
            }
            finally
            {
                // Runs in finally, so the generator is committed whether the save worked or threw.
                codeGenerator.Commit();
            }
        }
        /// <summary>
        /// Loads the status and state references before reading them, since they may not be loaded
        /// yet. Only when the status ID is 2 does it build a history entry with the current
        /// membership user, the comment, the current time and the request's current state.
        /// </summary>
        private void AppendToHistory(Inventory.DAL.PurchaseRequest entity, string comment)
        {
            DalService.Load(entity.PurchaseRequestStatusReference);
            DalService.Load(entity.PurchaseRequestStateReference);

            if (entity.PurchaseRequestStatus.ID == 2)
            {
                // Membership.GetUser() returns the logged-in user. Its provider key is cast to a
                // Guid to match aspnet_Users.UserId.
                Guid userId = (Guid)Membership.GetUser().ProviderUserKey;
                Inventory.DAL.PurchaseRequestHistory history = new Inventory.DAL.PurchaseRequestHistory
                {
                    aspnet_Users = Context.aspnet_Users.Where(u => u.UserId == userId).FirstOrDefault(),
                    Comment = comment,
                    ModificationDate = DateTime.Now,
                    PurchaseRequest = entity,
                    PurchaseRequestState = entity.PurchaseRequestState
                };
            }
        }

        /// <summary>
        /// Marks the request Closed and saves it, then records history with no comment. ProcessFlow
        /// then advances the state and saves a second time.
        /// </summary>
        public override void Commit(Inventory.Business.DomainObjects.PurchaseRequest item)
        {
            item.PurchaseRequestStatus = Inventory.Business.DomainObjects.PurchaseRequestStatus.Closed;
            Inventory.DAL.PurchaseRequest purchaseRequest = item.ToDalObject(Context);
            Context.SaveChanges();
            AppendToHistory(purchaseRequest, null);
            ProcessFlow(item);
        }

        /// <summary>
        /// Eager-loads each request's project and warehouse so the domain objects can show them
        /// without more queries.
        /// </summary>
        public List<Inventory.Business.DomainObjects.PurchaseRequest> GetList()
        {
            var context = Context.PurchaseRequest
                .Include("ProjectWarehouse.Project")
                .Include("ProjectWarehouse.Warehouse");
            return context.ToDomainObjects();
        }
        
        /// <summary>
        /// Returns one page or the full list of requests the current user may see, and sets
        /// itemsCount. Each filter below is added to the query only when its option is set.
        /// </summary>
        public List<Inventory.Business.DomainObjects.PurchaseRequest> GetList(PurchaseRequestFiltrationOptions options, string sortExperssion, bool isDescending, out int itemsCount)
        {
            Trace.Write("PurchaseRequest entity started");
            IQueryable<Inventory.DAL.PurchaseRequest> entities = Context.PurchaseRequest.Include("ProjectWarehouse.Project")
                .Include("ProjectWarehouse.Warehouse")
                .Include("PurchaseRequestState")
                .AsQueryable();
            Trace.Write("PurchaseRequest entity ended");

            // Do access control
            Trace.Write("GetRolesForUser started");
            // The roles string holds role names wrapped as "{{name}}". Matching on the wrapped
            // form means a name only matches a whole role, not part of a longer one.
            string roles = ElnolorRoleManager.GetRolesForUser();
            Trace.Write("GetRolesForUser ended");

            // Non-administrators see only requests whose current state is linked to at least one
            // of their roles.
            if (!ElnolorRoleManager.IsUserInRole(ElnolorRoles.Administrators))
                entities = entities.Where(pr => pr.PurchaseRequestState.PurchaseRequestStateRoles.Where(sr => roles.Contains("{{" + sr.aspnet_Roles.RoleName + "}}")).Count() > 0).AsQueryable();

            Trace.Write("GetUsersDelegatedThierWorkFor started");
            // Uses the same "{{name}}" format, here for user names that the user-visibility
            // filters match against.
            string userString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
            bool isAdmin = ElnolorRoleManager.IsUserInRole(ElnolorRoles.Administrators);
            Trace.Write("GetUsersDelegatedThierWorkFor ended");

            // With no warehouse or project chosen, a non-admin sees a request if a listed user is
            // a project user, a destination user of the project, a warehouse user, or a
            // destination user of any project sharing that warehouse. Administrators get no filter
            // here.
            if (options.WarehouseId == null && options.ProjectId == null && !isAdmin)
            {
                entities = entities.Where(wm => (wm.ProjectWarehouse.Project.ProjectUsers.FirstOrDefault(pu => userString.Contains("{{" + pu.aspnet_Users.UserName + "}}")) != null)
                    || (wm.ProjectWarehouse.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null)
                    || (wm.ProjectWarehouse.Warehouse.WarehouseUsers.FirstOrDefault(wu => userString.Contains("{{" + wu.aspnet_Users.UserName + "}}")) != null)
                    || (wm.ProjectWarehouse.Warehouse.ProjectWarehouse.FirstOrDefault(pw => pw.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null) != null)).AsQueryable();
                Trace.Write("Where not admin and null everything ended");
            }
            else if (options.WarehouseId != null)
            {
                // A chosen warehouse narrows results first, then the project if one is given too.
                // The same four-way user check then applies to non-admins.
                entities = entities.Where(por => por.ProjectWarehouse.Warehouse.ID == options.WarehouseId);
                if (options.ProjectId != null)
                    entities = entities.Where(por => por.ProjectWarehouse.Project.ID == options.ProjectId);
                if (!isAdmin)
                {
                    entities = entities.Where(wm => (wm.ProjectWarehouse.Project.ProjectUsers.FirstOrDefault(pu => userString.Contains("{{" + pu.aspnet_Users.UserName + "}}")) != null)
                        || (wm.ProjectWarehouse.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null)
                        || (wm.ProjectWarehouse.Warehouse.WarehouseUsers.FirstOrDefault(wu => userString.Contains("{{" + wu.aspnet_Users.UserName + "}}")) != null)
                        || (wm.ProjectWarehouse.Warehouse.ProjectWarehouse.FirstOrDefault(pw => pw.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null) != null)).AsQueryable();
                }
            }
            else if (options.ProjectId != null && options.WarehouseId == null)
            {
                // With only a project chosen, the non-admin check is narrower. It accepts only
                // warehouse users and destination users of projects sharing the warehouse.
                entities = (from por in entities
                            where por.ProjectWarehouse.Project.ID == options.ProjectId
                            select por).AsQueryable();
                if (!isAdmin)
                entities = entities.Where(por => (por.ProjectWarehouse.Warehouse.ProjectWarehouse.FirstOrDefault(pw => pw.Project.Destination.DestinationUsers.FirstOrDefault(du => userString.Contains("{{" + du.aspnet_Users.UserName + "}}")) != null) != null)
                    || (por.ProjectWarehouse.Warehouse.WarehouseUsers.FirstOrDefault(wu => userString.Contains("{{" + wu.aspnet_Users.UserName + "}}")) != null));
            }
            if (options.StatusID != null)
            {
                // Some status choices match two state IDs. StatusID 3 returns requests in state 3
                // or 4, and StatusID 5 returns state 5 or 6. Any other value matches that exact
                // state ID.
                if (options.StatusID == 3)
                {
                    entities = (from por in entities
                                where por.PurchaseRequestState.ID == 3 ||
                                por.PurchaseRequestState.ID == 4
                                select por).AsQueryable();
                }
                else if (options.StatusID == 5)
                {
                    entities = (from por in entities
                                where por.PurchaseRequestState.ID == 5 ||
                                por.PurchaseRequestState.ID == 6
                                select por).AsQueryable();
                }
                else
                    entities = (from por in entities
                                where por.PurchaseRequestState.ID == options.StatusID
                                select por).AsQueryable();
            }

            if (options.DatePlacedFrom.HasValue)
            {
                // The lower bound is cut to midnight, so a From value with a time still includes
                // the whole day.
                DateTime datePlacedFrom = options.DatePlacedFrom.Value.Date;
                entities = (from pr in entities
                            where pr.DatePlaced >= datePlacedFrom
                            select pr);
            }

            if (options.DatePlacedTo.HasValue)
            {
                // The upper bound becomes 23:59:00 on the chosen day, whatever time was passed in.
                // Times on that day up to and including 23:59:00 match.
                DateTime datePlacedTo = options.DatePlacedTo.Value.Date.AddDays(1).Date.AddMinutes(-1);
                entities = (from pr in entities
                            where pr.DatePlaced <= datePlacedTo
                            select pr);
            }

            if (options.PRNumberProjectCode != null)
            {
                // The project code is taken as everything but the last 8 characters. For a
                // 15-character number that is characters 0 to 6. Contains allows a partial match.
                entities = (from pr in entities
                            where pr.PurchaseRequestNumber.Substring(0, pr.PurchaseRequestNumber.Length - 8).Contains(options.PRNumberProjectCode)
                            select pr);
            }

            if (options.PRNumberYearNumber != null)
            {
                // The year part is the 2 characters starting 7 from the end. For a 15-character
                // number these are indexes 8 and 9, so index 7 is skipped.
                entities = (from pr in entities
                            where pr.PurchaseRequestNumber.Substring(pr.PurchaseRequestNumber.Length - 7, 2).Contains(options.PRNumberYearNumber)
                            select pr);
            }

            if (options.PRNumberSerial != null)
            {
                // The serial part is the last 4 characters: indexes 11 to 14 of a 15-character
                // number, with index 10 skipped.
                entities = (from pr in entities
                            where pr.PurchaseRequestNumber.Substring(pr.PurchaseRequestNumber.Length - 4, 4).Contains(options.PRNumberSerial)
                            select pr);
            }

            if (options.PageNumber != null && options.NumberOfRows != null)
            {
                // Sorting comes before paging because LINQ to Entities needs an ordered query
                // before Skip/Take.
                var tempEntities = Sort(entities, sortExperssion, isDescending);
                entities = tempEntities.Page(options.PageNumber.Value, options.NumberOfRows.Value, out itemsCount);
                return entities.ToDomainObjects(false);
            }
            else
            {
                // Without paging, the count is the full filtered total and every matching request
                // is returned, sorted.
                itemsCount = entities.Count();
                return Sort(entities, sortExperssion, isDescending).ToDomainObjects();
            }
        }
        /// <summary>
        /// Maps a column name to an ordering. Any unknown or null expression falls back to
        /// ascending ID and ignores isDescending.
        /// </summary>
        private IQueryable<Inventory.DAL.PurchaseRequest> Sort(IQueryable<Inventory.DAL.PurchaseRequest> list, string sortExpression, bool isDescending)
        {
            Trace.Write("sort started");
            switch (sortExpression)
            {
                case "PurchaseRequestNumber":
                    return isDescending ? list.OrderByDescending(i => i.PurchaseRequestNumber) : list.OrderBy(i => i.PurchaseRequestNumber);
                case "ProjectName":
                    return isDescending ? list.OrderByDescending(i => i.ProjectWarehouse.Project.Name) : list.OrderBy(i => i.ProjectWarehouse.Project.Name);
                case "WarehouseName":
                    return isDescending ? list.OrderByDescending(i => i.ProjectWarehouse.Warehouse.Name) : list.OrderBy(i => i.ProjectWarehouse.Warehouse.Name);
                case "DatePlaced":
                    return isDescending ? list.OrderByDescending(i => i.DatePlaced) : list.OrderBy(i => i.DatePlaced);
                case "PurchaseRequestStatus":
                    return isDescending ? list.OrderByDescending(i => i.PurchaseRequestState.Name) : list.OrderBy(i => i.PurchaseRequestState.Name);
                default:
                    return list.OrderBy(i => i.ID);
            }
        }
        /// <summary>
        /// Eager-loads the lines with their material and the history with user and state, so the
        /// domain object is complete. It throws EntityNotFoundException when the ID does not exist
        /// and AccessIsDeniedException when the user may not view the request.
        /// </summary>
        public override Inventory.Business.DomainObjects.PurchaseRequest GetById(int id)
        {
            Inventory.DAL.PurchaseRequest entity = Context.PurchaseRequest
                .Include("PurchaseRequestLine.Material")
                .Include("PurchaseRequestHistory")
                .Include("PurchaseRequestHistory.aspnet_Users")
                .Include("PurchaseRequestHistory.PurchaseRequestState")
                .Where(pr => pr.ID == id)
                .FirstOrDefault();
            if (entity == null)
                throw new CommonObjects.EntityNotFoundException("Purchase Request", id);

            bool permitted = IsUserAuthorizedToView(entity);
            if (!permitted)
            {
                throw new AccessIsDeniedException();
            }

            return entity.ToDomainObject(true);
        }

        /// <summary>
        /// Administrators may always view. Otherwise the state's role links are loaded one by one,
        /// and the check returns true at the first role the user holds in the Roles provider. A
        /// state with no role links is never viewable.
        /// </summary>
        private static bool IsUserAuthorizedToView(Inventory.DAL.PurchaseRequest entity)
        {
            if (ElnolorRoleManager.IsUserInRole(ElnolorRoles.Administrators)) return true;

            DalService.Load(entity.PurchaseRequestStateReference);
            DalService.Load(entity.PurchaseRequestState.PurchaseRequestStateRoles);
            foreach (Inventory.DAL.PurchaseRequestStateRoles state in entity.PurchaseRequestState.PurchaseRequestStateRoles)
            {
                DalService.Load(state.aspnet_RolesReference);
                if (Roles.IsUserInRole(state.aspnet_Roles.RoleName)) return true;
            }

            return false;
        }

        public override void ProcessFlow(Inventory.Business.DomainObjects.PurchaseRequest entity)
        {
            // The state row is looked up by the state held before any changes below. That row
            // supplies NextStateID, and a missing row throws.
            int purchaseRequestStateId = (int)entity.State;
            Inventory.DAL.PurchaseRequestState purchaseRequestState = Context.PurchaseRequestState.Where(i => i.ID == purchaseRequestStateId).FirstOrDefault();
            if (purchaseRequestState == null)
                throw new CommonObjects.EntityNotFoundException("Purchase Request State", purchaseRequestStateId);

            // Don't remove this unless after considering very carefully
            // As we seem to be the first developers to discover this rule:
            // If the state is In Centeral Purchasing Department and the CreateCenteralPO
            // is true then the next state should be FinishedAsCenteralPO no matter
            // what the value of purchaseRequestState.NextStateID is
            if (entity.State == PurchaseRequestState.InCenteralPurchasingDepartment &&
                entity.WorkflowCreateCenteralPO)
            {
                entity.State = PurchaseRequestState.FinishedAsCenteralPO;
            }
            // Don't remove this unless after considering very carefully
            // As we seem to be the first developers to discover this rule:
            // If the state is In On Site Purchasing Department then the next state
            // should be FinishedAsOnsitePO no matter
            // what the value of purchaseRequestState.NextStateID is
            else if (entity.State == PurchaseRequestState.InOnSitePurchasingDepartment)
            {
                entity.State = PurchaseRequestState.FinishedAsOnsitePO;
            }
            else if (purchaseRequestState.NextStateID.HasValue)
            {
                // Moves to the configured next state. When NextStateID is empty and no rule above
                // applies, the state stays as it is but is still saved.
                entity.State = (PurchaseRequestState)purchaseRequestState.NextStateID.Value;
            }

            Inventory.DAL.PurchaseRequest purchaseRequest = entity.ToDalObject(Context);
            Context.SaveChanges();
        }

        /// <summary>
        /// Finds the link row for a warehouse and project pair and returns its ID. It throws with
        /// both IDs when no such pair exists.
        /// </summary>
        public int GetProjectWarehouseId(int warehouseId, int projectId)
        {
            Inventory.DAL.ProjectWarehouse projectWarehouse = Context.ProjectWarehouse
                .Where(pw => pw.Project.ID == projectId)
                .Where(pw => pw.Warehouse.ID == warehouseId)
                .FirstOrDefault();
            if (projectWarehouse == null)
                throw new CommonObjects.EntityNotFoundException("Project Warehouse", "WarehouseId = " + warehouseId, "ProjectId = " + projectId);
            return projectWarehouse.ID;
        }

        /// <summary>
        /// Moves lines flagged MarkedAsDeleted from PurchaseRequestLine into
        /// PurchaseRequestLineMarkedAsDeleted. A line stays put if a line with the same MaterialID
        /// is already in that list, or if it is the only line left.
        /// </summary>
        public void RemoveMarkedAsDeleted(Inventory.Business.DomainObjects.PurchaseRequest purchaseRequest)
        {
            int markedAsDeletedCount = 0;
            // The count is taken before any removal, so the final check compares against the
            // original number of lines.
            int lineCount = purchaseRequest.PurchaseRequestLine.Count;

            for (int i = 0; i < purchaseRequest.PurchaseRequestLine.Count; i++)
            {
                Inventory.Business.DomainObjects.PurchaseRequestLine line = purchaseRequest.PurchaseRequestLine[i];

                if (line.MarkedAsDeleted)
                {
                    // Counted even when the line ends up kept, so the final check sees every
                    // flagged line.
                    markedAsDeletedCount++;

                    bool removeCondition = false;

                    // Checks the current count, which drops as lines are moved, so the last
                    // remaining line is never moved.
                    if (purchaseRequest.PurchaseRequestLine.Count == 1)
                    {
                        continue;
                    }

                    foreach (Inventory.Business.DomainObjects.PurchaseRequestLine markedLine in purchaseRequest.PurchaseRequestLineMarkedAsDeleted)
                    {
                        if (markedLine.MaterialID == line.MaterialID)
                        {
                            removeCondition = true;
                            break;
                        }
                    }

                    if (!removeCondition)
                    {
                        purchaseRequest.PurchaseRequestLine.Remove(line);
                        purchaseRequest.PurchaseRequestLineMarkedAsDeleted.Add(line);
                        // Removing the line shifts the next one into index i, so i is stepped back
                        // so that line is not skipped.
                        i--;
                    }
                }
            }

            // Example: 3 lines with different materials, all flagged. The first two are moved and
            // the third is kept as the only line left. The count reaches 3, which equals the
            // original 3, so the exception is thrown after those two moves.
            if (markedAsDeletedCount == lineCount)
            {
                throw new ElnolorException(GlobalResource.SystemMessages.CannotDeleteLastItem);
            }
        }

        /// <summary>
        /// Sends the browser to the purchasing details page with the request ID and a PO type. The
        /// central-PO flag is checked first. If neither flag is set, nothing happens.
        /// Response.Redirect also stops further processing of the current request.
        /// </summary>
        public void CreatePurchaseOrder(Inventory.Business.DomainObjects.PurchaseRequest BusinessEntity)
        {
            if (BusinessEntity.WorkflowCreateCenteralPO)
                HttpContext.Current.Response.Redirect("~/Purchasing/Details.aspx?PRID=" + BusinessEntity.ID + "&type=centeralpo");
            else if (BusinessEntity.WorkflowCreateOnSitePO)
                HttpContext.Current.Response.Redirect("~/Purchasing/Details.aspx?PRID=" + BusinessEntity.ID + "&type=onsitepo");
        }

        /// <summary>
        /// Returns true if any state-role link names one of the current user's roles, taken from
        /// GetRolesForUser and matched as a wrapped "{{name}}".
        /// </summary>
        public bool IsUserInStateRoles(string userName)
        {
            string roles = ElnolorRoleManager.GetRolesForUser();
            IQueryable<Inventory.DAL.PurchaseRequestStateRoles> purchaseRequestStateRoles = (from sr in Context.PurchaseRequestStateRoles
                                                                                             where roles.Contains("{{" + sr.aspnet_Roles.RoleName + "}}")
                                                                                             select sr);

            return purchaseRequestStateRoles.Count() > 0;
        }

        /// <summary>
        /// Same check as the overload above, limited to the role links of one workflow state.
        /// </summary>
        public bool IsUserInStateRoles(string userName, PurchaseRequestState purchaseRequestState)
        {
            int stateId = (int)purchaseRequestState;
            string roles = ElnolorRoleManager.GetRolesForUser();
            IQueryable<Inventory.DAL.PurchaseRequestStateRoles> psrs = (from sr in Context.PurchaseRequestStateRoles
                                                                        where sr.PurchaseRequestState.ID == stateId
                                                                           && roles.Contains("{{" + sr.aspnet_Roles.RoleName + "}}")
                                                                        select sr);

            return psrs.Count() > 0;
        }

        /// <summary>
        /// Sets the Rejected state and saves through Save, which records the comment only when the
        /// status ID is 2.
        /// </summary>
        public void Reject(Inventory.Business.DomainObjects.PurchaseRequest entity, string comment)
        {
            entity.State = PurchaseRequestState.Rejected;
            Save(entity, comment);
        }
    }
}
