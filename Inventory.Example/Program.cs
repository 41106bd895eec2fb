using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Web;
using Inventory.Business.API;
using Inventory.DAL;
using DAL = Inventory.DAL;
using DO = Inventory.Business.DomainObjects;

namespace Inventory.Example
{
    /// <summary>
    /// Runs the back end as its web application does: the site's part (its configuration and a signed-in
    /// store keeper), the master data that the scaffolded pages would enter (a project, two warehouses
    /// linked to it, materials with their unit), then the core warehouse path through the business API:
    /// an opening balance for the first warehouse, part of it transferred to the second warehouse and
    /// received there, and an adjustment. At the end it prints what the database holds for each warehouse.
    /// </summary>
    internal static class Program
    {
        private const string StoreKeeper = "storekeeper";

        private static readonly string[][] Materials =
        {
            new[] { "EX-CEM", "Cement, 50 kg bag" },
            new[] { "EX-STL", "Steel bar, 12 mm" },
            new[] { "EX-PNT", "Paint, 20 l can" }
        };

        private static void Main()
        {
            SignIn(StoreKeeper);

            DAL.Warehouse first, second;
            int[] materials;
            using (var context = new InventoryEntities())
            {
                var keeper = User(context, StoreKeeper);
                int run = context.Project.Count(p => p.Code.StartsWith("EX-")) + 1;
                var project = new DAL.Project { Code = "EX-" + run, Name = "Example project " + run };
                first = NewWarehouse(context, project, keeper, "EX" + run + "A", "Main store " + run);
                second = NewWarehouse(context, project, keeper, "EX" + run + "B", "Site store " + run);
                var unit = context.UOM.FirstOrDefault(u => u.Code == "PC") ?? new DAL.UOM { Code = "PC", Name = "Piece" };
                var items = Materials.Select(m => Material(context, m[0], m[1], unit)).ToList();
                context.SaveChanges();
                materials = items.Select(m => m.ID).ToArray();
                Console.WriteLine("Project {0} with warehouses {1} and {2}, kept by {3}", project.Code, first.Code, second.Code, StoreKeeper);
            }

            // The opening balance of the first warehouse: quantities and unit costs.
            var openingBalances = new OpeningBalanceTransaction();
            var openingBalance = new DO.OpeningBalance { CreationDate = DateTime.Now, Warehouse = first.ID };
            decimal[][] balance = { new[] { 100m, 5.00m }, new[] { 50m, 12.40m }, new[] { 20m, 31.75m } };
            for (int i = 0; i < materials.Length; i++)
                openingBalance.Items.Add(new DO.OBMaterialItem { Id = materials[i], Area = DO.Area.Inventory, Quantity = balance[i][0], Cost = balance[i][1], Total = balance[i][0] * balance[i][1] });
            Check(openingBalances.Create(openingBalance), "opening balance created");
            Check(openingBalances.Commit(openingBalances.GetById(openingBalance.Id.Value)), "opening balance committed");

            // 40 bags of cement sent to the second warehouse at the first warehouse's average cost, then received there.
            int firstStore = first.ProjectWarehouse.First().ID, secondStore = second.ProjectWarehouse.First().ID;
            var transfers = new TransferTransaction();
            var transfer = new DO.Transfer { CreateDate = DateTime.Now, Title = "Cement for the site", SendingWarehouse = firstStore, RecievingWarehouse = secondStore, OutManualNumber = "EX-OUT" };
            transfer.Items.Add(new DO.TransferMaterialItem { Id = materials[0], Area = DO.Area.Inventory, Quantity = 40, Cost = AverageCost(first.ID, materials[0]) });
            Check(transfers.Send(transfer), "transfer sent");
            var received = transfers.GetById(transfer.Id);
            received.InManualNumber = "EX-IN";
            received.ReceivedDate = DateTime.Now;
            Check(transfers.Receive(received), "transfer received");
            received = transfers.GetById(transfer.Id);
            Console.WriteLine("Transfer {0} -> {1}", received.OutFullCode, received.InFullCode);

            // 3 steel bars found damaged and written off in the first warehouse.
            var adjustments = new AdjustmentTransaction();
            var adjustment = new DO.Adjustment { CreationDate = DateTime.Now, Warehouse = first.ID, Comment = "Damaged steel bars" };
            adjustment.Items.Add(new DO.AdjMaterialItem { Id = materials[1], Area = DO.Area.Inventory, Deduct = 3, CurrentQuantity = 50 });
            Check(adjustments.Create(adjustment), "adjustment created");
            Check(adjustments.Commit(adjustments.GetById(adjustment.Id.Value)), "adjustment committed");

            using (var context = new InventoryEntities())
                foreach (var warehouse in new[] { first, second })
                {
                    Console.WriteLine();
                    Console.WriteLine("{0} ({1}), {2}", warehouse.Name, warehouse.Code, context.Warehouse.Include("WarehouseStatus").First(w => w.ID == warehouse.ID).WarehouseStatus.Name);
                    Console.WriteLine("  {0,-8} {1,-20} {2,10} {3,10} {4,12}", "code", "material", "inventory", "on site", "avg. cost");
                    foreach (var line in context.WarehouseMaterial.Include("Material").Where(wm => wm.Warehouse.ID == warehouse.ID).OrderBy(wm => wm.Material.Code))
                        Console.WriteLine("  {0,-8} {1,-20} {2,10:0.##} {3,10:0.##} {4,12:0.0000}", line.Material.Code, line.Material.Name, line.InventoryQuantity, line.OnSiteQuantity, line.AvgCost);
                }
        }

        // The site's part: ASP.NET runs the application with the site's configuration and the signed-in user.
        private static void SignIn(string userName)
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null))
            {
                User = new GenericPrincipal(new GenericIdentity(userName), new string[0])
            };
        }

        // The user as the sign-in service keeps him.
        private static DAL.aspnet_Users User(InventoryEntities context, string name)
        {
            var user = context.aspnet_Users.FirstOrDefault(u => u.LoweredUserName == name);
            if (user != null)
                return user;
            user = DAL.aspnet_Users.Createaspnet_Users(Guid.NewGuid(), name, name, false, DateTime.Now);
            user.aspnet_Applications = context.aspnet_Applications.FirstOrDefault(a => a.LoweredApplicationName == "/")
                ?? DAL.aspnet_Applications.Createaspnet_Applications("/", "/", Guid.NewGuid());
            context.AddToaspnet_Users(user);
            return user;
        }

        // A new warehouse of the project, open to every warehouse transaction and kept by the store keeper.
        private static DAL.Warehouse NewWarehouse(InventoryEntities context, DAL.Project project, DAL.aspnet_Users keeper, string code, string name)
        {
            string codes = DateTime.Now.ToString("yy") + "-00000";
            var warehouse = new DAL.Warehouse { Code = code, Name = name, CurrentInCode = codes, CurrentOutCode = codes };
            warehouse.WarehouseStatus = context.WarehouseStatus.First(s => s.ID == (int)DO.WarehouseStatus.New);
            foreach (var type in context.TransactionType)
                warehouse.TransactionType.Add(type);
            warehouse.ProjectWarehouse.Add(new DAL.ProjectWarehouse { Project = project });
            warehouse.WarehouseUsers.Add(new DAL.WarehouseUsers { aspnet_Users = keeper });
            context.AddToWarehouse(warehouse);
            return warehouse;
        }

        private static DAL.Material Material(InventoryEntities context, string code, string name, DAL.UOM unit)
        {
            var material = context.Material.FirstOrDefault(m => m.Code == code);
            if (material == null)
                context.AddToMaterial(material = new DAL.Material { Code = code, Name = name, UOM = unit });
            return material;
        }

        private static decimal AverageCost(int warehouseId, int materialId)
        {
            using (var context = new InventoryEntities())
                return context.WarehouseMaterial.First(wm => wm.Warehouse.ID == warehouseId && wm.Material.ID == materialId).AvgCost;
        }

        private static void Check(bool done, string what)
        {
            if (!done)
                throw new InvalidOperationException("The business API refused: " + what);
            Console.WriteLine(what);
        }
    }
}
