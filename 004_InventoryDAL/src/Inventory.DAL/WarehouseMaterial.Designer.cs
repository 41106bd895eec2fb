#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;

namespace Inventory.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WarehouseMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayOrderAttribute(DisplayOrderGroup.Warehouses, 6)]
    [ScaffoldTableAttribute(true)]
    [MetadataTypeAttribute(typeof(WarehouseMaterial.Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.WarehouseMaterial), "Title")]
    public partial class WarehouseMaterial : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WarehouseMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="reOrderPoint">Initial value of the ReOrderPoint property.</param>
        /// <param name="reStockLevel">Initial value of the ReStockLevel property.</param>
        /// <param name="inventoryQuantity">Initial value of the InventoryQuantity property.</param>
        /// <param name="onSiteQuantity">Initial value of the OnSiteQuantity property.</param>
        /// <param name="inspectionQuantity">Initial value of the InspectionQuantity property.</param>
        /// <param name="quarantineQuantity">Initial value of the QuarantineQuantity property.</param>
        /// <param name="avgCost">Initial value of the AvgCost property.</param>
        public static WarehouseMaterial CreateWarehouseMaterial(global::System.Int32 id, global::System.Decimal reOrderPoint, global::System.Decimal reStockLevel, global::System.Decimal inventoryQuantity, global::System.Decimal onSiteQuantity, global::System.Decimal inspectionQuantity, global::System.Decimal quarantineQuantity, global::System.Decimal avgCost)
        {
            WarehouseMaterial warehouseMaterial = new WarehouseMaterial();
            warehouseMaterial.ID = id;
            warehouseMaterial.ReOrderPoint = reOrderPoint;
            warehouseMaterial.ReStockLevel = reStockLevel;
            warehouseMaterial.InventoryQuantity = inventoryQuantity;
            warehouseMaterial.OnSiteQuantity = onSiteQuantity;
            warehouseMaterial.InspectionQuantity = inspectionQuantity;
            warehouseMaterial.QuarantineQuantity = quarantineQuantity;
            warehouseMaterial.AvgCost = avgCost;
            return warehouseMaterial;
        }

        #endregion

        #region Extensibility Method Definitions

        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        partial void OnReOrderPointChanging(global::System.Decimal value);
        partial void OnReOrderPointChanged();
        partial void OnReStockLevelChanging(global::System.Decimal value);
        partial void OnReStockLevelChanged();
        partial void OnInventoryQuantityChanging(global::System.Decimal value);
        partial void OnInventoryQuantityChanged();
        partial void OnOnSiteQuantityChanging(global::System.Decimal value);
        partial void OnOnSiteQuantityChanged();
        partial void OnInspectionQuantityChanging(global::System.Decimal value);
        partial void OnInspectionQuantityChanged();
        partial void OnQuarantineQuantityChanging(global::System.Decimal value);
        partial void OnQuarantineQuantityChanged();
        partial void OnAvgCostChanging(global::System.Decimal value);
        partial void OnAvgCostChanged();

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
                if (_ID != value)
                {
                    this.OnIDChanging(value);
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        private global::System.Decimal _ReOrderPoint;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ReOrderPoint
        {
            get
            {
                return _ReOrderPoint;
            }
            set
            {
                this.OnReOrderPointChanging(value);
                this.ReportPropertyChanging("ReOrderPoint");
                _ReOrderPoint = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReOrderPoint");
                this.OnReOrderPointChanged();
            }
        }
        private global::System.Decimal _ReStockLevel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ReStockLevel
        {
            get
            {
                return _ReStockLevel;
            }
            set
            {
                this.OnReStockLevelChanging(value);
                this.ReportPropertyChanging("ReStockLevel");
                _ReStockLevel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReStockLevel");
                this.OnReStockLevelChanged();
            }
        }
        private global::System.Decimal _InventoryQuantity;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal InventoryQuantity
        {
            get
            {
                return _InventoryQuantity;
            }
            set
            {
                this.OnInventoryQuantityChanging(value);
                this.ReportPropertyChanging("InventoryQuantity");
                _InventoryQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InventoryQuantity");
                this.OnInventoryQuantityChanged();
            }
        }
        private global::System.Decimal _OnSiteQuantity;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal OnSiteQuantity
        {
            get
            {
                return _OnSiteQuantity;
            }
            set
            {
                this.OnOnSiteQuantityChanging(value);
                this.ReportPropertyChanging("OnSiteQuantity");
                _OnSiteQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OnSiteQuantity");
                this.OnOnSiteQuantityChanged();
            }
        }
        private global::System.Decimal _InspectionQuantity;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal InspectionQuantity
        {
            get
            {
                return _InspectionQuantity;
            }
            set
            {
                this.OnInspectionQuantityChanging(value);
                this.ReportPropertyChanging("InspectionQuantity");
                _InspectionQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("InspectionQuantity");
                this.OnInspectionQuantityChanged();
            }
        }
        private global::System.Decimal _QuarantineQuantity;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal QuarantineQuantity
        {
            get
            {
                return _QuarantineQuantity;
            }
            set
            {
                this.OnQuarantineQuantityChanging(value);
                this.ReportPropertyChanging("QuarantineQuantity");
                _QuarantineQuantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QuarantineQuantity");
                this.OnQuarantineQuantityChanged();
            }
        }
        private global::System.Decimal _AvgCost;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal AvgCost
        {
            get
            {
                return _AvgCost;
            }
            set
            {
                this.OnAvgCostChanging(value);
                this.ReportPropertyChanging("AvgCost");
                _AvgCost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AvgCost");
                this.OnAvgCostChanged();
            }
        }

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_WarehouseMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_WarehouseMaterial_Material", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_WarehouseMaterial_Material", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_WarehouseMaterial_Material", "Material", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseMaterial_Warehouse", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "Warehouse", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterialHistory")]
        public EntityCollection<WarehouseMaterialHistory> WarehouseMaterialHistory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WarehouseMaterialHistory>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterialHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WarehouseMaterialHistory>("Inventory.DAL.FK_WarehouseMaterialHistory_WarehouseMaterial", "WarehouseMaterialHistory", value);
                }
            }
        }

        #endregion

        #region Metadata
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public class Metadata
        {
            #region Navigation Properties

            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="Required")]
            [LocalizedDisplayName(typeof(GlobalResource.WarehouseMaterial), "MaterialItem")]
            public Object Material { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.WarehouseMaterial), "Warehouse")]
            public Object Warehouse { get; set; }

            #endregion

            #region Primitive Properties
        
            [LocalizedDisplayName(typeof(GlobalResource.WarehouseMaterial), "RestockLevel")]
            [RegularExpression(@"^\d{0,4}(?:\.\d{0,3})?$", ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="NumberFormate")]
            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="Required")]
            [UIHint("Decimal")]
            public Object ReStockLevel { get; set; }
    
            [RegularExpression(@"^\d{0,4}(?:\.\d{0,3})?$", ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="NumberFormate")]
            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="Required")]
            [UIHint("Decimal")]
            [LocalizedDisplayName(typeof(GlobalResource.WarehouseMaterial), "ReorderPoint")]
            public Object ReOrderPoint { get; set; }
    
            [ScaffoldColumn(false)]
            public Object ID { get; set; }
    
            [ScaffoldColumn(false)]
            public Object InventoryQuantity { get; set; }
    
            [ScaffoldColumn(false)]
            public Object OnSiteQuantity { get; set; }
    
            [ScaffoldColumn(false)]
            public Object InspectionQuantity { get; set; }
    
            [ScaffoldColumn(false)]
            public Object QuarantineQuantity { get; set; }

            #endregion

        }
        #endregion

    }

    #endregion

    
}
