/*
 * Lists five workflow history kinds, with explicit values from one to five.
 */
namespace Inventory.Business.DomainObjects
{
    public enum WorkFlowHistoryType
    {
        SubContractor = 1,
        Contract = 2,
        ProgressBilling = 3,
        ProgressBillingStatement = 4,
        Agreement = 5
    }
}
