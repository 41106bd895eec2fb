/*
 * Represents a country by id and name, together with the id of its currency, as a plain data
 * object. The parameterless constructor leaves the name null and both ids zero.
 */
namespace Inventory.Business.DomainObjects
{    
    public class Country
    {
        public Country() { }
        public Country(int iD, string name, int currencyId)
        {
            this.iD = iD;
            this.name = name;
            this.currencyId = currencyId;
        }

        private int iD;
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private string name;
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        private int currencyId;
        public virtual int CurrencyId
        {
            get { return currencyId; }
            set { currencyId = value; }
        }
    }
}
