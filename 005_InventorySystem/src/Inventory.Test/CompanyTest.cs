/*
 * Inserts a company linked to the city, country and currency with id 1, then deletes it by the id
 * the insert stored. A static field carries that id between the two tests within one run, and the
 * delete test runs the insert itself when no id has been stored yet.
 */
using System.Linq;
using System.Data.Objects;
using Inventory.DAL;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for CompanyTest and is intended
    ///to contain all CompanyTest Unit Tests
    ///</summary>
    [TestClass()]
    public class CompanyTest
    {
        #region Properties

        /// <summary>
        /// Static because MSTest creates a new instance per test; an instance field would still be
        /// 0 when the delete test starts.
        /// </summary>
        private static int companyID;

        public int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }
        #endregion

        [TestMethod]
        public void CompanyInsertTest()
        {
            InventoryEntities context = new InventoryEntities();
            Company company = new Company();

            company.Address = "UnitTest Address";
            company.City = context.City.Where(i => i.ID == 1).First();
            company.Country = context.Country.Where(i => i.ID == 1).First();
            company.Currency = context.Currency.Where(i => i.ID == 1).First();
            company.Name = "UnitTest Company";
            company.Phone = "0100000000";
            company.Website = "http://www.google.com";

            context.AddToCompany(company);

            // The code is generated while the lock is held, and the lock is released only after
            // SaveChanges has written the row and assigned its id.
            company.Lock();
            company.GenerateCode();

            context.SaveChanges();

            company.ReleaseLock();

            CompanyID = company.ID;

            Assert.IsTrue(company.ID > 0);
        }
        [TestMethod]
        public void CompanyDeleteTest()
        {
            InventoryEntities context = new InventoryEntities();
            if (this.CompanyID == 0)
                CompanyInsertTest();
            int companyID = this.CompanyID;
            Company companyToDelete = context.Company.Where(i => i.ID == companyID).First();

            context.DeleteObject(companyToDelete);
            context.SaveChanges();

            Company deleted = context.Company.Where(i => i.ID == companyID).FirstOrDefault();

            Assert.IsNull(deleted);
        }
    }
}
