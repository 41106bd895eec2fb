/*
 * Holds nullable warehouse, transaction-type and destination filters plus two boolean switches for
 * a project listing. The constructor fixes the starting state, and the class does no filtering
 * itself.
 */
namespace Inventory.Business.API
{
    public class ProjectFiltrationOptions
    {
        public ProjectFiltrationOptions()
        {
            // Explicit null matches the field's default value, so a new instance carries no
            // transaction-type filter.
            WarehouseTransactionType = null;
            // This is the only member that starts true, so a bare new instance includes indirectly
            // related projects unless a caller turns the flag off, while IsPageInReadOnlyMode
            // starts false.
            ShowProjectsWithIndirectRelactionWithUser = true;
        }
        private int? warehousesID;

        public int? WarehousesID
        {
            get { return warehousesID; }
            set { warehousesID = value; }
        }

        private DomainObjects.WarehouseTransactionType? warehouseTransactionType;

        public DomainObjects.WarehouseTransactionType? WarehouseTransactionType
        {
            get { return warehouseTransactionType; }
            set { warehouseTransactionType = value; }
        }
        private int? destinationID;

        public int? DestinationID
        {
            get { return destinationID; }
            set { destinationID = value; }
        }
        private bool isPageInReadOnlyMode;

        public bool IsPageInReadOnlyMode
        {
            get { return isPageInReadOnlyMode; }
            set { isPageInReadOnlyMode = value; }
        }

        private bool showProjectsWithIndirectRelactionWithUser;

        public bool ShowProjectsWithIndirectRelactionWithUser
        {
            get { return showProjectsWithIndirectRelactionWithUser; }
            set { showProjectsWithIndirectRelactionWithUser = value; }
        }
    }
}
