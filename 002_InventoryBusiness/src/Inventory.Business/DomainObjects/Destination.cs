/*
 * A data holder for a destination: name, code, a data-layer company, a city, and an optional id
 * that stays null until assigned.
 */
namespace Inventory.Business.DomainObjects
{
    public class Destination
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public Inventory.DAL.Company Company { get; set; }
        public City City { get; set; }
        public int? ID { get; set; }
    }
}
