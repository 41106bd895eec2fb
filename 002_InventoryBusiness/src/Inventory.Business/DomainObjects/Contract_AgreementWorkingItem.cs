/*
 * Data holder for a working item: name, a serial as text and as integer, and its unit of measure's
 * id and name.
 */
namespace Inventory.Business.DomainObjects
{
    public class Contract_AgreementWorkingItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Serial { get; set; }
        public int Serialint { get; set; }
        public int UnitofMeasureID { get; set; }
        public string UnitOfMeasureName { get; set; }
    }
}
