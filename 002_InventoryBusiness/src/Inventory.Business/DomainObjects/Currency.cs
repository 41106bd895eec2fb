/*
 * Describes a currency by name and ID, linked to its country.
 */
namespace Inventory.Business.DomainObjects
{
    public class Currency
    {
        public Country Country { get; set; }
        public string Name { get; set; }
        public int ID { get; set; }
    }
}
