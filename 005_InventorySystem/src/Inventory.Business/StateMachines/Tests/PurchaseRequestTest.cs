/*
 * Exercises the API PurchaseRequest save path inside an ASP.NET host. It picks a warehouse and one
 * of that warehouse's projects from lookup data, builds an open purchase request tied to them,
 * saves it, and checks that a positive ID was written back. The test depends on live data: at
 * least two warehouses must exist, and at least two projects must exist for the chosen warehouse.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UnitTesting.Web;
using Inventory.Business.Services;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using System.Data.Linq;
using System.Web.Routing;

namespace Inventory.Business.StateMachines.Tests
{
    /// <summary>
    ///This is a test class for PurchaseRequestTest and is intended
    ///to contain all PurchaseRequestTest Unit Tests
    ///</summary>
    [TestClass()]
    public class PurchaseRequestTest
    {


        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get;
            set;
        }



        /// <summary>
        ///A test for Save
        ///</summary>
        [Credential("testuser", "password-placeholder"),
        UrlToTest("http://localhost:3812"),
        AspNetDevelopmentServerHost("D:\\Work\\SampleProject\\SourceCode\\Inventory.UI"),
        HostType("ASP.NET"),
        TestMethod()
        ]
        public void SaveTest()
        {
            // Breaks into the debugger only when one is attached, so a normal run goes straight
            // through.
            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();

            List<Inventory.Business.DomainObjects.Warehouse> warehouseList = LookupFacade.GetWarehouses();
            // Index 1 takes the second warehouse, so with fewer than two entries this throws
            // ArgumentOutOfRangeException.
            int warehouseId = warehouseList[1].ID;

            // Projects are filtered by the chosen warehouse, so the project picked belongs to it;
            // index 1 again needs at least two entries.
            List<Inventory.Business.DomainObjects.Project> projectList = LookupFacade.GetProjects(new ProjectFiltrationOptions { WarehousesID = warehouseId });
            int ProjectID = projectList[1].ID;
            
            Inventory.Business.API.PurchaseRequest target = new Inventory.Business.API.PurchaseRequest();
            // ID starts at 0, and the final assertion passes only if Save replaces it.
            // ProjectWarehouseId is resolved from the warehouse and project pair through the same
            // API object before saving.
            Inventory.Business.DomainObjects.PurchaseRequest purchaseRequest = new Inventory.Business.DomainObjects.PurchaseRequest
            {
                Comment = "unit testing",
                ID = 0,
                TempWarehouseID=warehouseId,
                TempProjectID=ProjectID,
                DatePlaced = DateTime.Now,
                Description = "Unit testing description",
                ProjectWarehouseId = target.GetProjectWarehouseId(warehouseId, ProjectID),
                PurchaseRequestStatus = PurchaseRequestStatus.Open
            };
            
            target.Save(purchaseRequest);

            // The only check is that Save wrote a positive ID back onto the object it was given.
            Assert.IsTrue((purchaseRequest.ID > 0));
        }

    }
}
