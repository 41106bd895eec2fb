/*
 * Carries a Type and a SunCode as public fields, mirroring two IndirectCostType properties.
 */
namespace Inventory.Business.DomainObjects
{
    public class IndirectCostTypeFilterationOptions
    {
        public string Type;
        public string SunCode;
        public IndirectCostTypeFilterationOptions()
        {
        }
    }

}
