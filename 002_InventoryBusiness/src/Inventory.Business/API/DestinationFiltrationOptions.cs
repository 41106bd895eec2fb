/*
 * Carries four nullable filter values (two warehouse statuses, a transaction type and a company
 * ID), each null until assigned. The class only stores them and applies none of them itself.
 */
namespace Inventory.Business.API
{
    public class DestinationFiltrationOptions
    {
        private Business.DomainObjects.WarehouseStatus? warehouseStatus;

        public Business.DomainObjects.WarehouseStatus? WarehouseStatus
        {
            get { return warehouseStatus; }
            set { warehouseStatus = value; }
        }

        /// <summary>
        /// A second status slot of the same enum type, set independently of WarehouseStatus;
        /// nothing here requires the two to differ or both to be present.
        /// </summary>
        private Business.DomainObjects.WarehouseStatus? secondryWarehouseStatus;

        public Business.DomainObjects.WarehouseStatus? SecondryWarehouseStatus
        {
            get { return secondryWarehouseStatus; }
            set { secondryWarehouseStatus = value; }
        }

        private Business.DomainObjects.WarehouseTransactionType? transactionType;

        public Business.DomainObjects.WarehouseTransactionType? TransactionType
        {
            get { return transactionType; }
            set { transactionType = value; }
        }

        private int? companyID;

        public int? CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }


    }
}
