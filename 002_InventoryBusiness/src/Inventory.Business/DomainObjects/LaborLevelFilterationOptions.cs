/*
 * Public fields carrying code, name and optional job, cost-type and division values.
 */
namespace Inventory.Business.DomainObjects
{
    public class LaborLevelFilterationOptions
    {
        public string Code;
        public string Name;
        public int? JobID;
        public bool? CostType;
        public int? DivisionID;



    }
}
