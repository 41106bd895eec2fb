/*
 * Holds one optional country ID for filtering cities, where null means no country is set.
 */
namespace Inventory.Business.API
{
    public class CityFiltrationOptions
    {
        public CityFiltrationOptions()
        {
        }
        private int? countryID;

        public int? CountryID
        {
            get { return countryID; }
            set { countryID = value; }
        }
    }
}
