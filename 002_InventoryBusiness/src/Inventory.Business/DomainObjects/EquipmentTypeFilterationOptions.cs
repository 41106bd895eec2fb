/*
 * Public fields for filtering equipment types; GetList skips any criterion whose field is null.
 */
namespace Inventory.Business.DomainObjects
{
    public class EquipmentTypeFilterationOptions
    {
        public string Code;
        public string Name;
        public int? ClassificationID;
    }
}
