/*
 * Holds optional code and name values as public fields for filtering.
 */
namespace Inventory.Business.DomainObjects
{
    public class EquipmentClassificationFilterationOptions
    {
        #region Fields

        public string Code;
        public string Name;

        #endregion
    }
}
