#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    #region Entities
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="MaterialsSubCategory")]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(MaterialsSubCategory.Metadata))]
    [ScaffoldTableAttribute(true)]
    [DisplayColumnAttribute("Name", "Name")]
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "MaterialsSubCategory")]
    [DynamicDataHelpers.DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.Admin, 3)]
    public class MaterialsSubCategory : EntityObject, IDeletable, Inventory.DAL.IUniqueValidation, Inventory.DAL.ICodeGenerator
    {
        #region Lock
        private static System.Threading.Mutex mutex = new System.Threading.Mutex();

        public void Lock()
        {
            MaterialsSubCategory.mutex.WaitOne();
        }

        public void ReleaseLock()
        {
            MaterialsSubCategory.mutex.ReleaseMutex();
        }
        #endregion

        #region Metadata
        public class Metadata
        {
            // Metadata classes are not meant to be instantiated.

            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.DisplayOrder(2)]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.MaterialSubCategory), "Name")]
            public Object Name { get; set; }

            [ReadOnly(true)]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [UIHint("ReadOnly")]
            [DynamicDataHelpers.FilterType(DynamicDataHelpers.FilterTypes.Custom2)]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.MaterialSubCategory), "Code")]
            public Object FullCode { get; set; }

            [ScaffoldColumn(false)]
            public Object Code { get; set; }

            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.DisplayOrder(1)]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.MaterialCategory), "Title")]
            public Object MaterialsCategory { get; set; }

            [ScaffoldColumn(false)]
            public Object ID { get; set; }

            [ScaffoldColumn(false)]
            public Object MaterialsSubSubCategory { get; set; }

            [ScaffoldColumn(false)]
            public Object SupplierCategorization { get; set; }
        }
        #endregion

        #region Generate Code

        public void GenerateCode()
        {
            InventoryEntities entities = new InventoryEntities();
            int MaterialCategoryId = (int)MaterialsCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            MaterialsCategory materialCategory = entities.MaterialsCategory.Where(c => c.ID == MaterialCategoryId).FirstOrDefault();
            string[] results = entities.MaterialsSubCategory.Where(sup => sup.MaterialsCategory.ID == MaterialCategoryId).Select(sup => sup.Code).ToArray();
            int max = 0;
            if (results.Count() > 0) max = results.Max(i => int.Parse(i));
            if (max + 1 > 99)
            {
                throw new CommonObjects.CodeLimitionException();
            }
            else
            {
                Code = (max + 1).ToString("00");
                FullCode = materialCategory.Code + '-' + Code;
            }
        }

        #endregion

        #region Validator
        
        public bool IsValidForDelete()
        {
            InventoryEntities context = new InventoryEntities();
            return (0 == (context.Material.Where(c => c.MaterialsSubSubCategory.MaterialsSubCategory.ID == ID).Count()));
        }
        
        public System.Collections.Generic.List<ErrorMessage> CheckUniqueness()
        {
            System.Collections.Generic.List<ErrorMessage> errors = new System.Collections.Generic.List<ErrorMessage>();
            InventoryEntities entities = new InventoryEntities();
            int MaterialCategoryId = (int)MaterialsCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            MaterialsSubCategory ms = (from s in entities.MaterialsSubCategory where s.Name == this.Name && s.MaterialsCategory.ID == MaterialCategoryId select s).FirstOrDefault();
            MaterialsSubCategory mscode = (from s in entities.MaterialsSubCategory where s.Code == this.Code && s.MaterialsCategory.ID == MaterialCategoryId select s).FirstOrDefault();
            if (ms != null && ms.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.MaterialSubCategory.Name));
            }
            if (mscode != null && mscode.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.MaterialSubCategory.Code));
            }
            return errors;
        }
        
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new MaterialsSubCategory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="fullCode">Initial value of the FullCode property.</param>
        public static MaterialsSubCategory CreateMaterialsSubCategory(global::System.Int32 id, global::System.String name, global::System.String fullCode)
        {
            MaterialsSubCategory materialsSubCategory = new MaterialsSubCategory();
            materialsSubCategory.ID = id;
            materialsSubCategory.Name = name;
            materialsSubCategory.FullCode = fullCode;
            return materialsSubCategory;
        }
        #endregion
        #region Primitive Properties
        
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
                this.ReportPropertyChanging("ID");
                this._ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;
        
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
                this.ReportPropertyChanging("Code");
                this._Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;
        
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
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        
        public global::System.String FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                this.ReportPropertyChanging("FullCode");
                this._FullCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FullCode");
            }
        }
        private global::System.String _FullCode;
        #endregion
        #region Navigation Properties
        
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_MaterialsSubCategory_MaterialsCategory", "MaterialsCategory")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        
        public Inventory.DAL.MaterialsCategory MaterialsCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.MaterialsCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.MaterialsCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsCategory").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        
        public EntityReference<Inventory.DAL.MaterialsCategory> MaterialsCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.MaterialsCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory.DAL.MaterialsCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsCategory", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubSubCategory")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        
        public EntityCollection<Inventory.DAL.MaterialsSubSubCategory> MaterialsSubSubCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.MaterialsSubSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubSubCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.MaterialsSubSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubSubCategory", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SupplierCategorization_MaterialsSubCategory", "SupplierCategorization")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        
        public EntityCollection<Inventory.DAL.SupplierCategorization> SupplierCategorization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.SupplierCategorization>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "SupplierCategorization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.SupplierCategorization>("Inventory.DAL.FK_SupplierCategorization_MaterialsSubCategory", "SupplierCategorization", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="City")]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(City.Metadata))]
    [ScaffoldTableAttribute(false)]
    [DisplayColumnAttribute("Name", "Name")]
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.Company), "City")]
    [DynamicDataHelpers.DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.Header, 3)]
    public class City : EntityObject
    {
        #region Metadata
        
        public class Metadata
        {
            // Metadata classes are not meant to be instantiated.
            [ScaffoldColumn(false)]
            public int ID { get; set; }

            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.City), "Name")]
            public int Name { get; set; }

            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.Company), "Country")]
            public int Country { get; set; }

            [ScaffoldColumn(false)]
            public int Destination { get; set; }

            [ScaffoldColumn(false)]
            public int Company { get; set; }
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new City object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static City CreateCity(global::System.Int32 id)
        {
            City city = new City();
            city.ID = id;
            return city;
        }
        #endregion
        #region Primitive Properties
        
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
                this.ReportPropertyChanging("ID");
                this._ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;
        
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion
        #region Navigation Properties
        
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_City_Country", "Country")]
        [XmlIgnoreAttribute()]
        
        public Inventory.DAL.Country Country
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.Country>("Inventory.DAL.FK_City_Country", "Country").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.Country>("Inventory.DAL.FK_City_Country", "Country").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        
        public EntityReference<Inventory.DAL.Country> CountryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.Country>("Inventory.DAL.FK_City_Country", "Country");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory.DAL.Country>("Inventory.DAL.FK_City_Country", "Country", value);
                }
            }
        }
        
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Company_City", "Company")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        
        public EntityCollection<Inventory.DAL.Company> Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.Company>("Inventory.DAL.FK_Company_City", "Company");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.Company>("Inventory.DAL.FK_Company_City", "Company", value);
                }
            }
        }
        
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Destination_City", "Destination")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        
        public EntityCollection<Inventory.DAL.Destination> Destination
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.Destination>("Inventory.DAL.FK_Destination_City", "Destination");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.Destination>("Inventory.DAL.FK_Destination_City", "Destination", value);
                }
            }
        }
        
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_SubContractor_City", "SubContractor")]
        
        public EntityCollection<Inventory.DAL.SubContractor> SubContractor
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.SubContractor>("Inventory.DAL.FK_SubContractor_City", "SubContractor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.SubContractor>("Inventory.DAL.FK_SubContractor_City", "SubContractor", value);
                }
            }
        }

        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Supplier_City", "Supplier")]
        [DataMemberAttribute()]

        public EntityCollection<Inventory.DAL.Supplier> Supplier
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.Supplier>("Inventory.DAL.FK_Supplier_City", "Supplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.Supplier>("Inventory.DAL.FK_Supplier_City", "Supplier", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
#pragma warning restore 1591
