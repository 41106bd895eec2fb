/*
 * Lists workflow states in groups, each prefixed by its kind and running from a draft state to a
 * completed or approved one.
 */
namespace Inventory.Business.DomainObjects
{
    public enum WorkFlowState
    {
        SubContractor_Draft = 1,
        SubContractor_DestinationFinancial = 2,
        SubContractor_Completed = 3,

        Contract_Draft = 4,
        Contract_ContractingApproval = 5,
        Contract_Approved = 6,
        /// <summary>
        /// Values are explicit and not in listing order: 12 and 13 follow 6 here, so sorting by
        /// value differs from sorting by declaration.
        /// </summary>
        Contract_InProgress = 12,
        Contract_Completed = 13,

        ProgressBilling_Draft = 7,
        ProgressBilling_ProjectTechnicalOfficeApproval = 8,
        ProgressBilling_ProjectAccountantApproval = 9,
        ProgressBilling_Approved = 11,


        ProgressBillingStatement_Draft = 14,
        ProgressBillingStatement_ProjectManagerApproval = 15,
        ProgressBillingStatement_CCDepartmentApproval = 16,
        ProgressBillingStatement_ConstructionApproval = 17,
        ProgressBillingStatement_FinancialControlApproval = 18,
        ProgressBillingStatement_Approved = 19
    }
}
