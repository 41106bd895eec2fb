using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.Business.API;
using Inventory.Business.DomainObjects;
using System.Data.Objects;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for IssueToCcTest and is intended
    ///to contain all IssueToCcTest Unit Tests
    ///</summary>
    [TestClass()]
    public class IssueToCcTest
    {
        /// <summary>
        ///A test for Insert
        ///</summary>
        [TestMethod()]
        public void InsertTest()
        {
        }
    }
}
