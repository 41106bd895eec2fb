#pragma warning disable 1591

using System.Data.EntityClient;
using System.Data.Objects;

namespace Inventory.DAL
{
	#region Contexts
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	public class InventoryEntities : ObjectContext
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new InventoryEntities object using the connection string found in the 'InventoryEntities' section of the application configuration file.
		/// </summary>
		public InventoryEntities() : base("name=InventoryEntities", "InventoryEntities")
		{
		}
	
		/// <summary>
		/// Initialize a new InventoryEntities object.
		/// </summary>
		public InventoryEntities(string connectionString) : base(connectionString, "InventoryEntities")
		{
		}
	
		/// <summary>
		/// Initialize a new InventoryEntities object.
		/// </summary>
		public InventoryEntities(EntityConnection connection) : base(connection, "InventoryEntities")
		{
		}
		
		#endregion

        #region ObjectSet Properties
    
        private ObjectQuery<aspnet_Applications> _aspnet_Applications;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Applications> aspnet_Applications
        {
            get
            {
                if ((this._aspnet_Applications == null))
                {
                    this._aspnet_Applications = base.CreateQuery<aspnet_Applications>("[aspnet_Applications]");
                }
                return this._aspnet_Applications;
            }
        }    
    
        private ObjectQuery<aspnet_Membership> _aspnet_Membership;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Membership> aspnet_Membership
        {
            get
            {
                if ((this._aspnet_Membership == null))
                {
                    this._aspnet_Membership = base.CreateQuery<aspnet_Membership>("[aspnet_Membership]");
                }
                return this._aspnet_Membership;
            }
        }    
    
        private ObjectQuery<aspnet_Paths> _aspnet_Paths;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Paths> aspnet_Paths
        {
            get
            {
                if ((this._aspnet_Paths == null))
                {
                    this._aspnet_Paths = base.CreateQuery<aspnet_Paths>("[aspnet_Paths]");
                }
                return this._aspnet_Paths;
            }
        }    
    
        private ObjectQuery<aspnet_PersonalizationAllUsers> _aspnet_PersonalizationAllUsers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_PersonalizationAllUsers> aspnet_PersonalizationAllUsers
        {
            get
            {
                if ((this._aspnet_PersonalizationAllUsers == null))
                {
                    this._aspnet_PersonalizationAllUsers = base.CreateQuery<aspnet_PersonalizationAllUsers>("[aspnet_PersonalizationAllUsers]");
                }
                return this._aspnet_PersonalizationAllUsers;
            }
        }
        private ObjectQuery<aspnet_PersonalizationPerUser> _aspnet_PersonalizationPerUser;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser
        {
            get
            {
                if ((this._aspnet_PersonalizationPerUser == null))
                {
                    this._aspnet_PersonalizationPerUser = base.CreateQuery<aspnet_PersonalizationPerUser>("[aspnet_PersonalizationPerUser]");
                }
                return this._aspnet_PersonalizationPerUser;
            }
        }

        private ObjectQuery<aspnet_Profile> _aspnet_Profile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Profile> aspnet_Profile
        {
            get
            {
                if ((this._aspnet_Profile == null))
                {
                    this._aspnet_Profile = base.CreateQuery<aspnet_Profile>("[aspnet_Profile]");
                }
                return this._aspnet_Profile;
            }
        }    
    
        private ObjectQuery<aspnet_Roles> _aspnet_Roles;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Roles> aspnet_Roles
        {
            get
            {
                if ((this._aspnet_Roles == null))
                {
                    this._aspnet_Roles = base.CreateQuery<aspnet_Roles>("[aspnet_Roles]");
                }
                return this._aspnet_Roles;
            }
        }    
    
        private ObjectQuery<aspnet_SchemaVersions> _aspnet_SchemaVersions;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_SchemaVersions> aspnet_SchemaVersions
        {
            get
            {
                if ((this._aspnet_SchemaVersions == null))
                {
                    this._aspnet_SchemaVersions = base.CreateQuery<aspnet_SchemaVersions>("[aspnet_SchemaVersions]");
                }
                return this._aspnet_SchemaVersions;
            }
        }    
    
        private ObjectQuery<aspnet_Users> _aspnet_Users;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_Users> aspnet_Users
        {
            get
            {
                if ((this._aspnet_Users == null))
                {
                    this._aspnet_Users = base.CreateQuery<aspnet_Users>("[aspnet_Users]");
                }
                return this._aspnet_Users;
            }
        }    
    
        private ObjectQuery<aspnet_WebEvent_Events> _aspnet_WebEvent_Events;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<aspnet_WebEvent_Events> aspnet_WebEvent_Events
        {
            get
            {
                if ((this._aspnet_WebEvent_Events == null))
                {
                    this._aspnet_WebEvent_Events = base.CreateQuery<aspnet_WebEvent_Events>("[aspnet_WebEvent_Events]");
                }
                return this._aspnet_WebEvent_Events;
            }
        }    
    
        private ObjectQuery<ELMAH_Error> _ELMAH_Error;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ELMAH_Error> ELMAH_Error
        {
            get
            {
                if ((this._ELMAH_Error == null))
                {
                    this._ELMAH_Error = base.CreateQuery<ELMAH_Error>("[ELMAH_Error]");
                }
                return this._ELMAH_Error;
            }
        }    
    
        private ObjectQuery<sysdiagrams> _sysdiagrams;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<sysdiagrams> sysdiagrams
        {
            get
            {
                if ((this._sysdiagrams == null))
                {
                    this._sysdiagrams = base.CreateQuery<sysdiagrams>("[sysdiagrams]");
                }
                return this._sysdiagrams;
            }
        }    
    
        private ObjectQuery<Adjustment> _Adjustment;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Adjustment> Adjustment
        {
            get
            {
                if ((this._Adjustment == null))
                {
                    this._Adjustment = base.CreateQuery<Adjustment>("[Adjustment]");
                }
                return this._Adjustment;
            }
        }    
    
        private ObjectQuery<AdjustmentMaterial> _AdjustmentMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AdjustmentMaterial> AdjustmentMaterial
        {
            get
            {
                if ((this._AdjustmentMaterial == null))
                {
                    this._AdjustmentMaterial = base.CreateQuery<AdjustmentMaterial>("[AdjustmentMaterial]");
                }
                return this._AdjustmentMaterial;
            }
        }    
    
        private ObjectQuery<AdjustmentStatus> _AdjustmentStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AdjustmentStatus> AdjustmentStatus
        {
            get
            {
                if ((this._AdjustmentStatus == null))
                {
                    this._AdjustmentStatus = base.CreateQuery<AdjustmentStatus>("[AdjustmentStatus]");
                }
                return this._AdjustmentStatus;
            }
        }    
    
        private ObjectQuery<Area> _Area;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Area> Area
        {
            get
            {
                if ((this._Area == null))
                {
                    this._Area = base.CreateQuery<Area>("[Area]");
                }
                return this._Area;
            }
        }    
    
        private ObjectQuery<AreaMovement> _AreaMovement;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AreaMovement> AreaMovement
        {
            get
            {
                if ((this._AreaMovement == null))
                {
                    this._AreaMovement = base.CreateQuery<AreaMovement>("[AreaMovement]");
                }
                return this._AreaMovement;
            }
        }    
    
        private ObjectQuery<AreaMovementItems> _AreaMovementItems;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AreaMovementItems> AreaMovementItems
        {
            get
            {
                if ((this._AreaMovementItems == null))
                {
                    this._AreaMovementItems = base.CreateQuery<AreaMovementItems>("[AreaMovementItems]");
                }
                return this._AreaMovementItems;
            }
        }    
    
        private ObjectQuery<AreaMovementStatus> _AreaMovementStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AreaMovementStatus> AreaMovementStatus
        {
            get
            {
                if ((this._AreaMovementStatus == null))
                {
                    this._AreaMovementStatus = base.CreateQuery<AreaMovementStatus>("[AreaMovementStatus]");
                }
                return this._AreaMovementStatus;
            }
        }    
    
        private ObjectQuery<Attachments> _Attachments;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Attachments> Attachments
        {
            get
            {
                if ((this._Attachments == null))
                {
                    this._Attachments = base.CreateQuery<Attachments>("[Attachments]");
                }
                return this._Attachments;
            }
        }    
    
        private ObjectQuery<AttachmentTypes> _AttachmentTypes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<AttachmentTypes> AttachmentTypes
        {
            get
            {
                if ((this._AttachmentTypes == null))
                {
                    this._AttachmentTypes = base.CreateQuery<AttachmentTypes>("[AttachmentTypes]");
                }
                return this._AttachmentTypes;
            }
        }    
    
        private ObjectQuery<City> _City;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<City> City
        {
            get
            {
                if ((this._City == null))
                {
                    this._City = base.CreateQuery<City>("[City]");
                }
                return this._City;
            }
        }    
    
        private ObjectQuery<Company> _Company;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Company> Company
        {
            get
            {
                if ((this._Company == null))
                {
                    this._Company = base.CreateQuery<Company>("[Company]");
                }
                return this._Company;
            }
        }    
    
        private ObjectQuery<Contract> _Contract;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Contract> Contract
        {
            get
            {
                if ((this._Contract == null))
                {
                    this._Contract = base.CreateQuery<Contract>("[Contract]");
                }
                return this._Contract;
            }
        }    
    
        private ObjectQuery<Contract_AgreementWorkingItem> _Contract_AgreementWorkingItem;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Contract_AgreementWorkingItem> Contract_AgreementWorkingItem
        {
            get
            {
                if ((this._Contract_AgreementWorkingItem == null))
                {
                    this._Contract_AgreementWorkingItem = base.CreateQuery<Contract_AgreementWorkingItem>("[Contract_AgreementWorkingItem]");
                }
                return this._Contract_AgreementWorkingItem;
            }
        }
        private ObjectQuery<Contract_AgreementWorkingItemCustomization> _Contract_AgreementWorkingItemCustomization;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Contract_AgreementWorkingItemCustomization> Contract_AgreementWorkingItemCustomization
        {
            get
            {
                if ((this._Contract_AgreementWorkingItemCustomization == null))
                {
                    this._Contract_AgreementWorkingItemCustomization = base.CreateQuery<Contract_AgreementWorkingItemCustomization>("[Contract_AgreementWorkingItemCustomization]");
                }
                return this._Contract_AgreementWorkingItemCustomization;
            }
        }

        private ObjectQuery<ContractItem> _ContractItem;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ContractItem> ContractItem
        {
            get
            {
                if ((this._ContractItem == null))
                {
                    this._ContractItem = base.CreateQuery<ContractItem>("[ContractItem]");
                }
                return this._ContractItem;
            }
        }    
    
        private ObjectQuery<ContractPaymentTerms> _ContractPaymentTerms;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ContractPaymentTerms> ContractPaymentTerms
        {
            get
            {
                if ((this._ContractPaymentTerms == null))
                {
                    this._ContractPaymentTerms = base.CreateQuery<ContractPaymentTerms>("[ContractPaymentTerms]");
                }
                return this._ContractPaymentTerms;
            }
        }    
    
        private ObjectQuery<ContractStatus> _ContractStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ContractStatus> ContractStatus
        {
            get
            {
                if ((this._ContractStatus == null))
                {
                    this._ContractStatus = base.CreateQuery<ContractStatus>("[ContractStatus]");
                }
                return this._ContractStatus;
            }
        }    
    
        private ObjectQuery<CostCenter> _CostCenter;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<CostCenter> CostCenter
        {
            get
            {
                if ((this._CostCenter == null))
                {
                    this._CostCenter = base.CreateQuery<CostCenter>("[CostCenter]");
                }
                return this._CostCenter;
            }
        }    
    
        private ObjectQuery<Country> _Country;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Country> Country
        {
            get
            {
                if ((this._Country == null))
                {
                    this._Country = base.CreateQuery<Country>("[Country]");
                }
                return this._Country;
            }
        }    
    
        private ObjectQuery<Currency> _Currency;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Currency> Currency
        {
            get
            {
                if ((this._Currency == null))
                {
                    this._Currency = base.CreateQuery<Currency>("[Currency]");
                }
                return this._Currency;
            }
        }    
    
        private ObjectQuery<Delegation> _Delegation;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Delegation> Delegation
        {
            get
            {
                if ((this._Delegation == null))
                {
                    this._Delegation = base.CreateQuery<Delegation>("[Delegation]");
                }
                return this._Delegation;
            }
        }    
    
        private ObjectQuery<DeliveryTerms> _DeliveryTerms;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DeliveryTerms> DeliveryTerms
        {
            get
            {
                if ((this._DeliveryTerms == null))
                {
                    this._DeliveryTerms = base.CreateQuery<DeliveryTerms>("[DeliveryTerms]");
                }
                return this._DeliveryTerms;
            }
        }    
    
        private ObjectQuery<Destination> _Destination;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Destination> Destination
        {
            get
            {
                if ((this._Destination == null))
                {
                    this._Destination = base.CreateQuery<Destination>("[Destination]");
                }
                return this._Destination;
            }
        }    
    
        private ObjectQuery<DestinationUsers> _DestinationUsers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<DestinationUsers> DestinationUsers
        {
            get
            {
                if ((this._DestinationUsers == null))
                {
                    this._DestinationUsers = base.CreateQuery<DestinationUsers>("[DestinationUsers]");
                }
                return this._DestinationUsers;
            }
        }    
    
        private ObjectQuery<Division> _Division;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Division> Division
        {
            get
            {
                if ((this._Division == null))
                {
                    this._Division = base.CreateQuery<Division>("[Division]");
                }
                return this._Division;
            }
        }    
    
        private ObjectQuery<EquipmentClassification> _EquipmentClassification;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<EquipmentClassification> EquipmentClassification
        {
            get
            {
                if ((this._EquipmentClassification == null))
                {
                    this._EquipmentClassification = base.CreateQuery<EquipmentClassification>("[EquipmentClassification]");
                }
                return this._EquipmentClassification;
            }
        }    
    
        private ObjectQuery<EquipmentType> _EquipmentType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<EquipmentType> EquipmentType
        {
            get
            {
                if ((this._EquipmentType == null))
                {
                    this._EquipmentType = base.CreateQuery<EquipmentType>("[EquipmentType]");
                }
                return this._EquipmentType;
            }
        }    
    
        private ObjectQuery<Inventory_ProgressBillingStatement> _Inventory_ProgressBillingStatement;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Inventory_ProgressBillingStatement> Inventory_ProgressBillingStatement
        {
            get
            {
                if ((this._Inventory_ProgressBillingStatement == null))
                {
                    this._Inventory_ProgressBillingStatement = base.CreateQuery<Inventory_ProgressBillingStatement>("[Inventory_ProgressBillingStatement]");
                }
                return this._Inventory_ProgressBillingStatement;
            }
        }    
    
        private ObjectQuery<IssueStatus> _IssueStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IssueStatus> IssueStatus
        {
            get
            {
                if ((this._IssueStatus == null))
                {
                    this._IssueStatus = base.CreateQuery<IssueStatus>("[IssueStatus]");
                }
                return this._IssueStatus;
            }
        }    
    
        private ObjectQuery<IssuetoCC> _IssuetoCC;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IssuetoCC> IssuetoCC
        {
            get
            {
                if ((this._IssuetoCC == null))
                {
                    this._IssuetoCC = base.CreateQuery<IssuetoCC>("[IssuetoCC]");
                }
                return this._IssuetoCC;
            }
        }    
    
        private ObjectQuery<IssuetoCCMaterial> _IssuetoCCMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IssuetoCCMaterial> IssuetoCCMaterial
        {
            get
            {
                if ((this._IssuetoCCMaterial == null))
                {
                    this._IssuetoCCMaterial = base.CreateQuery<IssuetoCCMaterial>("[IssuetoCCMaterial]");
                }
                return this._IssuetoCCMaterial;
            }
        }    
    
        private ObjectQuery<ItemsDimension> _ItemsDimension;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ItemsDimension> ItemsDimension
        {
            get
            {
                if ((this._ItemsDimension == null))
                {
                    this._ItemsDimension = base.CreateQuery<ItemsDimension>("[ItemsDimension]");
                }
                return this._ItemsDimension;
            }
        }    
    
        private ObjectQuery<ItemsDimensionAttribute> _ItemsDimensionAttribute;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ItemsDimensionAttribute> ItemsDimensionAttribute
        {
            get
            {
                if ((this._ItemsDimensionAttribute == null))
                {
                    this._ItemsDimensionAttribute = base.CreateQuery<ItemsDimensionAttribute>("[ItemsDimensionAttribute]");
                }
                return this._ItemsDimensionAttribute;
            }
        }    
    
        private ObjectQuery<ItemsSuppliers> _ItemsSuppliers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ItemsSuppliers> ItemsSuppliers
        {
            get
            {
                if ((this._ItemsSuppliers == null))
                {
                    this._ItemsSuppliers = base.CreateQuery<ItemsSuppliers>("[ItemsSuppliers]");
                }
                return this._ItemsSuppliers;
            }
        }    
    
        private ObjectQuery<LaborJob> _LaborJob;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<LaborJob> LaborJob
        {
            get
            {
                if ((this._LaborJob == null))
                {
                    this._LaborJob = base.CreateQuery<LaborJob>("[LaborJob]");
                }
                return this._LaborJob;
            }
        }    
    
        private ObjectQuery<LaborLevel> _LaborLevel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<LaborLevel> LaborLevel
        {
            get
            {
                if ((this._LaborLevel == null))
                {
                    this._LaborLevel = base.CreateQuery<LaborLevel>("[LaborLevel]");
                }
                return this._LaborLevel;
            }
        }    
    
        private ObjectQuery<Material> _Material;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Material> Material
        {
            get
            {
                if ((this._Material == null))
                {
                    this._Material = base.CreateQuery<Material>("[Material]");
                }
                return this._Material;
            }
        }    
    
        private ObjectQuery<MaterialsCategory> _MaterialsCategory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<MaterialsCategory> MaterialsCategory
        {
            get
            {
                if ((this._MaterialsCategory == null))
                {
                    this._MaterialsCategory = base.CreateQuery<MaterialsCategory>("[MaterialsCategory]");
                }
                return this._MaterialsCategory;
            }
        }    
    
        private ObjectQuery<MaterialsSubCategory> _MaterialsSubCategory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<MaterialsSubCategory> MaterialsSubCategory
        {
            get
            {
                if ((this._MaterialsSubCategory == null))
                {
                    this._MaterialsSubCategory = base.CreateQuery<MaterialsSubCategory>("[MaterialsSubCategory]");
                }
                return this._MaterialsSubCategory;
            }
        }    
    
        private ObjectQuery<MaterialsSubSubCategory> _MaterialsSubSubCategory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<MaterialsSubSubCategory> MaterialsSubSubCategory
        {
            get
            {
                if ((this._MaterialsSubSubCategory == null))
                {
                    this._MaterialsSubSubCategory = base.CreateQuery<MaterialsSubSubCategory>("[MaterialsSubSubCategory]");
                }
                return this._MaterialsSubSubCategory;
            }
        }    
    
        private ObjectQuery<OBStatus> _OBStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<OBStatus> OBStatus
        {
            get
            {
                if ((this._OBStatus == null))
                {
                    this._OBStatus = base.CreateQuery<OBStatus>("[OBStatus]");
                }
                return this._OBStatus;
            }
        }    
    
        private ObjectQuery<OpeningBalance> _OpeningBalance;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<OpeningBalance> OpeningBalance
        {
            get
            {
                if ((this._OpeningBalance == null))
                {
                    this._OpeningBalance = base.CreateQuery<OpeningBalance>("[OpeningBalance]");
                }
                return this._OpeningBalance;
            }
        }    
    
        private ObjectQuery<OpeningBalanceMaterials> _OpeningBalanceMaterials;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<OpeningBalanceMaterials> OpeningBalanceMaterials
        {
            get
            {
                if ((this._OpeningBalanceMaterials == null))
                {
                    this._OpeningBalanceMaterials = base.CreateQuery<OpeningBalanceMaterials>("[OpeningBalanceMaterials]");
                }
                return this._OpeningBalanceMaterials;
            }
        }    
    
        private ObjectQuery<PaymentMethods> _PaymentMethods;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PaymentMethods> PaymentMethods
        {
            get
            {
                if ((this._PaymentMethods == null))
                {
                    this._PaymentMethods = base.CreateQuery<PaymentMethods>("[PaymentMethods]");
                }
                return this._PaymentMethods;
            }
        }    
    
        private ObjectQuery<PaymentTerms> _PaymentTerms;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PaymentTerms> PaymentTerms
        {
            get
            {
                if ((this._PaymentTerms == null))
                {
                    this._PaymentTerms = base.CreateQuery<PaymentTerms>("[PaymentTerms]");
                }
                return this._PaymentTerms;
            }
        }    
    
        private ObjectQuery<Permission> _Permission;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Permission> Permission
        {
            get
            {
                if ((this._Permission == null))
                {
                    this._Permission = base.CreateQuery<Permission>("[Permission]");
                }
                return this._Permission;
            }
        }    
    
        private ObjectQuery<PhysicalInventory> _PhysicalInventory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PhysicalInventory> PhysicalInventory
        {
            get
            {
                if ((this._PhysicalInventory == null))
                {
                    this._PhysicalInventory = base.CreateQuery<PhysicalInventory>("[PhysicalInventory]");
                }
                return this._PhysicalInventory;
            }
        }    
    
        private ObjectQuery<PhysicalInventoryMaterial> _PhysicalInventoryMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PhysicalInventoryMaterial> PhysicalInventoryMaterial
        {
            get
            {
                if ((this._PhysicalInventoryMaterial == null))
                {
                    this._PhysicalInventoryMaterial = base.CreateQuery<PhysicalInventoryMaterial>("[PhysicalInventoryMaterial]");
                }
                return this._PhysicalInventoryMaterial;
            }
        }    
    
        private ObjectQuery<PInvStatus> _PInvStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PInvStatus> PInvStatus
        {
            get
            {
                if ((this._PInvStatus == null))
                {
                    this._PInvStatus = base.CreateQuery<PInvStatus>("[PInvStatus]");
                }
                return this._PInvStatus;
            }
        }    
    
        private ObjectQuery<PoReceivingStatus> _PoReceivingStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PoReceivingStatus> PoReceivingStatus
        {
            get
            {
                if ((this._PoReceivingStatus == null))
                {
                    this._PoReceivingStatus = base.CreateQuery<PoReceivingStatus>("[PoReceivingStatus]");
                }
                return this._PoReceivingStatus;
            }
        }    
    
        private ObjectQuery<PORecieving> _PORecieving;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PORecieving> PORecieving
        {
            get
            {
                if ((this._PORecieving == null))
                {
                    this._PORecieving = base.CreateQuery<PORecieving>("[PORecieving]");
                }
                return this._PORecieving;
            }
        }    
    
        private ObjectQuery<PORecievingMaterial> _PORecievingMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PORecievingMaterial> PORecievingMaterial
        {
            get
            {
                if ((this._PORecievingMaterial == null))
                {
                    this._PORecievingMaterial = base.CreateQuery<PORecievingMaterial>("[PORecievingMaterial]");
                }
                return this._PORecievingMaterial;
            }
        }    
    
        private ObjectQuery<ProgressBilling> _ProgressBilling;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProgressBilling> ProgressBilling
        {
            get
            {
                if ((this._ProgressBilling == null))
                {
                    this._ProgressBilling = base.CreateQuery<ProgressBilling>("[ProgressBilling]");
                }
                return this._ProgressBilling;
            }
        }    
    
        private ObjectQuery<ProgressBillingItem> _ProgressBillingItem;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProgressBillingItem> ProgressBillingItem
        {
            get
            {
                if ((this._ProgressBillingItem == null))
                {
                    this._ProgressBillingItem = base.CreateQuery<ProgressBillingItem>("[ProgressBillingItem]");
                }
                return this._ProgressBillingItem;
            }
        }    
    
        private ObjectQuery<ProgressBillingStatement> _ProgressBillingStatement;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProgressBillingStatement> ProgressBillingStatement
        {
            get
            {
                if ((this._ProgressBillingStatement == null))
                {
                    this._ProgressBillingStatement = base.CreateQuery<ProgressBillingStatement>("[ProgressBillingStatement]");
                }
                return this._ProgressBillingStatement;
            }
        }    
    
        private ObjectQuery<Project> _Project;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Project> Project
        {
            get
            {
                if ((this._Project == null))
                {
                    this._Project = base.CreateQuery<Project>("[Project]");
                }
                return this._Project;
            }
        }    
    
        private ObjectQuery<ProjectUsers> _ProjectUsers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProjectUsers> ProjectUsers
        {
            get
            {
                if ((this._ProjectUsers == null))
                {
                    this._ProjectUsers = base.CreateQuery<ProjectUsers>("[ProjectUsers]");
                }
                return this._ProjectUsers;
            }
        }    
    
        private ObjectQuery<ProjectWarehouse> _ProjectWarehouse;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProjectWarehouse> ProjectWarehouse
        {
            get
            {
                if ((this._ProjectWarehouse == null))
                {
                    this._ProjectWarehouse = base.CreateQuery<ProjectWarehouse>("[ProjectWarehouse]");
                }
                return this._ProjectWarehouse;
            }
        }    

        private ObjectQuery<PurchaseOrder> _PurchaseOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseOrder> PurchaseOrder
        {
            get
            {
                if ((this._PurchaseOrder == null))
                {
                    this._PurchaseOrder = base.CreateQuery<PurchaseOrder>("[PurchaseOrder]");
                }
                return this._PurchaseOrder;
            }
        }    
    
        private ObjectQuery<PurchaseOrderLine> _PurchaseOrderLine;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                if ((this._PurchaseOrderLine == null))
                {
                    this._PurchaseOrderLine = base.CreateQuery<PurchaseOrderLine>("[PurchaseOrderLine]");
                }
                return this._PurchaseOrderLine;
            }
        }    
    
        private ObjectQuery<PurchaseOrderStatus> _PurchaseOrderStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseOrderStatus> PurchaseOrderStatus
        {
            get
            {
                if ((this._PurchaseOrderStatus == null))
                {
                    this._PurchaseOrderStatus = base.CreateQuery<PurchaseOrderStatus>("[PurchaseOrderStatus]");
                }
                return this._PurchaseOrderStatus;
            }
        }    
    
        private ObjectQuery<PurchaseOrderType> _PurchaseOrderType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseOrderType> PurchaseOrderType
        {
            get
            {
                if ((this._PurchaseOrderType == null))
                {
                    this._PurchaseOrderType = base.CreateQuery<PurchaseOrderType>("[PurchaseOrderType]");
                }
                return this._PurchaseOrderType;
            }
        }    
    
        private ObjectQuery<PurchaseRequest> _PurchaseRequest;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequest> PurchaseRequest
        {
            get
            {
                if ((this._PurchaseRequest == null))
                {
                    this._PurchaseRequest = base.CreateQuery<PurchaseRequest>("[PurchaseRequest]");
                }
                return this._PurchaseRequest;
            }
        }    
    
        private ObjectQuery<PurchaseRequestHistory> _PurchaseRequestHistory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequestHistory> PurchaseRequestHistory
        {
            get
            {
                if ((this._PurchaseRequestHistory == null))
                {
                    this._PurchaseRequestHistory = base.CreateQuery<PurchaseRequestHistory>("[PurchaseRequestHistory]");
                }
                return this._PurchaseRequestHistory;
            }
        }    
    
        private ObjectQuery<PurchaseRequestLine> _PurchaseRequestLine;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequestLine> PurchaseRequestLine
        {
            get
            {
                if ((this._PurchaseRequestLine == null))
                {
                    this._PurchaseRequestLine = base.CreateQuery<PurchaseRequestLine>("[PurchaseRequestLine]");
                }
                return this._PurchaseRequestLine;
            }
        }    
    
        private ObjectQuery<PurchaseRequestState> _PurchaseRequestState;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequestState> PurchaseRequestState
        {
            get
            {
                if ((this._PurchaseRequestState == null))
                {
                    this._PurchaseRequestState = base.CreateQuery<PurchaseRequestState>("[PurchaseRequestState]");
                }
                return this._PurchaseRequestState;
            }
        }    
    
        private ObjectQuery<PurchaseRequestStateRoles> _PurchaseRequestStateRoles;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequestStateRoles> PurchaseRequestStateRoles
        {
            get
            {
                if ((this._PurchaseRequestStateRoles == null))
                {
                    this._PurchaseRequestStateRoles = base.CreateQuery<PurchaseRequestStateRoles>("[PurchaseRequestStateRoles]");
                }
                return this._PurchaseRequestStateRoles;
            }
        }    
    
        private ObjectQuery<PurchaseRequestStatus> _PurchaseRequestStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<PurchaseRequestStatus> PurchaseRequestStatus
        {
            get
            {
                if ((this._PurchaseRequestStatus == null))
                {
                    this._PurchaseRequestStatus = base.CreateQuery<PurchaseRequestStatus>("[PurchaseRequestStatus]");
                }
                return this._PurchaseRequestStatus;
            }
        }    

        private ObjectQuery<ReturnfromCC> _ReturnfromCC;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ReturnfromCC> ReturnfromCC
        {
            get
            {
                if ((this._ReturnfromCC == null))
                {
                    this._ReturnfromCC = base.CreateQuery<ReturnfromCC>("[ReturnfromCC]");
                }
                return this._ReturnfromCC;
            }
        }    
    
        private ObjectQuery<ReturnFromCCMaterial> _ReturnFromCCMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ReturnFromCCMaterial> ReturnFromCCMaterial
        {
            get
            {
                if ((this._ReturnFromCCMaterial == null))
                {
                    this._ReturnFromCCMaterial = base.CreateQuery<ReturnFromCCMaterial>("[ReturnFromCCMaterial]");
                }
                return this._ReturnFromCCMaterial;
            }
        }    
    
        private ObjectQuery<ReturntoSupplier> _ReturntoSupplier;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ReturntoSupplier> ReturntoSupplier
        {
            get
            {
                if ((this._ReturntoSupplier == null))
                {
                    this._ReturntoSupplier = base.CreateQuery<ReturntoSupplier>("[ReturntoSupplier]");
                }
                return this._ReturntoSupplier;
            }
        }    
    
        private ObjectQuery<ReturntoSupplierMaterial> _ReturntoSupplierMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ReturntoSupplierMaterial> ReturntoSupplierMaterial
        {
            get
            {
                if ((this._ReturntoSupplierMaterial == null))
                {
                    this._ReturntoSupplierMaterial = base.CreateQuery<ReturntoSupplierMaterial>("[ReturntoSupplierMaterial]");
                }
                return this._ReturntoSupplierMaterial;
            }
        }    
    
        private ObjectQuery<ReturntoSupplierStatus> _ReturntoSupplierStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ReturntoSupplierStatus> ReturntoSupplierStatus
        {
            get
            {
                if ((this._ReturntoSupplierStatus == null))
                {
                    this._ReturntoSupplierStatus = base.CreateQuery<ReturntoSupplierStatus>("[ReturntoSupplierStatus]");
                }
                return this._ReturntoSupplierStatus;
            }
        }    
    
        private ObjectQuery<RolePermissions> _RolePermissions;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<RolePermissions> RolePermissions
        {
            get
            {
                if ((this._RolePermissions == null))
                {
                    this._RolePermissions = base.CreateQuery<RolePermissions>("[RolePermissions]");
                }
                return this._RolePermissions;
            }
        }    
    
        private ObjectQuery<SubContractor> _SubContractor;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SubContractor> SubContractor
        {
            get
            {
                if ((this._SubContractor == null))
                {
                    this._SubContractor = base.CreateQuery<SubContractor>("[SubContractor]");
                }
                return this._SubContractor;
            }
        }    
    
        private ObjectQuery<SubContractorCategorization> _SubContractorCategorization;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SubContractorCategorization> SubContractorCategorization
        {
            get
            {
                if ((this._SubContractorCategorization == null))
                {
                    this._SubContractorCategorization = base.CreateQuery<SubContractorCategorization>("[SubContractorCategorization]");
                }
                return this._SubContractorCategorization;
            }
        }    
    
        private ObjectQuery<SubCostCenter> _SubCostCenter;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SubCostCenter> SubCostCenter
        {
            get
            {
                if ((this._SubCostCenter == null))
                {
                    this._SubCostCenter = base.CreateQuery<SubCostCenter>("[SubCostCenter]");
                }
                return this._SubCostCenter;
            }
        }    
    
        private ObjectQuery<SubCostCenterCustomization> _SubCostCenterCustomization;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SubCostCenterCustomization> SubCostCenterCustomization
        {
            get
            {
                if ((this._SubCostCenterCustomization == null))
                {
                    this._SubCostCenterCustomization = base.CreateQuery<SubCostCenterCustomization>("[SubCostCenterCustomization]");
                }
                return this._SubCostCenterCustomization;
            }
        }    
    
        private ObjectQuery<Supplier> _Supplier;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Supplier> Supplier
        {
            get
            {
                if ((this._Supplier == null))
                {
                    this._Supplier = base.CreateQuery<Supplier>("[Supplier]");
                }
                return this._Supplier;
            }
        }    
    
        private ObjectQuery<SupplierCategorization> _SupplierCategorization;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SupplierCategorization> SupplierCategorization
        {
            get
            {
                if ((this._SupplierCategorization == null))
                {
                    this._SupplierCategorization = base.CreateQuery<SupplierCategorization>("[SupplierCategorization]");
                }
                return this._SupplierCategorization;
            }
        }    
    
        private ObjectQuery<SupplierType> _SupplierType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<SupplierType> SupplierType
        {
            get
            {
                if ((this._SupplierType == null))
                {
                    this._SupplierType = base.CreateQuery<SupplierType>("[SupplierType]");
                }
                return this._SupplierType;
            }
        }    
    
        private ObjectQuery<TaxStatus> _TaxStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<TaxStatus> TaxStatus
        {
            get
            {
                if ((this._TaxStatus == null))
                {
                    this._TaxStatus = base.CreateQuery<TaxStatus>("[TaxStatus]");
                }
                return this._TaxStatus;
            }
        }    
    
        private ObjectQuery<TransactionType> _TransactionType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<TransactionType> TransactionType
        {
            get
            {
                if ((this._TransactionType == null))
                {
                    this._TransactionType = base.CreateQuery<TransactionType>("[TransactionType]");
                }
                return this._TransactionType;
            }
        }    
    
        private ObjectQuery<Transfer> _Transfer;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Transfer> Transfer
        {
            get
            {
                if ((this._Transfer == null))
                {
                    this._Transfer = base.CreateQuery<Transfer>("[Transfer]");
                }
                return this._Transfer;
            }
        }    
    
        private ObjectQuery<TransferMaterial> _TransferMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<TransferMaterial> TransferMaterial
        {
            get
            {
                if ((this._TransferMaterial == null))
                {
                    this._TransferMaterial = base.CreateQuery<TransferMaterial>("[TransferMaterial]");
                }
                return this._TransferMaterial;
            }
        }    
    
        private ObjectQuery<TransferStatus> _TransferStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<TransferStatus> TransferStatus
        {
            get
            {
                if ((this._TransferStatus == null))
                {
                    this._TransferStatus = base.CreateQuery<TransferStatus>("[TransferStatus]");
                }
                return this._TransferStatus;
            }
        }    
    
        private ObjectQuery<UOM> _UOM;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<UOM> UOM
        {
            get
            {
                if ((this._UOM == null))
                {
                    this._UOM = base.CreateQuery<UOM>("[UOM]");
                }
                return this._UOM;
            }
        }    

        private ObjectQuery<Warehouse> _Warehouse;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Warehouse> Warehouse
        {
            get
            {
                if ((this._Warehouse == null))
                {
                    this._Warehouse = base.CreateQuery<Warehouse>("[Warehouse]");
                }
                return this._Warehouse;
            }
        }    
    
        private ObjectQuery<WarehouseMaterial> _WarehouseMaterial;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WarehouseMaterial> WarehouseMaterial
        {
            get
            {
                if ((this._WarehouseMaterial == null))
                {
                    this._WarehouseMaterial = base.CreateQuery<WarehouseMaterial>("[WarehouseMaterial]");
                }
                return this._WarehouseMaterial;
            }
        }    
    
        private ObjectQuery<WarehouseMaterialHistory> _WarehouseMaterialHistory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WarehouseMaterialHistory> WarehouseMaterialHistory
        {
            get
            {
                if ((this._WarehouseMaterialHistory == null))
                {
                    this._WarehouseMaterialHistory = base.CreateQuery<WarehouseMaterialHistory>("[WarehouseMaterialHistory]");
                }
                return this._WarehouseMaterialHistory;
            }
        }    
    
        private ObjectQuery<WarehouseStatus> _WarehouseStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WarehouseStatus> WarehouseStatus
        {
            get
            {
                if ((this._WarehouseStatus == null))
                {
                    this._WarehouseStatus = base.CreateQuery<WarehouseStatus>("[WarehouseStatus]");
                }
                return this._WarehouseStatus;
            }
        }    

        private ObjectQuery<WarehouseUsers> _WarehouseUsers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WarehouseUsers> WarehouseUsers
        {
            get
            {
                if ((this._WarehouseUsers == null))
                {
                    this._WarehouseUsers = base.CreateQuery<WarehouseUsers>("[WarehouseUsers]");
                }
                return this._WarehouseUsers;
            }
        }    
    
        private ObjectQuery<WorkFlowHistory> _WorkFlowHistory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkFlowHistory> WorkFlowHistory
        {
            get
            {
                if ((this._WorkFlowHistory == null))
                {
                    this._WorkFlowHistory = base.CreateQuery<WorkFlowHistory>("[WorkFlowHistory]");
                }
                return this._WorkFlowHistory;
            }
        }    
    
        private ObjectQuery<WorkFlowHistoryType> _WorkFlowHistoryType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkFlowHistoryType> WorkFlowHistoryType
        {
            get
            {
                if ((this._WorkFlowHistoryType == null))
                {
                    this._WorkFlowHistoryType = base.CreateQuery<WorkFlowHistoryType>("[WorkFlowHistoryType]");
                }
                return this._WorkFlowHistoryType;
            }
        }    
    
        private ObjectQuery<WorkFlowState> _WorkFlowState;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkFlowState> WorkFlowState
        {
            get
            {
                if ((this._WorkFlowState == null))
                {
                    this._WorkFlowState = base.CreateQuery<WorkFlowState>("[WorkFlowState]");
                }
                return this._WorkFlowState;
            }
        }    
    
        private ObjectQuery<WorkFlowStateRole> _WorkFlowStateRole;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkFlowStateRole> WorkFlowStateRole
        {
            get
            {
                if ((this._WorkFlowStateRole == null))
                {
                    this._WorkFlowStateRole = base.CreateQuery<WorkFlowStateRole>("[WorkFlowStateRole]");
                }
                return this._WorkFlowStateRole;
            }
        }    
    
        private ObjectQuery<WorkFlowStateType> _WorkFlowStateType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkFlowStateType> WorkFlowStateType
        {
            get
            {
                if ((this._WorkFlowStateType == null))
                {
                    this._WorkFlowStateType = base.CreateQuery<WorkFlowStateType>("[WorkFlowStateType]");
                }
                return this._WorkFlowStateType;
            }
        }    
    
        private ObjectQuery<WorkingItem> _WorkingItem;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkingItem> WorkingItem
        {
            get
            {
                if ((this._WorkingItem == null))
                {
                    this._WorkingItem = base.CreateQuery<WorkingItem>("[WorkingItem]");
                }
                return this._WorkingItem;
            }
        }    
    
        private ObjectQuery<WorkingItemCategory> _WorkingItemCategory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkingItemCategory> WorkingItemCategory
        {
            get
            {
                if ((this._WorkingItemCategory == null))
                {
                    this._WorkingItemCategory = base.CreateQuery<WorkingItemCategory>("[WorkingItemCategory]");
                }
                return this._WorkingItemCategory;
            }
        }    
    
        private ObjectQuery<WorkingItemGroup> _WorkingItemGroup;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkingItemGroup> WorkingItemGroup
        {
            get
            {
                if ((this._WorkingItemGroup == null))
                {
                    this._WorkingItemGroup = base.CreateQuery<WorkingItemGroup>("[WorkingItemGroup]");
                }
                return this._WorkingItemGroup;
            }
        }    
    
        private ObjectQuery<WorkingItemSubCategory> _WorkingItemSubCategory;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkingItemSubCategory> WorkingItemSubCategory
        {
            get
            {
                if ((this._WorkingItemSubCategory == null))
                {
                    this._WorkingItemSubCategory = base.CreateQuery<WorkingItemSubCategory>("[WorkingItemSubCategory]");
                }
                return this._WorkingItemSubCategory;
            }
        }    
    
        private ObjectQuery<WorkItemDetails> _WorkItemDetails;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WorkItemDetails> WorkItemDetails
        {
            get
            {
                if ((this._WorkItemDetails == null))
                {
                    this._WorkItemDetails = base.CreateQuery<WorkItemDetails>("[WorkItemDetails]");
                }
                return this._WorkItemDetails;
            }
        }    

        private ObjectQuery<vwProjectList> _vwProjectList;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<vwProjectList> vwProjectList
        {
            get
            {
                if ((this._vwProjectList == null))
                {
                    this._vwProjectList = base.CreateQuery<vwProjectList>("[vwProjectList]");
                }
                return this._vwProjectList;
            }
        }    
    
        private ObjectQuery<vwProjectMangers> _vwProjectMangers;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<vwProjectMangers> vwProjectMangers
        {
            get
            {
                if ((this._vwProjectMangers == null))
                {
                    this._vwProjectMangers = base.CreateQuery<vwProjectMangers>("[vwProjectMangers]");
                }
                return this._vwProjectMangers;
            }
        }    
    
        private ObjectQuery<vwProjectsPRs> _vwProjectsPRs;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<vwProjectsPRs> vwProjectsPRs
        {
            get
            {
                if ((this._vwProjectsPRs == null))
                {
                    this._vwProjectsPRs = base.CreateQuery<vwProjectsPRs>("[vwProjectsPRs]");
                }
                return this._vwProjectsPRs;
            }
        }    
    
        private ObjectQuery<vwPurchaseOrderLine> _vwPurchaseOrderLine;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<vwPurchaseOrderLine> vwPurchaseOrderLine
        {
            get
            {
                if ((this._vwPurchaseOrderLine == null))
                {
                    this._vwPurchaseOrderLine = base.CreateQuery<vwPurchaseOrderLine>("[vwPurchaseOrderLine]");
                }
                return this._vwPurchaseOrderLine;
            }
        }    
    
        private ObjectQuery<vwReturnToSupplier> _vwReturnToSupplier;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<vwReturnToSupplier> vwReturnToSupplier
        {
            get
            {
                if ((this._vwReturnToSupplier == null))
                {
                    this._vwReturnToSupplier = base.CreateQuery<vwReturnToSupplier>("[vwReturnToSupplier]");
                }
                return this._vwReturnToSupplier;
            }
        }    

        private ObjectQuery<VwWarehouseList> _VwWarehouseList;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<VwWarehouseList> VwWarehouseList
        {
            get
            {
                if ((this._VwWarehouseList == null))
                {
                    this._VwWarehouseList = base.CreateQuery<VwWarehouseList>("[VwWarehouseList]");
                }
                return this._VwWarehouseList;
            }
        }    
    
        private ObjectQuery<WarehouseKeeper> _WarehouseKeeper;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<WarehouseKeeper> WarehouseKeeper
        {
            get
            {
                if ((this._WarehouseKeeper == null))
                {
                    this._WarehouseKeeper = base.CreateQuery<WarehouseKeeper>("[WarehouseKeeper]");
                }
                return this._WarehouseKeeper;
            }
        }    
    
        private ObjectQuery<CostCenterType> _CostCenterType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<CostCenterType> CostCenterType
        {
            get
            {
                if ((this._CostCenterType == null))
                {
                    this._CostCenterType = base.CreateQuery<CostCenterType>("[CostCenterType]");
                }
                return this._CostCenterType;
            }
        }    
    
        private ObjectQuery<EquipmentDepreciationandAmortization> _EquipmentDepreciationandAmortization;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<EquipmentDepreciationandAmortization> EquipmentDepreciationandAmortization
        {
            get
            {
                if ((this._EquipmentDepreciationandAmortization == null))
                {
                    this._EquipmentDepreciationandAmortization = base.CreateQuery<EquipmentDepreciationandAmortization>("[EquipmentDepreciationandAmortization]");
                }
                return this._EquipmentDepreciationandAmortization;
            }
        }    
    
        private ObjectQuery<IndirectCost> _IndirectCost;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IndirectCost> IndirectCost
        {
            get
            {
                if ((this._IndirectCost == null))
                {
                    this._IndirectCost = base.CreateQuery<IndirectCost>("[IndirectCost]");
                }
                return this._IndirectCost;
            }
        }    
    
        private ObjectQuery<IndirectCostLines> _IndirectCostLines;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IndirectCostLines> IndirectCostLines
        {
            get
            {
                if ((this._IndirectCostLines == null))
                {
                    this._IndirectCostLines = base.CreateQuery<IndirectCostLines>("[IndirectCostLines]");
                }
                return this._IndirectCostLines;
            }
        }    
    
        private ObjectQuery<IndirectCostType> _IndirectCostType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<IndirectCostType> IndirectCostType
        {
            get
            {
                if ((this._IndirectCostType == null))
                {
                    this._IndirectCostType = base.CreateQuery<IndirectCostType>("[IndirectCostType]");
                }
                return this._IndirectCostType;
            }
        }    
    
        private ObjectQuery<ProjectManagerComments> _ProjectManagerComments;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ProjectManagerComments> ProjectManagerComments
        {
            get
            {
                if ((this._ProjectManagerComments == null))
                {
                    this._ProjectManagerComments = base.CreateQuery<ProjectManagerComments>("[ProjectManagerComments]");
                }
                return this._ProjectManagerComments;
            }
        }    
    
        private ObjectQuery<ContractingTypes> _ContractingTypes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<ContractingTypes> ContractingTypes
        {
            get
            {
                if ((this._ContractingTypes == null))
                {
                    this._ContractingTypes = base.CreateQuery<ContractingTypes>("[ContractingTypes]");
                }
                return this._ContractingTypes;
            }
        }    
    
        private ObjectQuery<Equipment> _Equipment;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectQuery<Equipment> Equipment
        {
            get
            {
                if ((this._Equipment == null))
                {
                    this._Equipment = base.CreateQuery<Equipment>("[Equipment]");
                }
                return this._Equipment;
            }
        }

        #endregion

        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Applications EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Applications(aspnet_Applications aspnet_Applications)
        {
            base.AddObject("aspnet_Applications", aspnet_Applications);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Membership EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Membership(aspnet_Membership aspnet_Membership)
        {
            base.AddObject("aspnet_Membership", aspnet_Membership);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Paths EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Paths(aspnet_Paths aspnet_Paths)
        {
            base.AddObject("aspnet_Paths", aspnet_Paths);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_PersonalizationAllUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_PersonalizationAllUsers(aspnet_PersonalizationAllUsers aspnet_PersonalizationAllUsers)
        {
            base.AddObject("aspnet_PersonalizationAllUsers", aspnet_PersonalizationAllUsers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_PersonalizationPerUser EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_PersonalizationPerUser(aspnet_PersonalizationPerUser aspnet_PersonalizationPerUser)
        {
            base.AddObject("aspnet_PersonalizationPerUser", aspnet_PersonalizationPerUser);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Profile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Profile(aspnet_Profile aspnet_Profile)
        {
            base.AddObject("aspnet_Profile", aspnet_Profile);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Roles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Roles(aspnet_Roles aspnet_Roles)
        {
            base.AddObject("aspnet_Roles", aspnet_Roles);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_SchemaVersions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_SchemaVersions(aspnet_SchemaVersions aspnet_SchemaVersions)
        {
            base.AddObject("aspnet_SchemaVersions", aspnet_SchemaVersions);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Users(aspnet_Users aspnet_Users)
        {
            base.AddObject("aspnet_Users", aspnet_Users);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_WebEvent_Events EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_WebEvent_Events(aspnet_WebEvent_Events aspnet_WebEvent_Events)
        {
            base.AddObject("aspnet_WebEvent_Events", aspnet_WebEvent_Events);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ELMAH_Error EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToELMAH_Error(ELMAH_Error eLMAH_Error)
        {
            base.AddObject("ELMAH_Error", eLMAH_Error);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the sysdiagrams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            base.AddObject("sysdiagrams", sysdiagrams);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Adjustment EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAdjustment(Adjustment adjustment)
        {
            base.AddObject("Adjustment", adjustment);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AdjustmentMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAdjustmentMaterial(AdjustmentMaterial adjustmentMaterial)
        {
            base.AddObject("AdjustmentMaterial", adjustmentMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AdjustmentStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAdjustmentStatus(AdjustmentStatus adjustmentStatus)
        {
            base.AddObject("AdjustmentStatus", adjustmentStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Area EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToArea(Area area)
        {
            base.AddObject("Area", area);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AreaMovement EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAreaMovement(AreaMovement areaMovement)
        {
            base.AddObject("AreaMovement", areaMovement);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AreaMovementItems EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAreaMovementItems(AreaMovementItems areaMovementItems)
        {
            base.AddObject("AreaMovementItems", areaMovementItems);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AreaMovementStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAreaMovementStatus(AreaMovementStatus areaMovementStatus)
        {
            base.AddObject("AreaMovementStatus", areaMovementStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Attachments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAttachments(Attachments attachments)
        {
            base.AddObject("Attachments", attachments);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the AttachmentTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAttachmentTypes(AttachmentTypes attachmentTypes)
        {
            base.AddObject("AttachmentTypes", attachmentTypes);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the City EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCity(City city)
        {
            base.AddObject("City", city);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Company EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCompany(Company company)
        {
            base.AddObject("Company", company);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Contract EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContract(Contract contract)
        {
            base.AddObject("Contract", contract);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Contract_AgreementWorkingItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContract_AgreementWorkingItem(Contract_AgreementWorkingItem contract_AgreementWorkingItem)
        {
            base.AddObject("Contract_AgreementWorkingItem", contract_AgreementWorkingItem);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Contract_AgreementWorkingItemCustomization EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContract_AgreementWorkingItemCustomization(Contract_AgreementWorkingItemCustomization contract_AgreementWorkingItemCustomization)
        {
            base.AddObject("Contract_AgreementWorkingItemCustomization", contract_AgreementWorkingItemCustomization);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ContractItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContractItem(ContractItem contractItem)
        {
            base.AddObject("ContractItem", contractItem);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ContractPaymentTerms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContractPaymentTerms(ContractPaymentTerms contractPaymentTerms)
        {
            base.AddObject("ContractPaymentTerms", contractPaymentTerms);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ContractStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContractStatus(ContractStatus contractStatus)
        {
            base.AddObject("ContractStatus", contractStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the CostCenter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCostCenter(CostCenter costCenter)
        {
            base.AddObject("CostCenter", costCenter);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Country EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCountry(Country country)
        {
            base.AddObject("Country", country);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Currency EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCurrency(Currency currency)
        {
            base.AddObject("Currency", currency);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Delegation EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDelegation(Delegation delegation)
        {
            base.AddObject("Delegation", delegation);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the DeliveryTerms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDeliveryTerms(DeliveryTerms deliveryTerms)
        {
            base.AddObject("DeliveryTerms", deliveryTerms);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Destination EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDestination(Destination destination)
        {
            base.AddObject("Destination", destination);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the DestinationUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDestinationUsers(DestinationUsers destinationUsers)
        {
            base.AddObject("DestinationUsers", destinationUsers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Division EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDivision(Division division)
        {
            base.AddObject("Division", division);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentClassification EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentClassification(EquipmentClassification equipmentClassification)
        {
            base.AddObject("EquipmentClassification", equipmentClassification);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentType(EquipmentType equipmentType)
        {
            base.AddObject("EquipmentType", equipmentType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Inventory_ProgressBillingStatement EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInventory_ProgressBillingStatement(Inventory_ProgressBillingStatement inventory_ProgressBillingStatement)
        {
            base.AddObject("Inventory_ProgressBillingStatement", inventory_ProgressBillingStatement);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IssueStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIssueStatus(IssueStatus issueStatus)
        {
            base.AddObject("IssueStatus", issueStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IssuetoCC EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIssuetoCC(IssuetoCC issuetoCC)
        {
            base.AddObject("IssuetoCC", issuetoCC);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IssuetoCCMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIssuetoCCMaterial(IssuetoCCMaterial issuetoCCMaterial)
        {
            base.AddObject("IssuetoCCMaterial", issuetoCCMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ItemsDimension EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItemsDimension(ItemsDimension itemsDimension)
        {
            base.AddObject("ItemsDimension", itemsDimension);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ItemsDimensionAttribute EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItemsDimensionAttribute(ItemsDimensionAttribute itemsDimensionAttribute)
        {
            base.AddObject("ItemsDimensionAttribute", itemsDimensionAttribute);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ItemsSuppliers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItemsSuppliers(ItemsSuppliers itemsSuppliers)
        {
            base.AddObject("ItemsSuppliers", itemsSuppliers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the LaborJob EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLaborJob(LaborJob laborJob)
        {
            base.AddObject("LaborJob", laborJob);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the LaborLevel EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLaborLevel(LaborLevel laborLevel)
        {
            base.AddObject("LaborLevel", laborLevel);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Material EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMaterial(Material material)
        {
            base.AddObject("Material", material);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the MaterialsCategory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMaterialsCategory(MaterialsCategory materialsCategory)
        {
            base.AddObject("MaterialsCategory", materialsCategory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the MaterialsSubCategory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMaterialsSubCategory(MaterialsSubCategory materialsSubCategory)
        {
            base.AddObject("MaterialsSubCategory", materialsSubCategory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the MaterialsSubSubCategory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMaterialsSubSubCategory(MaterialsSubSubCategory materialsSubSubCategory)
        {
            base.AddObject("MaterialsSubSubCategory", materialsSubSubCategory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the OBStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOBStatus(OBStatus oBStatus)
        {
            base.AddObject("OBStatus", oBStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the OpeningBalance EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOpeningBalance(OpeningBalance openingBalance)
        {
            base.AddObject("OpeningBalance", openingBalance);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the OpeningBalanceMaterials EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOpeningBalanceMaterials(OpeningBalanceMaterials openingBalanceMaterials)
        {
            base.AddObject("OpeningBalanceMaterials", openingBalanceMaterials);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PaymentMethods EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPaymentMethods(PaymentMethods paymentMethods)
        {
            base.AddObject("PaymentMethods", paymentMethods);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PaymentTerms EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPaymentTerms(PaymentTerms paymentTerms)
        {
            base.AddObject("PaymentTerms", paymentTerms);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Permission EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPermission(Permission permission)
        {
            base.AddObject("Permission", permission);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PhysicalInventory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPhysicalInventory(PhysicalInventory physicalInventory)
        {
            base.AddObject("PhysicalInventory", physicalInventory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PhysicalInventoryMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPhysicalInventoryMaterial(PhysicalInventoryMaterial physicalInventoryMaterial)
        {
            base.AddObject("PhysicalInventoryMaterial", physicalInventoryMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PInvStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPInvStatus(PInvStatus pInvStatus)
        {
            base.AddObject("PInvStatus", pInvStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PoReceivingStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPoReceivingStatus(PoReceivingStatus poReceivingStatus)
        {
            base.AddObject("PoReceivingStatus", poReceivingStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PORecieving EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPORecieving(PORecieving pORecieving)
        {
            base.AddObject("PORecieving", pORecieving);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PORecievingMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPORecievingMaterial(PORecievingMaterial pORecievingMaterial)
        {
            base.AddObject("PORecievingMaterial", pORecievingMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProgressBilling EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProgressBilling(ProgressBilling progressBilling)
        {
            base.AddObject("ProgressBilling", progressBilling);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProgressBillingItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProgressBillingItem(ProgressBillingItem progressBillingItem)
        {
            base.AddObject("ProgressBillingItem", progressBillingItem);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProgressBillingStatement EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProgressBillingStatement(ProgressBillingStatement progressBillingStatement)
        {
            base.AddObject("ProgressBillingStatement", progressBillingStatement);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Project EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProject(Project project)
        {
            base.AddObject("Project", project);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProjectUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProjectUsers(ProjectUsers projectUsers)
        {
            base.AddObject("ProjectUsers", projectUsers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProjectWarehouse EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProjectWarehouse(ProjectWarehouse projectWarehouse)
        {
            base.AddObject("ProjectWarehouse", projectWarehouse);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseOrder EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            base.AddObject("PurchaseOrder", purchaseOrder);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseOrderLine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseOrderLine(PurchaseOrderLine purchaseOrderLine)
        {
            base.AddObject("PurchaseOrderLine", purchaseOrderLine);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseOrderStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseOrderStatus(PurchaseOrderStatus purchaseOrderStatus)
        {
            base.AddObject("PurchaseOrderStatus", purchaseOrderStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseOrderType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseOrderType(PurchaseOrderType purchaseOrderType)
        {
            base.AddObject("PurchaseOrderType", purchaseOrderType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequest EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequest(PurchaseRequest purchaseRequest)
        {
            base.AddObject("PurchaseRequest", purchaseRequest);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequestHistory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequestHistory(PurchaseRequestHistory purchaseRequestHistory)
        {
            base.AddObject("PurchaseRequestHistory", purchaseRequestHistory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequestLine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequestLine(PurchaseRequestLine purchaseRequestLine)
        {
            base.AddObject("PurchaseRequestLine", purchaseRequestLine);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequestState EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequestState(PurchaseRequestState purchaseRequestState)
        {
            base.AddObject("PurchaseRequestState", purchaseRequestState);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequestStateRoles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequestStateRoles(PurchaseRequestStateRoles purchaseRequestStateRoles)
        {
            base.AddObject("PurchaseRequestStateRoles", purchaseRequestStateRoles);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PurchaseRequestStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPurchaseRequestStatus(PurchaseRequestStatus purchaseRequestStatus)
        {
            base.AddObject("PurchaseRequestStatus", purchaseRequestStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ReturnfromCC EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReturnfromCC(ReturnfromCC returnfromCC)
        {
            base.AddObject("ReturnfromCC", returnfromCC);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ReturnFromCCMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReturnFromCCMaterial(ReturnFromCCMaterial returnFromCCMaterial)
        {
            base.AddObject("ReturnFromCCMaterial", returnFromCCMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ReturntoSupplier EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReturntoSupplier(ReturntoSupplier returntoSupplier)
        {
            base.AddObject("ReturntoSupplier", returntoSupplier);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ReturntoSupplierMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReturntoSupplierMaterial(ReturntoSupplierMaterial returntoSupplierMaterial)
        {
            base.AddObject("ReturntoSupplierMaterial", returntoSupplierMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ReturntoSupplierStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReturntoSupplierStatus(ReturntoSupplierStatus returntoSupplierStatus)
        {
            base.AddObject("ReturntoSupplierStatus", returntoSupplierStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the RolePermissions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRolePermissions(RolePermissions rolePermissions)
        {
            base.AddObject("RolePermissions", rolePermissions);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SubContractor EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubContractor(SubContractor subContractor)
        {
            base.AddObject("SubContractor", subContractor);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SubContractorCategorization EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubContractorCategorization(SubContractorCategorization subContractorCategorization)
        {
            base.AddObject("SubContractorCategorization", subContractorCategorization);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SubCostCenter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubCostCenter(SubCostCenter subCostCenter)
        {
            base.AddObject("SubCostCenter", subCostCenter);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SubCostCenterCustomization EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubCostCenterCustomization(SubCostCenterCustomization subCostCenterCustomization)
        {
            base.AddObject("SubCostCenterCustomization", subCostCenterCustomization);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Supplier EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSupplier(Supplier supplier)
        {
            base.AddObject("Supplier", supplier);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SupplierCategorization EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSupplierCategorization(SupplierCategorization supplierCategorization)
        {
            base.AddObject("SupplierCategorization", supplierCategorization);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the SupplierType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSupplierType(SupplierType supplierType)
        {
            base.AddObject("SupplierType", supplierType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the TaxStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTaxStatus(TaxStatus taxStatus)
        {
            base.AddObject("TaxStatus", taxStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the TransactionType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTransactionType(TransactionType transactionType)
        {
            base.AddObject("TransactionType", transactionType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Transfer EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTransfer(Transfer transfer)
        {
            base.AddObject("Transfer", transfer);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the TransferMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTransferMaterial(TransferMaterial transferMaterial)
        {
            base.AddObject("TransferMaterial", transferMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the TransferStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTransferStatus(TransferStatus transferStatus)
        {
            base.AddObject("TransferStatus", transferStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the UOM EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUOM(UOM uOM)
        {
            base.AddObject("UOM", uOM);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Warehouse EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouse(Warehouse warehouse)
        {
            base.AddObject("Warehouse", warehouse);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WarehouseMaterial EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouseMaterial(WarehouseMaterial warehouseMaterial)
        {
            base.AddObject("WarehouseMaterial", warehouseMaterial);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WarehouseMaterialHistory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouseMaterialHistory(WarehouseMaterialHistory warehouseMaterialHistory)
        {
            base.AddObject("WarehouseMaterialHistory", warehouseMaterialHistory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WarehouseStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouseStatus(WarehouseStatus warehouseStatus)
        {
            base.AddObject("WarehouseStatus", warehouseStatus);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WarehouseUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouseUsers(WarehouseUsers warehouseUsers)
        {
            base.AddObject("WarehouseUsers", warehouseUsers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkFlowHistory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkFlowHistory(WorkFlowHistory workFlowHistory)
        {
            base.AddObject("WorkFlowHistory", workFlowHistory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkFlowHistoryType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkFlowHistoryType(WorkFlowHistoryType workFlowHistoryType)
        {
            base.AddObject("WorkFlowHistoryType", workFlowHistoryType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkFlowState EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkFlowState(WorkFlowState workFlowState)
        {
            base.AddObject("WorkFlowState", workFlowState);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkFlowStateRole EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkFlowStateRole(WorkFlowStateRole workFlowStateRole)
        {
            base.AddObject("WorkFlowStateRole", workFlowStateRole);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkFlowStateType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkFlowStateType(WorkFlowStateType workFlowStateType)
        {
            base.AddObject("WorkFlowStateType", workFlowStateType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkingItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkingItem(WorkingItem workingItem)
        {
            base.AddObject("WorkingItem", workingItem);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkingItemCategory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkingItemCategory(WorkingItemCategory workingItemCategory)
        {
            base.AddObject("WorkingItemCategory", workingItemCategory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkingItemGroup EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkingItemGroup(WorkingItemGroup workingItemGroup)
        {
            base.AddObject("WorkingItemGroup", workingItemGroup);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkingItemSubCategory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkingItemSubCategory(WorkingItemSubCategory workingItemSubCategory)
        {
            base.AddObject("WorkingItemSubCategory", workingItemSubCategory);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkItemDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkItemDetails(WorkItemDetails workItemDetails)
        {
            base.AddObject("WorkItemDetails", workItemDetails);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the vwProjectList EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwProjectList(vwProjectList vwProjectList)
        {
            base.AddObject("vwProjectList", vwProjectList);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the vwProjectMangers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwProjectMangers(vwProjectMangers vwProjectMangers)
        {
            base.AddObject("vwProjectMangers", vwProjectMangers);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the vwProjectsPRs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwProjectsPRs(vwProjectsPRs vwProjectsPRs)
        {
            base.AddObject("vwProjectsPRs", vwProjectsPRs);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the vwPurchaseOrderLine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwPurchaseOrderLine(vwPurchaseOrderLine vwPurchaseOrderLine)
        {
            base.AddObject("vwPurchaseOrderLine", vwPurchaseOrderLine);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the vwReturnToSupplier EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovwReturnToSupplier(vwReturnToSupplier vwReturnToSupplier)
        {
            base.AddObject("vwReturnToSupplier", vwReturnToSupplier);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the VwWarehouseList EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVwWarehouseList(VwWarehouseList vwWarehouseList)
        {
            base.AddObject("VwWarehouseList", vwWarehouseList);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the WarehouseKeeper EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWarehouseKeeper(WarehouseKeeper warehouseKeeper)
        {
            base.AddObject("WarehouseKeeper", warehouseKeeper);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the CostCenterType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCostCenterType(CostCenterType costCenterType)
        {
            base.AddObject("CostCenterType", costCenterType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the EquipmentDepreciationandAmortization EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipmentDepreciationandAmortization(EquipmentDepreciationandAmortization equipmentDepreciationandAmortization)
        {
            base.AddObject("EquipmentDepreciationandAmortization", equipmentDepreciationandAmortization);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IndirectCost EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIndirectCost(IndirectCost indirectCost)
        {
            base.AddObject("IndirectCost", indirectCost);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IndirectCostLines EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIndirectCostLines(IndirectCostLines indirectCostLines)
        {
            base.AddObject("IndirectCostLines", indirectCostLines);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the IndirectCostType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIndirectCostType(IndirectCostType indirectCostType)
        {
            base.AddObject("IndirectCostType", indirectCostType);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ProjectManagerComments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProjectManagerComments(ProjectManagerComments projectManagerComments)
        {
            base.AddObject("ProjectManagerComments", projectManagerComments);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ContractingTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToContractingTypes(ContractingTypes contractingTypes)
        {
            base.AddObject("ContractingTypes", contractingTypes);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Equipment EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipment(Equipment equipment)
        {
            base.AddObject("Equipment", equipment);
        }

        #endregion
    }

    #endregion
}

#pragma warning restore 1591
