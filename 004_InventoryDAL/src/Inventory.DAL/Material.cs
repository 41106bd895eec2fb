/*
 * Defines the Entity Framework entity for a material record. Scalar columns sit in private fields
 * behind properties that report each change to the object context. Navigation properties hand off
 * to the relationship manager to reach the material's subcategory, its unit of measure and the
 * transaction line tables that refer to it. Each scalar setter follows the same order: announce
 * the change, store the value through a null check, then announce completion. A nested metadata
 * class carries display names, UI hints and validation patterns that ASP.NET Dynamic Data applies
 * by matching property names.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Data.Objects;
using System.ComponentModel.DataAnnotations;

namespace Inventory.DAL
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the two-way
    /// links between a material and its related lines serialize as references instead of looping.
    /// DisplayColumn names Name as both the shown column and the sort column when other tables
    /// display a material. The Metadata buddy type supplies the validation attributes.
    /// </summary>
    [DataContract(IsReference = true), Serializable]
    [DisplayColumn("Name","Name")]
    [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.InventoryResources), "Material")]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "Material")]
    [MetadataType(typeof(Material.Metadata))]
    [ScaffoldTable(true)]
    [DynamicDataHelpers.DisplayOrder(DynamicDataHelpers.DisplayOrderGroup.MasterData, 7)]
    public class Material : EntityObject
    {
        /// <summary>
        /// Backing fields are read and written only through the properties below, so every change
        /// passes through the reporting calls that the object context relies on.
        /// </summary>
        private int _ID;
        private string _Code;
        private string _Name;
        /// <summary>
        /// Height, Width and Length are stored as text. The numeric format is enforced only by the
        /// patterns in Metadata during Dynamic Data validation; assigning the property directly
        /// accepts any string or null.
        /// </summary>
        private string _Height;
        private string _Width;
        private string _Length;
        private string _Comment;
        private bool _IsOnsite;
        private bool _HasExpirationDate;
        private bool _Inspection;
        private string _OldCode;

        /// <summary>
        /// Factory that sets only the members the model marks non-nullable. Code is left null even
        /// though Metadata marks it required, so callers must set it before saving through
        /// validated UI. The new object is not attached to any context. A null name fails at once
        /// in the Name setter.
        /// </summary>
        public static Material CreateMaterial(int id, string name, bool isOnsite, bool hasExpirationDate, bool inspection)
        {
            Material material = new Material();
            material.ID = id;
            material.Name = name;
            material.IsOnsite = isOnsite;
            material.HasExpirationDate = hasExpirationDate;
            material.Inspection = inspection;
            return material;
        }

        /// <summary>
        /// Entity key of the material. The context uses it to match this object to its database row
        /// and to other tracked instances, so it should be set before the entity is attached.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Reporting the change before the assignment lets the state manager capture the
                // original value. Reporting after it marks the property modified and raises
                // PropertyChanged. Skipping either call means the change is not saved or bound
                // controls are not refreshed.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code");
                // The second argument true lets null through, matching the nullable Code column;
                // the value is stored as given.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false makes SetValidValue reject null, so a null Name throws before the
                // field changes. The ReportPropertyChanging call above has already run by then.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Height
        {
            get { return _Height; }
            set
            {
                ReportPropertyChanging("Height");
                _Height = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Height");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Width
        {
            get { return _Width; }
            set
            {
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Width");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Length
        {
            get { return _Length; }
            set
            {
                ReportPropertyChanging("Length");
                _Length = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Length");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public bool IsOnsite
        {
            get { return _IsOnsite; }
            set
            {
                ReportPropertyChanging("IsOnsite");
                // For a bool, SetValidValue simply returns the value; the call keeps the setter in
                // the same shape as the others.
                _IsOnsite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOnsite");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public bool HasExpirationDate
        {
            get { return _HasExpirationDate; }
            set
            {
                ReportPropertyChanging("HasExpirationDate");
                _HasExpirationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasExpirationDate");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public bool Inspection
        {
            get { return _Inspection; }
            set
            {
                ReportPropertyChanging("Inspection");
                _Inspection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Inspection");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string OldCode
        {
            // OldCode has no Metadata entry, so Dynamic Data applies no pattern, required check or
            // localized name to it.
            get { return _OldCode; }
            set
            {
                ReportPropertyChanging("OldCode");
                _OldCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OldCode");
            }
        }

        /// <summary>
        /// Collection navigation. The relationship name is the attribute's namespace plus
        /// relationship name, and the second argument is the target role; both must match the
        /// attribute exactly or the manager cannot find the end. The getter returns the same
        /// collection each time, creating it on first access, so it does not return null.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AdjustmentMaterial_Material", "AdjustmentMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<AdjustmentMaterial> AdjustmentMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Material", "AdjustmentMaterial"); }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. A non-null
                // collection, such as one rebuilt by deserialization, is wired in as this end's
                // related collection.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Material", "AdjustmentMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_AreaMovementItems_Material", "AreaMovementItems")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<AreaMovementItems> AreaMovementItems
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AreaMovementItems>("Inventory.DAL.FK_AreaMovementItems_Material", "AreaMovementItems"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AreaMovementItems>("Inventory.DAL.FK_AreaMovementItems_Material", "AreaMovementItems", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCCMaterial_Material", "IssuetoCCMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<IssuetoCCMaterial> IssuetoCCMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "IssuetoCCMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_Material", "IssuetoCCMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ItemsSuppliers_Material", "ItemsSuppliers")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<ItemsSuppliers> ItemsSuppliers
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ItemsSuppliers>("Inventory.DAL.FK_ItemsSuppliers_Material", "ItemsSuppliers"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ItemsSuppliers>("Inventory.DAL.FK_ItemsSuppliers_Material", "ItemsSuppliers", value);
            }
        }

        /// <summary>
        /// Single-valued navigation to the material's subcategory, read through the EntityReference
        /// below. The property returns null when the reference is not loaded or not set, even if a
        /// foreign key exists.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Material_MaterialsSubSubCategory", "MaterialsSubSubCategory")]
        [XmlIgnore, SoapIgnore, DataMember]
        public MaterialsSubSubCategory MaterialsSubSubCategory
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubSubCategory>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "MaterialsSubSubCategory").Value; }
            // Setting Value links this material to the given subcategory in the relationship, or
            // clears the link when null is assigned. That differs from the Reference setter, which
            // ignores null.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubSubCategory>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "MaterialsSubSubCategory").Value = value; }
        }

        /// <summary>
        /// Exposes the EntityReference itself, hidden from property grids, for callers that need to
        /// load the related row or read its key without loading it. It is the same reference object
        /// the MaterialsSubSubCategory property reads.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<MaterialsSubSubCategory> MaterialsSubSubCategoryReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubSubCategory>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "MaterialsSubSubCategory"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MaterialsSubSubCategory>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "MaterialsSubSubCategory", value);
            }
        }

        /// <summary>
        /// Unit-of-measure navigation works like the subcategory pair: this property reads and
        /// writes Value, and UOMReference exposes the reference object behind it.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Material_UOM", "UOM")]
        [XmlIgnore, SoapIgnore, DataMember]
        public UOM UOM
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Material_UOM", "UOM").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Material_UOM", "UOM").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<UOM> UOMReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_Material_UOM", "UOM"); }
            set
            {
                // As with the collections, a null reference is ignored. A non-null one is
                // installed as the reference for this relationship end.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_Material_UOM", "UOM", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_OpeningBalanceMaterials_Material", "OpeningBalanceMaterials")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<OpeningBalanceMaterials> OpeningBalanceMaterials
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpeningBalanceMaterials>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "OpeningBalanceMaterials"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpeningBalanceMaterials>("Inventory.DAL.FK_OpeningBalanceMaterials_Material", "OpeningBalanceMaterials", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventoryMaterial_Material", "PhysicalInventoryMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<PhysicalInventoryMaterial> PhysicalInventoryMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "PhysicalInventoryMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_Material", "PhysicalInventoryMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PORecievingMaterial_Material", "PORecievingMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<PORecievingMaterial> PORecievingMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_Material", "PORecievingMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_Material", "PORecievingMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrderLine_Material", "PurchaseOrderLine")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<PurchaseOrderLine> PurchaseOrderLine
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_Material", "PurchaseOrderLine"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_Material", "PurchaseOrderLine", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseRequestLine_Material", "PurchaseRequestLine")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<PurchaseRequestLine> PurchaseRequestLine
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseRequestLine_Material", "PurchaseRequestLine"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseRequestLine>("Inventory.DAL.FK_PurchaseRequestLine_Material", "PurchaseRequestLine", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturntoSupplierMaterial_Material", "ReturntoSupplierMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<ReturntoSupplierMaterial> ReturntoSupplierMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "ReturntoSupplierMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplierMaterial>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "ReturntoSupplierMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_TransferMaterial_Material", "TransferMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<TransferMaterial> TransferMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TransferMaterial>("Inventory.DAL.FK_TransferMaterial_Material", "TransferMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TransferMaterial>("Inventory.DAL.FK_TransferMaterial_Material", "TransferMaterial", value);
            }
        }

        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WarehouseMaterial_Material", "WarehouseMaterial")]
        [XmlIgnore, SoapIgnore, DataMember]
        public EntityCollection<WarehouseMaterial> WarehouseMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterial_Material", "WarehouseMaterial"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterial_Material", "WarehouseMaterial", value);
            }
        }

		/// <summary>
		/// Buddy class named by the MetadataType attribute. Only the member names matter: each
		/// attribute here applies to the entity property of the same name, and the object type and
		/// empty accessors are never used for data. Renaming an entity property without renaming
		/// its entry here silently drops that validation.
		/// </summary>
		public class Metadata 
        {
            
            /// <summary>
            /// RegularExpression must match the whole value. "12-3456-7890" passes: two digits,
            /// four, four, joined by hyphens. "12-345-7890" and "12-3456-7890x" fail. Required also
            /// rejects empty or whitespace-only text, although the model column itself allows null.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.InventoryResources), "Code")]
            [RegularExpression(@"\d{2}-\d{4}-\d{4}")]
            [Required()]
            public object Code { get; set; }
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.InventoryResources), "Id")]
            public object ID { get; set; }
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.InventoryResources), "Name")]
            public object Name { get; set; }
            /// <summary>
            /// ForeignKeyLiteral asks Dynamic Data to render the subcategory with the field
            /// template of that name rather than the default foreign-key template.
            /// </summary>
            [UIHint("ForeignKeyLiteral")]
            public object MaterialsSubSubCategory { get; set; }
            [UIHint("ForeignKeyLiteral")]
            public object UOM { get; set; }
            /// <summary>
            /// The pattern accepts digits with an optional fractional part: "2" and "2.5" pass,
            /// while ".5", "2." and "-1" fail. Because the pattern already excludes a minus sign,
            /// the Range check mainly guards the numeric conversion of the text.
            /// </summary>
            [RegularExpression(@"\d+(\.\d+)?")]
            [Range(0, double.MaxValue)]
            [DynamicDataHelpers.GridAlignment(System.Web.UI.WebControls.HorizontalAlign.Right)]
            public object Width { get; set; }
            /// <summary>
            /// Height and Length share Width's pattern, so they also reject signs and a leading
            /// decimal point, but they carry no Range attribute. Grid alignment right-aligns all
            /// three values in list views.
            /// </summary>
            [RegularExpression(@"\d+(\.\d+)?")]
            [DynamicDataHelpers.GridAlignment(System.Web.UI.WebControls.HorizontalAlign.Right)]
            public object Height { get; set; }
            [RegularExpression(@"\d+(\.\d+)?")]
            [DynamicDataHelpers.GridAlignment(System.Web.UI.WebControls.HorizontalAlign.Right)]
            public object Length { get; set; }
        }
    }
}
