/*
 * Builds Entity Framework queries over warehouses, limited to the warehouses the caller may use.
 * Every overload starts from GetWarehousesForCurrentUser, which opens a new InventoryEntities
 * context and applies the role and delegation check. The other overloads then add filters for
 * transaction type, status, destination or project. The queries are deferred, so they run against
 * that context only when the caller enumerates them.
 */
using System;
using System.Linq;
using Inventory.DAL;
using System.Linq.Expressions;
using Inventory.Business.Security;
using CommonObjects;
using System.Transactions;
using Inventory.Business.DomainObjects;
using System.Data.Objects;
using System.Web.Security;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Business.API
{
    public class Warehouse
    {
        /// <summary>
        /// Gets a list of Warehouse for current user when new transactions are created
        /// </summary>
        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehousesForCurrentUser()
        {
            // Passing true means non-administrators are always limited to their own warehouses.
            return GetWarehousesForCurrentUser(true);
        }

        /// <summary>
        /// Gets a list of Warehouse for current user when new transactions are created
        /// </summary>
        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehousesForCurrentUser(bool? limitByCurrentUser)
        {
            InventoryEntities Context = new InventoryEntities();

            // Only an explicit false removes the limit. A null limitByCurrentUser does not equal
            // false, so null is treated like true.
            if (ElnolorRoleManager.IsUserInRole("Administrators") || limitByCurrentUser == false)
                return Context.Warehouse.OrderBy(w => w.Name) as ObjectQuery<Inventory.DAL.Warehouse>;

            // Each user name in the returned string is wrapped as {{name}}. Matching on the
            // wrapped form stops one name from matching inside a longer one; for example, "ann"
            // alone does not match "{{joann}}".
            string usersString = ElnolorRoleManager.GetUsersDelegatedThierWorkFor();

            // A warehouse qualifies if any of the listed users is a warehouse user, a destination
            // user of a linked project, or a user of a linked project.
            var warehouses = (from w in Context.Warehouse
                             where w.WarehouseUsers.Where(wu => usersString.Contains("{{" + wu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null
                             || w.ProjectWarehouse.Where(pw => pw.Project.Destination.DestinationUsers.Where(du => usersString.Contains("{{" + du.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null  
                             || w.ProjectWarehouse.Where(pw => pw.Project.ProjectUsers.Where(pu => usersString.Contains("{{" + pu.aspnet_Users.UserName + "}}")).FirstOrDefault() != null).FirstOrDefault() != null  
                             select w).OrderBy(w => w.Name);

            // The ordered LINQ query is cast through object back to ObjectQuery so callers can
            // keep composing it, for example with Include.
            return (ObjectQuery<Inventory.DAL.Warehouse>)(object)warehouses;
        }

        /// <summary>
        /// Returns all warehouses for the current logged in user
        /// </summary>
        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehouses(WarehouseTransactionType? transactionType, bool? limitByCurrentUser)
        {
            ObjectQuery<Inventory.DAL.Warehouse> warehouses;
            // return all warehouses
            if(transactionType == null)
            {
                warehouses = GetWarehousesForCurrentUser(limitByCurrentUser);
                return warehouses;
            }

            // The value is checked against the enum because an undefined value cast into the enum
            // would otherwise quietly return no rows.
            if (!Enum.IsDefined(typeof(WarehouseTransactionType), transactionType))
                throw new ArgumentOutOfRangeException("transactionType");


            // GetHashCode on an int-based enum yields its numeric value, which is compared with
            // TransactionID in the database.
            int typeId = transactionType.GetHashCode();

            var allWarehouses = from w in GetWarehousesForCurrentUser(limitByCurrentUser)
                                where w.TransactionType.FirstOrDefault(t => t.TransactionID == typeId) != null
                                select w;

            return allWarehouses as ObjectQuery<Inventory.DAL.Warehouse>;

        }

        /// <summary>
        /// put this here to support fitering by Warehouse status
        /// </summary>
        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehouses(WarehouseStatus warehouseStatus, bool? limitByCurrentUser)
        {        
            // An undefined status value is rejected before any query is built.
            if(!Enum.IsDefined(typeof(WarehouseStatus), warehouseStatus))
                throw new ArgumentOutOfRangeException("warehouseStatus");

            // The enum's numeric value is matched against WarehouseStatus.ID.
            int status = warehouseStatus.GetHashCode();
            var warehouses = from w in Warehouse.GetWarehousesForCurrentUser(limitByCurrentUser)
                             where w.WarehouseStatus.ID == status
                             select w;

            return warehouses as ObjectQuery<Inventory.DAL.Warehouse>;
        }

        /// <summary>
        /// put this here to support fitering by Warehouse status
        /// </summary>
        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehouses(WarehouseTransactionType? transactionType, WarehouseStatus? warehouseStatus, bool? limitByCurrentUser)
        {
            ObjectQuery<Inventory.DAL.Warehouse> warehouses = null;

            // With no status given, this is the same as filtering by transaction type alone,
            // including returning every allowed warehouse when the transaction type is also null.
            if (warehouseStatus == null)
            {
                warehouses = GetWarehouses(transactionType, limitByCurrentUser);
                return warehouses;
            }

            if (!Enum.IsDefined(typeof(WarehouseStatus), warehouseStatus))
                throw new ArgumentOutOfRangeException("warehouseStatus");

            int status = warehouseStatus.GetHashCode();
            // The status filter is added on top of the transaction-type query, so both conditions
            // apply together.
            warehouses = GetWarehouses(transactionType, limitByCurrentUser).Where(w => w.WarehouseStatus.ID == status) as ObjectQuery<Inventory.DAL.Warehouse>;
            return warehouses;
        }

        public static IQueryable<Inventory.DAL.Warehouse> GetWarehouses(WarehouseTransactionType? transactionType, WarehouseStatus? WarehouseStatusID, int? destinationId, bool? limitByCurrentUser)
        {
            // The user, transaction-type and status filters are applied first; the destination
            // filter narrows that result.
            ObjectQuery<Inventory.DAL.Warehouse> warehouses = GetWarehouses(transactionType, WarehouseStatusID, limitByCurrentUser);
            if (destinationId.HasValue)
            {
                // Include loads the project and destination navigation chain with each warehouse,
                // so callers can read it without extra queries.
                var result = from w in warehouses.Include("ProjectWarehouse.Project.Destination")
                             where w.ProjectWarehouse.FirstOrDefault(p => p.Project.Destination.ID ==  destinationId) != null
                             select w;

                warehouses = result as ObjectQuery<Inventory.DAL.Warehouse>;
            }

            // The result is ordered by name again after filtering, so callers always get
            // alphabetical order.
            return from w in warehouses
                   orderby w.Name
                   select w;

        }



        public static IQueryable<Inventory.DAL.Warehouse> GetWarehouses(WarehouseTransactionType transactionType, int DestinationID)
        {
            IQueryable<Inventory.DAL.Warehouse> warehouses = null;

            // The result is always limited to the current user, and the transaction-type check
            // rejects undefined values.
            var x = GetWarehouses(transactionType, true)
                .Include("ProjectWarehouse.Project.Destination");
            
            warehouses= from w in x 
                          where w.ProjectWarehouse.FirstOrDefault(p => p.Project.Destination.ID == DestinationID) != null
                          select w;

            return warehouses;
        }

        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehouses(int projectID)
        {
            InventoryEntities Context = new InventoryEntities();
            // The project lookup only confirms that the project exists; a missing ID raises an
            // error instead of returning an empty list.
            Inventory.DAL.Project p = Context.Project.Where(i => i.ID == projectID).FirstOrDefault();

            if (p == null)
                throw new EntityNotFoundException("Project", projectID);

            // The parameterless overload limits non-administrators to their own warehouses before
            // the project filter is applied.
            var warehouses = from w in GetWarehousesForCurrentUser()
                             where w.ProjectWarehouse.FirstOrDefault(pw => pw.Project.ID == projectID) != null
                             select w;

            return (ObjectQuery<Inventory.DAL.Warehouse>)(object)warehouses;
        }

        public static ObjectQuery<Inventory.DAL.Warehouse> GetWarehouses(int projectId, WarehouseStatus warehouseStatus, WarehouseTransactionType warehouseTransactionType)
        {
            // Non-administrators are limited to their own warehouses, and the transaction-type and
            // status values are both checked against their enums before the project filter is
            // added.
            var warehouses = GetWarehouses(warehouseTransactionType, warehouseStatus, true);
            var filtered = warehouses.Where(wh => wh.ProjectWarehouse.FirstOrDefault(pw => pw.Project.ID == projectId) != null);
            return (ObjectQuery<Inventory.DAL.Warehouse>)(object)filtered;
        }

        public static MembershipUser User
        {
            get
            {
                // Membership.GetUser() returns the membership record of the user who is currently
                // logged on.
                return Membership.GetUser();
            }
        }
    }
}
