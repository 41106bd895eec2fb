using System;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;
using WarehouseStatus = Inventory.Business.DomainObjects.WarehouseStatus;

namespace Inventory.Test
{
    /// <summary>
    /// The rows that the site's scaffolded pages and its sign-in service would make for a test, each with a new name,
    /// the signed-in user's key, a date of the test's own, and a page run by another signed-in user.
    /// </summary>
    internal static class TestRows
    {
        public static string NewName(string prefix)
        {
            // The prefix is followed by the first 8 hex digits of a new Guid, e.g. "Test store
            // 1a2b3c4d". Project and warehouse codes take these last 8 characters.
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static aspnet_Users User(InventoryEntities context, string userName)
        {
            return context.aspnet_Users.First(u => u.UserName == userName);
        }

        public static aspnet_Users NewUser(InventoryEntities context, params string[] roles)
        {
            // Removing the space gives e.g. "user1a2b3c4d". It is all lower case, so it serves for
            // both name arguments below.
            string name = NewName("user").Replace(" ", "");
            aspnet_Users user = aspnet_Users.Createaspnet_Users(Guid.NewGuid(), name, name, false, DateTime.Now);
            // Users must belong to the application whose lowered name is "/".
            user.aspnet_Applications = context.aspnet_Applications.First(a => a.LoweredApplicationName == "/");
            foreach (string role in roles)
                user.aspnet_Roles.Add(context.aspnet_Roles.First(r => r.RoleName == role));
            // Nothing is saved here; the caller must call SaveChanges.
            context.AddToaspnet_Users(user);
            return user;
        }

        public static Delegation Delegation(InventoryEntities context, aspnet_Users from, aspnet_Users to)
        {
            Delegation delegation = new Delegation { FromUser = from, ToUser = to, IsActive = true, StartDate = DateTime.Today };
            context.AddToDelegation(delegation);
            return delegation;
        }

        /// <summary>
        /// A destination of company 1 in city 1, with its users
        /// </summary>
        public static Destination Destination(InventoryEntities context, params aspnet_Users[] users)
        {
            Destination destination = new Destination { Name = NewName("Test destination") };
            destination.Company = context.Company.First(c => c.ID == 1);
            destination.City = context.City.First(c => c.ID == 1);
            foreach (aspnet_Users user in users)
                destination.DestinationUsers.Add(new DestinationUsers { aspnet_Users = user });
            context.AddToDestination(destination);
            return destination;
        }

        public static Project Project(InventoryEntities context, Destination destination, params aspnet_Users[] users)
        {
            string name = NewName("Test project");
            Project project = new Project { Code = name.Substring(name.Length - 8), Name = name, Destination = destination };
            foreach (aspnet_Users user in users)
                project.ProjectUsers.Add(new ProjectUsers { aspnet_Users = user });
            context.AddToProject(project);
            return project;
        }

        /// <summary>
        /// A warehouse open to every kind of transaction, in the project if one is given, with its keepers
        /// </summary>
        public static Warehouse Warehouse(InventoryEntities context, WarehouseStatus status, Project project, params aspnet_Users[] keepers)
        {
            string name = NewName("Test store");
            // Both document counters start at zero within the current two-digit year.
            string codes = DateTime.Now.ToString("yy") + "-00000";
            Warehouse warehouse = new Warehouse { Code = name.Substring(name.Length - 8), Name = name, CurrentInCode = codes, CurrentOutCode = codes };
            // The enum is cast outside the query, since the lambda is sent to the database.
            int statusId = (int)status;
            warehouse.WarehouseStatus = context.WarehouseStatus.First(s => s.ID == statusId);
            foreach (TransactionType type in context.TransactionType)
                warehouse.TransactionType.Add(type);
            if (project != null)
                warehouse.ProjectWarehouse.Add(new ProjectWarehouse { Project = project });
            foreach (aspnet_Users keeper in keepers)
                warehouse.WarehouseUsers.Add(new WarehouseUsers { aspnet_Users = keeper });
            context.AddToWarehouse(warehouse);
            return warehouse;
        }

        /// <summary>
        /// The signed-in user's key, as the membership service gives it to the page
        /// </summary>
        public static Guid CurrentUserId()
        {
            // First throws if the signed-in name has no user row.
            string name = HttpContext.Current.User.Identity.Name;
            using (var context = new InventoryEntities())
                return context.aspnet_Users.First(u => u.UserName == name).UserId;
        }

        public static DateTime UniqueDate()
        {
            // Seeding from a Guid keeps quick successive calls from sharing a seed. The offset is
            // 0 to 19999 days, about 54 years.
            return new DateTime(1990, 1, 1).AddDays(new Random(Guid.NewGuid().GetHashCode()).Next(20000));
        }

        /// <summary>
        /// Runs the action as the page of another signed-in user would, then signs testuser in again
        /// </summary>
        public static void RunAs(string userName, Action action)
        {
            // The user is restored in finally, so a failing assertion never leaves another user
            // signed in for later tests.
            IPrincipal signedIn = HttpContext.Current.User;
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(userName, "Forms"), new string[0]);
            try
            {
                action();
            }
            finally
            {
                HttpContext.Current.User = signedIn;
            }
        }
    }

    /// <summary>
    /// A request of the site: the action on a thread of its own with the signed-in user's HTTP context, as ASP.NET serves each request
    /// </summary>
    internal class Request
    {
        private readonly Thread thread;
        private Exception error;

        public Request(Action action)
        {
            // The context is taken on the calling thread and set on the new one, so the action
            // sees the same signed-in user.
            HttpContext site = HttpContext.Current;
            thread = new Thread(() =>
            {
                HttpContext.Current = site;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // An exception escaping a thread would end the test process. It is kept and
                    // rethrown by End instead.
                    error = e;
                }
            }) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Waits for the request's end: a request that hangs or throws fails the test
        /// </summary>
        public void End()
        {
            // After a timeout the thread keeps running in the background.
            Assert.IsTrue(thread.Join(TimeSpan.FromSeconds(30)), "the request never ends");
            if (error != null)
                throw new AssertFailedException("the request failed: " + error, error);
        }

        public static void Run(Action action)
        {
            // This starts the request and waits for it, so nothing runs concurrently. Overlapping
            // requests need several Requests started before End.
            new Request(action).End();
        }
    }
}
