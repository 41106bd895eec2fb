using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.Services;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for AveragePriceQuantityServiceTest and is intended
    ///to contain all AveragePriceQuantityServiceTest Unit Tests
    ///</summary>
    [TestClass()]
    public class AveragePriceQuantityServiceTest
    {
        /// <summary>
        ///A test for CalculateThenUpdateWarehouse
        ///</summary>
        [TestMethod()]
        public void CalculateThenUpdateWarehouseTheTwoArgumentTestTheEmptyLists()
        {
            QuantityChange qChange = new QuantityChange();
            qChange.Warehouse = 1;

            PriceQuantityChange keptPrice = new PriceQuantityChange();

            // Matches qChange's warehouse; no other fields are set on either change.
            keptPrice.Warehouse = 1;

            ICommitable result = AveragePriceQuantityService.CalculateThenUpdateWarehouse(qChange, keptPrice);
            // The test passes only if committing the returned result reports true for these
            // otherwise default-constructed changes.
            Assert.IsTrue(result.Commit());
        }
    }
}
