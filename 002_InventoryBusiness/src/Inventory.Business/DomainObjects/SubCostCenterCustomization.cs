/*
 * Declares an empty domain class with no fields, properties or methods.
 */
namespace Inventory.Business.DomainObjects
{
    public class SubCostCenterCustomization
    {
    }
}
