/*
 * Builds Entity Framework queries that select destinations, either the ones the current user may
 * see or all of them, optionally narrowed to destinations whose projects have a warehouse
 * supporting a given transaction type. Each query is returned unexecuted as an IQueryable, so it
 * runs only when the caller enumerates it.
 */
using System.Linq;
using Inventory.Business.DomainObjects;
using Inventory.Business.Security;
using Inventory.DAL;
using System;
using System.Data.Objects;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Business.API
{
    public class Destination : BusinessManagerBase<DomainObjects.Destination>
    {
        public void GetDestinationList()
        {

        }

        public void GetDestination(DAL.Company company)
        {

        }

        // When combo is loaded it should list in alphabetical order.
        // Security: only destinations visible to the current user.
        public static IQueryable<DAL.Destination> GetDestinationsForCurrentUser()
        {
            // The context stays undisposed because the returned query runs against it later, when
            // it is enumerated.
            var context = new InventoryEntities();
            return GetDestinationsForCurrentUser(context);
        }

        // When combo is loaded it should list in alphabetical order.
        // Security: only destinations visible to the current user.
        public static IQueryable<DAL.Destination> GetDestinationsForCurrentUser(InventoryEntities context)
        {
            Guid currentUserID = (Guid)System.Web.Security.Membership.GetUser().ProviderUserKey;
            // Administrators see every destination; everyone else sees only destinations linked to
            // a user listed in the delegation string.
            if (ElnolorRoleManager.IsUserInRole("Administrators"))
            {
                return context.Destination.Include("Company").OrderBy(d => d.Name);
            }
            else
            {
                // User names are matched as "{{name}}" tokens, so a user "ann" does not match
                // inside "{{joanne}}".
                string usersString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();

                return (from d in context.Destination.Include("Company")
                        where d.DestinationUsers.Where(du => usersString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null
                        select d).OrderBy(d => d.Name);
            }
        }

        public static IQueryable<DAL.Destination> GetByProjectWithWarehouseTransactionType(WarehouseTransactionType transactionType)
        {
            int transactionTypeId = (int)transactionType;
            // On an enum, GetHashCode yields its underlying integer, which is compared with the
            // warehouse status ID.
            int ActiveWarehouse = WarehouseStatus.Active.GetHashCode();
            // A destination qualifies when any project has a warehouse that is active and lists
            // the transaction type.
            return from d in GetDestinationsForCurrentUser()
                   where d.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(pw => pw.Warehouse.TransactionType.Where(tt => tt.TransactionID == transactionTypeId).FirstOrDefault() != null).Where(w => w.Warehouse.WarehouseStatus.ID == ActiveWarehouse).FirstOrDefault() != null) != null
                   select d;
        }

        public static IQueryable<DAL.Destination> GetAll()
        {
            var context = new InventoryEntities();
            return context.Destination;
        }

        public static IQueryable<DAL.Destination> GetAllByProjectWithWarehouseTransavtionType(WarehouseTransactionType transactionType)
        {
            int transactionTypeId = (int)transactionType;

            // This applies the same transaction-type test as the user-filtered version, but with
            // no user filter and no active-status check.
            return from d in GetAll()
                   where d.Project.FirstOrDefault(p => p.ProjectWarehouse.Where(pw => pw.Warehouse.TransactionType.Where(tt => tt.TransactionID == transactionTypeId).FirstOrDefault() != null).FirstOrDefault() != null) != null
                   select d;
        }
    }
}
