/*
 * Collects optional warehouse filters as nullable values, where null means unused, plus a bypass
 * flag. TurnOffAllFilters reduces them to one answer: whether a query should skip filtering
 * entirely. The constructor sets the bypass flag to false rather than leaving it null.
 */
namespace Inventory.Business.API
{
    public class WarehouseFiltrationOptions
    {
        public WarehouseFiltrationOptions()
        {
            WarehouseTransactionType = null;
            // False, not null, so the bypass has a value from the start. In TurnOffAllFilters a
            // false bypass ORs in nothing and leaves the result to the other filters.
            BypassAnyFiltrationOption = false;
        }

        private bool? limitByCurrentUser;

        public bool? LimitByCurrentUser
        {
            get { return limitByCurrentUser; }
            set { limitByCurrentUser = value; }
        }
        private Business.DomainObjects.WarehouseStatus? warehouseStatus;

        public Business.DomainObjects.WarehouseStatus? WarehouseStatus
        {
            get { return warehouseStatus; }
            set { warehouseStatus = value; }
        }
        private Business.DomainObjects.WarehouseTransactionType? warehouseTransactionType;

        public Business.DomainObjects.WarehouseTransactionType? WarehouseTransactionType
        {
            get { return warehouseTransactionType; }
            set { warehouseTransactionType = value; }
        }

        private int? projectWarehouseID;

        public int? ProjectWarehouseID
        {
            get { return projectWarehouseID; }
            set { projectWarehouseID = value; }
        }

        private int? warehouseID;

        public int? WarehouseID
        {
            get { return warehouseID; }
            set { warehouseID = value; }
        }

        private bool? hasMaterialsWithQuantities;

        public bool? HasMaterialsWithQuantities
        {
            get { return hasMaterialsWithQuantities; }
            set { hasMaterialsWithQuantities = value; }
        }

        private int? destinationId;

        public int? DestinationId
        {
            get { return destinationId; }
            set { destinationId = value; }
        }
        
        private int? physicalInventoryID;

        public int? PhysicalInventoryID
        {
            get { return physicalInventoryID; }
            set { physicalInventoryID = value; }
        }        

        private bool? bypassAnyFiltrationOption;

        public bool? BypassAnyFiltrationOption
        {
            get { return bypassAnyFiltrationOption; }
            set { bypassAnyFiltrationOption = value; }
        }

        /// <summary>
        /// Returns true when none of the eight nullable filters has a value, or when the bypass is
        /// explicitly true. For example, all filters unset gives true; WarehouseID = 5 gives false;
        /// WarehouseID = 5 with bypass true gives true again. Only HasValue is tested, so a filter
        /// set to false or 0 still counts as active.
        /// </summary>
        public bool TurnOffAllFilters()
        {
            bool turnedOffAll = true;
            turnedOffAll &= !DestinationId.HasValue;
            turnedOffAll &= !HasMaterialsWithQuantities.HasValue;
            turnedOffAll &= !LimitByCurrentUser.HasValue;
            turnedOffAll &= !PhysicalInventoryID.HasValue;
            turnedOffAll &= !ProjectWarehouseID.HasValue;
            turnedOffAll &= !WarehouseID.HasValue;
            turnedOffAll &= !WarehouseStatus.HasValue;
            turnedOffAll &= !WarehouseTransactionType.HasValue;
            // The OR runs last, so an explicit true bypass overrides any set filters, while a null
            // or false bypass leaves the AND result unchanged.
            turnedOffAll |= BypassAnyFiltrationOption.HasValue ? (bool)BypassAnyFiltrationOption : false;

            return turnedOffAll;
        }
    }
}
