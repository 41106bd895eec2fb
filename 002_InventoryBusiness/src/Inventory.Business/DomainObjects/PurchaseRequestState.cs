/*
 * Maps each purchase request state to its display text from the GlobalResource.PurchaseRequest
 * resources.
 */
using GlobalResource;

namespace Inventory.Business.DomainObjects
{
    public static class PurchaseRequestStateExtensionMethods
    {
        /// <summary>
        /// A state added to the enum needs its own case here, or it will display as an empty
        /// string.
        /// </summary>
        public static string ToUserFriendlyString(this PurchaseRequestState state)
        {
            // Seven states are mapped. Any other value, such as an integer cast to the enum,
            // yields an empty string instead of throwing.
            switch (state)
            {
                case PurchaseRequestState.Initialized:
                    return GlobalResource.PurchaseRequest.StateInitialized;
                case PurchaseRequestState.InLogistics:
                    return GlobalResource.PurchaseRequest.StateInLogistics;
                case PurchaseRequestState.InCenteralPurchasingDepartment:
                    return GlobalResource.PurchaseRequest.StateInCenteralPurchasingDepartment;
                case PurchaseRequestState.InOnSitePurchasingDepartment:
                    return GlobalResource.PurchaseRequest.StateInOnSitePurchasingDepartment;
                case PurchaseRequestState.FinishedAsCenteralPO:
                    return GlobalResource.PurchaseRequest.StateFinishedAsCenteralPO;
                case PurchaseRequestState.FinishedAsOnsitePO:
                    return GlobalResource.PurchaseRequest.StateFinishedAsOnsitePO;
                case PurchaseRequestState.Rejected:
                    return GlobalResource.PurchaseRequest.StateRejected;
                default:
                    return "";
            }

        }
    }
}
