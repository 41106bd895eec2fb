/*
 * Data holder for a labor level: code, name, a direct flag, a cost type name, and its labor job as
 * id and object.
 */
namespace Inventory.Business.DomainObjects
{
    public class LaborLevel
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsDirect { get; set; }
        public string CostTypeName { get; set; }
        public int LaborJobID { get; set; }
        public LaborJob LaborJob { get; set; }
    }
}
