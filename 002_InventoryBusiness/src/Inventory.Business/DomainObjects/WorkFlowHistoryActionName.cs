/*
 * Lists the actions a workflow history entry can record, numbered from zero.
 */
namespace Inventory.Business.DomainObjects
{
    public enum WorkFlowHistoryActionName
    {
        Submitted = 0,
        Approved = 1,
        Rejected = 2
    }
}
