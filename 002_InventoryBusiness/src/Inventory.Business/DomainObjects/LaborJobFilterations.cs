/*
 * Filter values for labor jobs: code, name and an optional division id.
 */
namespace Inventory.Business.DomainObjects
{
    public class LaborJobFilterations
    {
        public string code { get; set; }
        public string name { get; set; }
        public int? divisionID { get; set; }
    }
}
