/*
 * Inserts and deletes one country, city and currency each in the live database, with one test per
 * action. Each insert stores the new row's id in a static field, which outlives the per-test class
 * instance, and the matching delete test reads it. A delete therefore removes the inserted row
 * only when its insert ran earlier in the same run. The delete tests assert nothing: they pass
 * unless the query or SaveChanges throws.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Inventory.DAL;

namespace Inventory.Test
{
    /// <summary>
    ///This is a test class for MasterDataTest and is intended
    ///to contain all MasterDataTest Unit Tests
    ///</summary>
    [TestClass()]
    public class MasterDataTest
    {
        #region Properties

        /// <summary>
        /// Zero until CountryInsertTest stores an id.
        /// </summary>
        private static int countryID;

        public int CountryID
        {
            get { return countryID; }
            set { countryID = value; }
        }

        private static int cityID;

        public int CityID
        {
            get { return cityID; }
            set { cityID = value; }
        }

        private static int currencyID;

        public int CurrencyID
        {
            get { return currencyID; }
            set { currencyID = value; }
        }
        #endregion

        [TestMethod]
        public void CountryInsertTest()
        {
            InventoryEntities context = new InventoryEntities();
            Country country = new Country();

            country.Name = "UnitTest Country";

            context.AddToCountry(country);
            context.SaveChanges();
            // The id read after SaveChanges is the one CountryDeleteTest will look up.
            CountryID = country.ID;
            Assert.IsTrue(country.ID > 0);
        }
        [TestMethod]
        public void CountryDeleteTest()
        {
            InventoryEntities context = new InventoryEntities();
            int entityID = CountryID;
            var entityToDelete = context.Country.Where(i => i.ID == entityID).FirstOrDefault();
            // When no row has this id, for example when the id is still 0 because the insert test
            // has not run, nothing is marked for deletion and SaveChanges has no change to write.
            if (entityToDelete != null)
                context.DeleteObject(entityToDelete);
            context.SaveChanges();
        }

        [TestMethod]
        public void CityInsertTest()
        {
            InventoryEntities context = new InventoryEntities();
            City entity = new City();

            entity.Name = "UnitTest City";

            context.AddToCity(entity);
            context.SaveChanges();
            // CityDeleteTest looks up this id; it stays set for the rest of the run because the
            // backing field is static.
            CityID = entity.ID;
            Assert.IsTrue(entity.ID > 0);
        }
        [TestMethod]
        public void CityDeleteTest()
        {
            InventoryEntities context = new InventoryEntities();
            int entityID = CityID;
            var entityToDelete = context.City.Where(i => i.ID == entityID).FirstOrDefault();
            if (entityToDelete != null)
                context.DeleteObject(entityToDelete);
            context.SaveChanges();
        }

        [TestMethod]
        public void CurrencyInsertTest()
        {
            InventoryEntities context = new InventoryEntities();
            Currency entity = new Currency();

            entity.Name = "UT";

            context.AddToCurrency(entity);
            context.SaveChanges();
            // Stored for CurrencyDeleteTest, in the same way the country and city inserts store
            // ids for their deletes.
            CurrencyID = entity.ID;
            Assert.IsTrue(entity.ID > 0);
        }
        [TestMethod]
        public void CurrencyDeleteTest()
        {
            InventoryEntities context = new InventoryEntities();
            int entityID = CurrencyID;
            var entityToDelete = context.Currency.Where(i => i.ID == entityID).FirstOrDefault();
            if (entityToDelete != null)
                context.DeleteObject(entityToDelete);
            context.SaveChanges();
        }

        [TestMethod()]
        public void TestMethod1()
        {
        }


    }
}
