/*
 * Declares an internal class with only an empty public constructor.
 */
namespace Inventory.DAL.PartialClasses
{
    internal class PurchaseRequestHistory
    {
        public PurchaseRequestHistory()
        {
        }
    }
}
