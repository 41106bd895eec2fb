/*
 * Plain data holder for a city's ID, name and country ID. It has an empty constructor and a full
 * one, and its properties are virtual so derived types can override them.
 */
namespace Inventory.Business.DomainObjects
{
    public class City
    {
        private int iD;


        private string name;
        private int countryId;

        public City()
        {
        }

        /// <summary>
        /// Copies the three values as given, with no validation; a null name is stored unchanged.
        /// </summary>
        public City(int iD,
                    string name,
                    int countryId)
        {
            this.iD = iD;
            this.name = name;
            this.countryId = countryId;
        }

        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual int CountryId
        {
            get { return countryId; }
            set { countryId = value; }
        }
    }
}
