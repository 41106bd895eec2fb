using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for DatabaseSetup and is intended
    ///to contain all DatabaseSetup Unit Tests
    ///</summary>
    [TestClass()]
    public class DatabaseSetup
    {
    }
}
