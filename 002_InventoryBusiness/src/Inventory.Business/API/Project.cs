/*
 * Builds Entity Framework queries for the projects the current user may see, and maps single
 * projects between data-layer and domain objects. The list queries start from
 * GetAllProjectsForCurrentUser, which returns every project for administrators and, for anyone
 * else, only projects linked to users from the role manager's delegation list. Private filters
 * then narrow the result by warehouse transaction type, warehouse status or warehouse ID. Public
 * overloads call each other and cast back to ObjectQuery, so the query stays composable and runs
 * only when it is enumerated. Save and GetById use the Context inherited from the base manager.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Runtime.Versioning;
using System.Web;
using System.Web.UI;

using Inventory.Business.DomainObjects;
using Inventory.Business.Security;
using Inventory.DAL;

namespace Inventory.Business.API
{
    public class Project : BusinessManagerBase<DomainObjects.Project>
    {
        private static IQueryable<DAL.Project> RemoveProjectWithNoActiveWarehouse(IQueryable<DAL.Project> query)
        {
            // Keeps a project only if at least one linked warehouse has status ID 2; the
            // FirstOrDefault() != null pattern acts as an existence test inside the translated
            // query.
            query = query.Where(pro => (pro.ProjectWarehouse.Where(pw => pw.Warehouse.WarehouseStatus.ID == 2).FirstOrDefault() != null));
            query = query.OrderBy(p => p.Name);
            return query;
        }

        private static IQueryable<DAL.Project> RemoveProjectDoesNotContainWarehouse(IQueryable<DAL.Project> query, int? warehouseId)
        {
            // A null warehouseId filters nothing and only sorts by name. The filtered branch
            // returns without sorting, so callers add their own OrderBy afterwards.
            if (warehouseId.HasValue)
            {
                query = query.Where(pro => pro.ProjectWarehouse.Where(pw => pw.Warehouse.ID == warehouseId).FirstOrDefault() != null);
                return query;
            }
            else
                return query.OrderBy(p => p.Name);
        }

        private static IQueryable<DAL.Project> RemoveProjectDoesNotContainWarehouseWithTransactionType(IQueryable<DAL.Project> query, WarehouseTransactionType? transactionType)
        {
            if (transactionType.HasValue)
            {
                // The enum is converted to a plain int local first, so the query compares the
                // TransactionID column with a captured integer.
                int transactionTypeId = (int)transactionType;
                // Nested existence test: the project must have some linked warehouse that has some
                // transaction-type row whose TransactionID equals the requested value.
                query = query.Where(i => i.ProjectWarehouse.Where(pw => pw.Warehouse.TransactionType.Where(t => t.TransactionID == transactionTypeId).FirstOrDefault() != null).FirstOrDefault() != null);
                return query;
            }
            else
                return query.OrderBy(p => p.Name);
        }

        private static IQueryable<DAL.Project> GetAllProjectsForCurrentUser(bool showProjectsWithIndirectRelactionWithUser)
        {
            // The returned query is bound to this context, which is created on each call instead
            // of using the inherited Context, so the query can be enumerated only while this
            // context is usable.
            InventoryEntities context = new InventoryEntities();
            if (ElnolorRoleManager.IsUserInRole(ElnolorRoles.Administrators))
            {
                return context.Project.OrderBy(p => p.Name);
            }
            else
            {
                // Each name is tested as users.Contains("{{" + UserName + "}}"), so a user matches
                // only if the name appears in users in that brace-wrapped form.
                var users = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();
                IQueryable<DAL.Project> query = null;
                // When true, a project also counts if a user is linked through any of the
                // project's warehouses, not only through the project itself or its destination.
                if (showProjectsWithIndirectRelactionWithUser)
                {
                    query = context.Project
                                    .Where(p => p.ProjectUsers
                                                .Where(pu => users.Contains("{{" + pu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null ||
                                                p.Destination.DestinationUsers
                                                .Where(du => users.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null ||
                                                p.ProjectWarehouse
                                                .Where(pw => pw.Warehouse.WarehouseUsers
                                                .Where(wu => users.Contains("{{" + wu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null); 
                }
                else
                {
                    query = context.Project
                                    .Where(p => p.ProjectUsers
                                                .Where(pu => users.Contains("{{" + pu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null||
                                                p.Destination.DestinationUsers
                                                .Where(du => users.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null);
                }
                return query.OrderBy(p => p.Name);
            }
        }

        public static IQueryable<DAL.Project> GetProjects(int destinationID)
        {
            IQueryable<DAL.Project> query;
            // Passes true, so projects reached through warehouse users are included before
            // narrowing to the destination.
            query = GetAllProjectsForCurrentUser(true);
            query = query.Where(p => p.Destination.ID == destinationID).OrderBy(p => p.Name);
            return query;
        }

        public static List<DAL.Project> GetProjects()
        {
            var query = GetAllProjectsForCurrentUser(true);
            return query.OrderBy(p => p.Name).ToList();
        }

        public static ObjectQuery<DAL.Project> GetByWarehouseTransactionType(WarehouseTransactionType? transactionType)
        {
            var query = GetAllByWarehouseTransactionType(transactionType, true);
            var result = RemoveProjectWithNoActiveWarehouse(query)
                     .OrderBy(p => p.Name);
            // The cast succeeds because LINQ operators applied to an ObjectQuery return
            // ObjectQuery instances at runtime.
            return (ObjectQuery<DAL.Project>)result;
        }

        public static ObjectQuery<Inventory.DAL.Project> GetByWarehouseTransactionType(WarehouseTransactionType? transactionType, int? warehouseID)
        {
            // Uses the overload that passes true, so warehouse-linked projects are included before
            // the warehouseID filter is applied.
            var query = GetByWarehouseTransactionType(transactionType);
            var result = RemoveProjectDoesNotContainWarehouse(query, warehouseID);
            return (ObjectQuery<DAL.Project>)result;
        }

        public static ObjectQuery<DAL.Project> GetAllByWarehouseTransactionType(WarehouseTransactionType? transactionType, bool showProjectsWithIndirectRelactionWithUser)
        {
            // Enum.IsDefined rejects integers cast to the enum that match no member. A null
            // transactionType skips this check and also skips the transaction-type filter.
            if (transactionType.HasValue && Enum.IsDefined(typeof(WarehouseTransactionType), transactionType) == false)
                throw new ArgumentOutOfRangeException("transactionType");
            IQueryable<DAL.Project> query = GetAllProjectsForCurrentUser(showProjectsWithIndirectRelactionWithUser);
            query = RemoveProjectDoesNotContainWarehouseWithTransactionType(query, transactionType)
                    .OrderBy(p => p.Name);
            return (ObjectQuery<DAL.Project>)query;
        }

        public static ObjectQuery<Inventory.DAL.Project> GetAllByWarehouseTransactionType(WarehouseTransactionType? transactionType, int? warehouseID, bool showProjectsWithIndirectRelactionWithUser)
        {
            // The same validation runs again in the inner overload; here it fails before any query
            // is built.
            if (transactionType.HasValue && Enum.IsDefined(typeof(WarehouseTransactionType), transactionType) == false)
                throw new ArgumentOutOfRangeException("transactionType");
            var query = GetAllByWarehouseTransactionType(transactionType, showProjectsWithIndirectRelactionWithUser);
            var result = RemoveProjectDoesNotContainWarehouse(query, warehouseID)
                     .OrderBy(p => p.Name);
            return (ObjectQuery<DAL.Project>)result;
        }

        public override void Save(DomainObjects.Project entity)
        {
            // ToDALObject receives the Context, so the mapped entity belongs to the same context
            // that SaveChanges writes.
            DAL.Project dalEntity = entity.ToDALObject(Context);
            Context.SaveChanges();
            // Reading ID after SaveChanges copies a store-generated key for a newly inserted row
            // back onto the domain object.
            entity.ID = dalEntity.ID;
        }

        public override void Commit(DomainObjects.Project entity)
        {
            throw new NotImplementedException();
        }

        public override DomainObjects.Project GetById(int id)
        {
            // Include eager-loads ProjectUsers and Destination for the mapping below; an unknown
            // id yields null rather than an exception.
            DAL.Project dalEntity = Context.Project.Include("ProjectUsers").Include("Destination").Where(p => p.ID == id).FirstOrDefault();
            if (dalEntity == null)
                return null;
            DomainObjects.Project result = dalEntity.ToDomainObject();
            result.ProjectUsers = new List<DomainObjects.ProjectUsers>();
            result.ProjectUsers = dalEntity.ProjectUsers.ToDomainObjects();
            return result;
        }

        public override void ProcessFlow(DomainObjects.Project entity)
        {
            throw new NotImplementedException();
        }
    }
}
