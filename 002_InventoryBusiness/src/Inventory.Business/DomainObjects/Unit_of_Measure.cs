/*
 * Plain holder for a unit of measure's name, integer ID and code, with no validation.
 */
namespace Inventory.Business.DomainObjects
{
    public class UnitofMeasure
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private int id;
        public int ID { get { return id; } set { id = value; } }

        private string code;
        public string Code { get { return code; } set { code = value; } }
    }
}
