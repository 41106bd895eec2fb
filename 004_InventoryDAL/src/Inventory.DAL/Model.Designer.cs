using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    #region Entities
    #region VwWarehouseList
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="VwWarehouseList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VwWarehouseList : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new VwWarehouseList object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="warehouseID">Initial value of the WarehouseID property.</param>
        public static VwWarehouseList CreateVwWarehouseList(global::System.Int32 id, global::System.String code, global::System.String name, global::System.Int32 warehouseID)
        {
            VwWarehouseList vwWarehouseList = new VwWarehouseList();
            vwWarehouseList.Id = id;
            vwWarehouseList.Code = code;
            vwWarehouseList.Name = name;
            vwWarehouseList.WarehouseID = warehouseID;
            return vwWarehouseList;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.OnWarehouseIDChanging(value);
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WarehouseID");
                this.OnWarehouseIDChanged();
            }
        }
        private global::System.Int32 _WarehouseID;
        partial void OnWarehouseIDChanging(global::System.Int32 value);
        partial void OnWarehouseIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DestinationID
        {
            get
            {
                return _DestinationID;
            }
            set
            {
                this.OnDestinationIDChanging(value);
                this.ReportPropertyChanging("DestinationID");
                _DestinationID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestinationID");
                this.OnDestinationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DestinationID;
        partial void OnDestinationIDChanging(Nullable<global::System.Int32> value);
        partial void OnDestinationIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                this.OnProjectIDChanging(value);
                this.ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectID");
                this.OnProjectIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ProjectID;
        partial void OnProjectIDChanging(Nullable<global::System.Int32> value);
        partial void OnProjectIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Destination_Name
        {
            get
            {
                return _Destination_Name;
            }
            set
            {
                this.OnDestination_NameChanging(value);
                this.ReportPropertyChanging("Destination_Name");
                _Destination_Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Destination_Name");
                this.OnDestination_NameChanged();
            }
        }
        private global::System.String _Destination_Name;
        partial void OnDestination_NameChanging(global::System.String value);
        partial void OnDestination_NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ProjectName
        {
            get
            {
                return _ProjectName;
            }
            set
            {
                this.OnProjectNameChanging(value);
                this.ReportPropertyChanging("ProjectName");
                _ProjectName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ProjectName");
                this.OnProjectNameChanged();
            }
        }
        private global::System.String _ProjectName;
        partial void OnProjectNameChanging(global::System.String value);
        partial void OnProjectNameChanged();

        #endregion
    
    
    }
    #endregion
    #region WarehouseKeeper
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WarehouseKeeper")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WarehouseKeeper : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new WarehouseKeeper object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="warehouseID">Initial value of the WarehouseID property.</param>
        public static WarehouseKeeper CreateWarehouseKeeper(global::System.Int32 id, global::System.Int32 warehouseID)
        {
            WarehouseKeeper warehouseKeeper = new WarehouseKeeper();
            warehouseKeeper.ID = id;
            warehouseKeeper.WarehouseID = warehouseID;
            return warehouseKeeper;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.OnWarehouseIDChanging(value);
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WarehouseID");
                this.OnWarehouseIDChanged();
            }
        }
        private global::System.Int32 _WarehouseID;
        partial void OnWarehouseIDChanging(global::System.Int32 value);
        partial void OnWarehouseIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Keeper
        {
            get
            {
                return _Keeper;
            }
            set
            {
                this.OnKeeperChanging(value);
                this.ReportPropertyChanging("Keeper");
                _Keeper = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Keeper");
                this.OnKeeperChanged();
            }
        }
        private global::System.String _Keeper;
        partial void OnKeeperChanging(global::System.String value);
        partial void OnKeeperChanged();

        #endregion
    
    
    }
    #endregion
    #region CostCenterType
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="CostCenterType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CostCenterType : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new CostCenterType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CostCenterType CreateCostCenterType(global::System.Int32 id)
        {
            CostCenterType costCenterType = new CostCenterType();
            costCenterType.ID = id;
            return costCenterType;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.OnTypeChanging(value);
                this.ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Type");
                this.OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_CostCenterType_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_CostCenterType_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_CostCenterType_UOM", "UOM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_CostCenterType_UOM", "UOM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_CostCenterType_UOM", "UOM", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region EquipmentDepreciationandAmortization
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="EquipmentDepreciationandAmortization")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EquipmentDepreciationandAmortization : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new EquipmentDepreciationandAmortization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static EquipmentDepreciationandAmortization CreateEquipmentDepreciationandAmortization(global::System.Int32 id)
        {
            EquipmentDepreciationandAmortization equipmentDepreciationandAmortization = new EquipmentDepreciationandAmortization();
            equipmentDepreciationandAmortization.ID = id;
            return equipmentDepreciationandAmortization;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                this.OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Electricity
        {
            get
            {
                return _Electricity;
            }
            set
            {
                this.OnElectricityChanging(value);
                this.ReportPropertyChanging("Electricity");
                _Electricity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Electricity");
                this.OnElectricityChanged();
            }
        }
        private Nullable<global::System.Decimal> _Electricity;
        partial void OnElectricityChanging(Nullable<global::System.Decimal> value);
        partial void OnElectricityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Water
        {
            get
            {
                return _Water;
            }
            set
            {
                this.OnWaterChanging(value);
                this.ReportPropertyChanging("Water");
                _Water = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Water");
                this.OnWaterChanged();
            }
        }
        private Nullable<global::System.Decimal> _Water;
        partial void OnWaterChanging(Nullable<global::System.Decimal> value);
        partial void OnWaterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Depreciation
        {
            get
            {
                return _Depreciation;
            }
            set
            {
                this.OnDepreciationChanging(value);
                this.ReportPropertyChanging("Depreciation");
                _Depreciation = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Depreciation");
                this.OnDepreciationChanged();
            }
        }
        private Nullable<global::System.Decimal> _Depreciation;
        partial void OnDepreciationChanging(Nullable<global::System.Decimal> value);
        partial void OnDepreciationChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_EquipmentDepreciationandAmortization_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> aspnet_UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_EquipmentDepreciationandAmortization_aspnet_Users", "aspnet_Users", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region IndirectCost
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="IndirectCost")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IndirectCost : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new IndirectCost object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static IndirectCost CreateIndirectCost(global::System.Int32 id)
        {
            IndirectCost indirectCost = new IndirectCost();
            indirectCost.ID = id;
            return indirectCost;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                this.OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCost_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> aspnet_UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_IndirectCost_aspnet_Users", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCostLines_IndirectCost", "IndirectCostLines")]
        public EntityCollection<IndirectCostLines> IndirectCostLines
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IndirectCostLines>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCostLines");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IndirectCostLines>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCostLines", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region IndirectCostLines
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="IndirectCostLines")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IndirectCostLines : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new IndirectCostLines object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static IndirectCostLines CreateIndirectCostLines(global::System.Int32 id)
        {
            IndirectCostLines indirectCostLines = new IndirectCostLines();
            indirectCostLines.ID = id;
            return indirectCostLines;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.OnValueChanging(value);
                this.ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Value");
                this.OnValueChanged();
            }
        }
        private Nullable<global::System.Decimal> _Value;
        partial void OnValueChanging(Nullable<global::System.Decimal> value);
        partial void OnValueChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCostLines_IndirectCost", "IndirectCost")]
        public IndirectCost IndirectCost
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCost>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCost").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCost>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCost").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IndirectCost> IndirectCostReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCost>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCost");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IndirectCost>("Inventory.DAL.FK_IndirectCostLines_IndirectCost", "IndirectCost", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCostLines_IndirectCostType", "IndirectCostType")]
        public IndirectCostType IndirectCostType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCostType>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCostType>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IndirectCostType> IndirectCostTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IndirectCostType>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IndirectCostType>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostType", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region IndirectCostType
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="IndirectCostType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IndirectCostType : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new IndirectCostType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static IndirectCostType CreateIndirectCostType(global::System.Int32 id)
        {
            IndirectCostType indirectCostType = new IndirectCostType();
            indirectCostType.ID = id;
            return indirectCostType;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String SunCode
        {
            get
            {
                return _SunCode;
            }
            set
            {
                this.OnSunCodeChanging(value);
                this.ReportPropertyChanging("SunCode");
                _SunCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SunCode");
                this.OnSunCodeChanged();
            }
        }
        private global::System.String _SunCode;
        partial void OnSunCodeChanging(global::System.String value);
        partial void OnSunCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.OnCommentsChanging(value);
                this.ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comments");
                this.OnCommentsChanged();
            }
        }
        private global::System.String _Comments;
        partial void OnCommentsChanging(global::System.String value);
        partial void OnCommentsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.OnTypeChanging(value);
                this.ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Type");
                this.OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_IndirectCostLines_IndirectCostType", "IndirectCostLines")]
        public EntityCollection<IndirectCostLines> IndirectCostLines
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IndirectCostLines>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostLines");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IndirectCostLines>("Inventory.DAL.FK_IndirectCostLines_IndirectCostType", "IndirectCostLines", value);
                }
            }
        }
        #endregion
    }
    #endregion
    #region ProjectManagerComments
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ProjectManagerComments")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ProjectManagerComments : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ProjectManagerComments object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static ProjectManagerComments CreateProjectManagerComments(global::System.Int32 id)
        {
            ProjectManagerComments projectManagerComments = new ProjectManagerComments();
            projectManagerComments.ID = id;
            return projectManagerComments;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                this.OnIDChanging(value);
                this.ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
                this.OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.OnCommentsChanging(value);
                this.ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comments");
                this.OnCommentsChanged();
            }
        }
        private global::System.String _Comments;
        partial void OnCommentsChanging(global::System.String value);
        partial void OnCommentsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                this.OnDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDateChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectManagerComments_aspnet_Users", "aspnet_Users")]
        public aspnet_Users aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<aspnet_Users> aspnet_UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectManagerComments_aspnet_Users", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectManagerComments_Project", "Project")]
        public Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectManagerComments_Project", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectManagerComments_Project", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectManagerComments_Project", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Inventory.DAL.FK_ProjectManagerComments_Project", "Project", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
    #endregion
}
