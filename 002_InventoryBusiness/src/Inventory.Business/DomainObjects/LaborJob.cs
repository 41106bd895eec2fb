/*
 * Data holder for a labor job: code, name, and its division as id, name and Division object.
 */
namespace Inventory.Business.DomainObjects
{
    public class LaborJob
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int DivisionID { get; set; }
        public string DivisionName { get; set; }
        public Division Division { get; set; }
    }
}
