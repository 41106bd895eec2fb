using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for DalExtensionsTest and is intended
    ///to contain all DalExtensionsTest Unit Tests
    ///</summary>
    [TestClass()]
    public class DalExtensionsTest
    {
        /// <summary>
        ///A test for FullCodeTest
        ///</summary>
        [TestMethod()]
        public void FullCodeTest()
        {
        }
    }
}
