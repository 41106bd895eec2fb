namespace Inventory.DAL
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Xml.Serialization;
    
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="UOM")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.UnitOfMeasure), "UOM")]
    [MetadataType(typeof(Metadata))]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    [global::System.ComponentModel.DataAnnotations.DisplayColumn("Name", "Name")]
    public partial class UOM : EntityObject,ICodeGenerator, IDeletable
    {
        public void Lock()
        {
        }

        public void ReleaseLock()
        {
        }

        public void GenerateCode()
        {
            InventoryEntities db = new InventoryEntities();
            try 
            {
                string[] items = (from entity in db.UOM select entity.Code).ToArray();

                int max =0;
                if (items.Count()>0)
                    max = items.Max(i => int.Parse(i));

                this.Code = (max + 1).ToString();
            }       
            catch (Exception ex)
            {
                new Elmah.ErrorSignal().Raise(ex);
                throw;
            }
        }

        public bool IsValidForDelete()
        { 
            InventoryEntities db = new InventoryEntities();

            return 0 == db.Material.Where(c => c.UOM.ID == this.ID).Count();
            
        }

        /// <summary>
        /// Create a new UOM object.
        /// </summary>
        /// <param name="id">Initial value of ID.</param>
        /// <param name="name">Initial value of Name.</param>
        public static UOM CreateUOM(global::System.Int32 id, global::System.String name)
        {
            UOM uOM = new UOM();
            uOM.ID = id;
            uOM.Name = name;
            return uOM;
        }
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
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
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Contract_AgreementWorkingItem_UOM", "Contract_AgreementWorkingItem")]
        public EntityCollection<Contract_AgreementWorkingItem> Contract_AgreementWorkingItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "Contract_AgreementWorkingItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract_AgreementWorkingItem>("Inventory.DAL.FK_Contract_AgreementWorkingItem_UOM", "Contract_AgreementWorkingItem", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_UOM", "ContractItem")]
        public EntityCollection<ContractItem> ContractItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_UOM", "ContractItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_UOM", "ContractItem", value);
                }
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Material_UOM", "Material")]
        public EntityCollection<Material> Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Material>("Inventory.DAL.FK_Material_UOM", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Material>("Inventory.DAL.FK_Material_UOM", "Material", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_UOM", "PORecievingMaterial")]
        public EntityCollection<PORecievingMaterial> PORecievingMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_UOM", "PORecievingMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_UOM", "PORecievingMaterial", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PurchaseOrderLine_UOM", "PurchaseOrderLine")]
        public EntityCollection<PurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "PurchaseOrderLine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_UOM", "PurchaseOrderLine", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplierMaterial_UOM", "ReturntoSupplierMaterial")]
        public EntityCollection<ReturntoSupplierMaterial> ReturntoSupplierMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "ReturntoSupplierMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "ReturntoSupplierMaterial", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_CostCenterType_UOM", "CostCenterType")]
        public EntityCollection<CostCenterType> CostCenterType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CostCenterType>("Inventory.DAL.FK_CostCenterType_UOM", "CostCenterType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CostCenterType>("Inventory.DAL.FK_CostCenterType_UOM", "CostCenterType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkingItem_UOM", "WorkingItem")]
        public EntityCollection<WorkingItem> WorkingItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkingItem>("Inventory.DAL.FK_WorkingItem_UOM", "WorkingItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkingItem>("Inventory.DAL.FK_WorkingItem_UOM", "WorkingItem", value);
                }
            }
        }
        
        public class Metadata
        {
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.UnitOfMeasure), "UOMName"), global::System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]            
            public object Name { get; set; }
            [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.UnitOfMeasure), "UOMCode"), global::System.ComponentModel.DataAnnotations.UIHint("ReadOnly"), global::System.ComponentModel.ReadOnly(true)]            
            public object Code { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object ID { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object Material { get; set; }
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object Contract_AgreementWorkingItem { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object ContractItem { get; set; }
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object PORecievingMaterial { get; set; }
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object PurchaseOrderLine { get; set; }
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object ReturntoSupplierMaterial { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object CostCenterType { get; set; }
            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object WorkingItem { get; set; }
        }
    }

    [MetadataType(typeof(ContractWorkingItemsCustomization.Metadata))]
    [global::DynamicDataHelpers.DisplayOrder(global::DynamicDataHelpers.DisplayOrderGroup.قراردادها, 2)]
    [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.ContractWorkingItemsCustomization), "Title")]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    [global::System.ComponentModel.DataAnnotations.DisplayColumn("Name", "Name")]
    public class ContractWorkingItemsCustomization
    {
        public class Metadata
        {
        }
    }
    
    [global::DynamicDataHelpers.DisplayOrder(global::DynamicDataHelpers.DisplayOrderGroup.اقلام_کاری, 1)]
    [global::DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemGroup")]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="WorkingItemGroup")]
    [Serializable()]
    [DataContract(IsReference=true)]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    [global::System.ComponentModel.DataAnnotations.DisplayColumn("Name", "Name")]
    [MetadataType(typeof(Metadata))]
    public partial class WorkingItemGroup : EntityObject, IDeletable, ICodeGenerator
    {
        public void Lock()
        {
            mutex.WaitOne();
        }

        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        public void GenerateCode()
        {
            InventoryEntities db = new InventoryEntities();

            string[] items = (from wig in db.WorkingItemGroup select wig.Code).ToArray();

            int max = 0;
            if (items.Count() > 0)
            {
                max = items.Max(i => int.Parse(i));
            }

            max++;
            this.Code = string.Format("{0:00}", max);
        }

        public bool IsValidForDelete()
        {
            InventoryEntities db = new InventoryEntities();

            return 0 == db.WorkingItemCategory.Where(c => c.WorkingItemGroup.Id == this.Id).Count();
        }

        private static Mutex mutex = new Mutex();
        
        /// <summary>
        /// Create a new WorkingItemGroup object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="name">Initial value of Name.</param>
        public static WorkingItemGroup CreateWorkingItemGroup(global::System.Int32 id, global::System.String name)
        {
            WorkingItemGroup workingItemGroup = new WorkingItemGroup();
            workingItemGroup.Id = id;
            workingItemGroup.Name = name;
            return workingItemGroup;
        }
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
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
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
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemCategory")]
        public EntityCollection<WorkingItemCategory> WorkingItemCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkingItemCategory>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkingItemCategory>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemCategory", value);
                }
            }
        }

        public class Metadata
        {

            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemGroupName"), global::System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]            
            public object Name { get; set; }


            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemGroupCode"), global::System.ComponentModel.DataAnnotations.UIHint("ReadOnly"), global::System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required"), global::System.ComponentModel.ReadOnly(true)]            
            public object Code { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public object Id { get; set; }

            [global::System.ComponentModel.DataAnnotations.ScaffoldColumn(false)]
            public int WorkingItemCategory { get; set; }
        }
    }
}
