/*
 * Declares two empty classes; the first adds nothing to FilterMessage.
 */
namespace Inventory.Business.DomainObjects
{
    public class PurchaseOrderReceivingFilterMessage : FilterMessage
    {

    }
    public class CopyOfPurchaseOrderReceivingFilterMessage 
    {

    }
}
