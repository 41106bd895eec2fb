/*
 * Maps the working-item master record for Entity Framework and places it at position 4 of the
 * application master-table group in Dynamic Data. The Metadata class requires name and code, hides
 * the key and two child lists, and gives the sub-category field a CascadeOut setting that names
 * WorkingItemCategory. CheckUniqueness, from IUniqueValidation, queries a new InventoryEntities
 * context for other rows sharing this name or code and returns one message for each clash. Scalar
 * setters notify the context around each write. Navigation properties reach customizations,
 * issues, details, sub-category and unit of measure through EDM association names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using DynamicDataHelpers;
using DynamicDataHelpers.CascadeExtensions;
using GlobalResource;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [DisplayColumn("Name", "Name")]
    [ScaffoldTable(true)]
    [DisplayOrder(DisplayOrderGroup.AppMasterTable, 4)]
    [MetadataType(typeof(WorkingItem.Metadata))]
    [LocalizedDisplayName(typeof(WorkingItems), "WorkingItem")]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "WorkingItem")]
    public partial class WorkingItem: EntityObject, IUniqueValidation
    {
        private int _ID;
        private string _Code;
        private string _Name;

        /// <summary>
        /// The Required checks here run in Dynamic Data forms, not in the property setters, where
        /// Code still accepts null.
        /// </summary>
        public class Metadata
        {
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            [LocalizedDisplayName(typeof(WorkingItems), "WorkingItemName")]
            public object Name { get; set; }

            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            [FilterType(FilterTypes.Text)]
            [LocalizedDisplayName(typeof(WorkingItems), "WorkingItemCode")]
            public object Code { get; set; }

            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [ScaffoldColumn(false)]
            public object IssuetoCCMaterial { get; set; }

            [ScaffoldColumn(false)]
            public object WorkItemDetails { get; set; }

            [CascadeOut("WorkingItemSubCategory", "WorkingItemCategory", "CascadeOut")]
            public int WorkingItemSubCategory { get; set; }
        }

        #region IUniqueValidation Members

        /// <summary>
        /// Compares only against rows already saved, through a separate context, so unsaved items
        /// in the caller's context are not seen; an empty list means no clash.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            var errors = new List<ErrorMessage>();
            var context = new InventoryEntities();
            var subCatId = (int)this.WorkingItemSubCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;

            // Each query takes the first row with an equal value, and the equality test runs in
            // the database, so its comparison rules decide matches such as differing letter case.
            var existingWIName = context.WorkingItem.Where(i => i.Name == this.Name).FirstOrDefault();
            var existingWICode = context.WorkingItem.Where(c => c.Code == this.Code).FirstOrDefault();

            // Skipping the row with the same ID lets an edit keep its own name: an edited item
            // with ID 5 finds row 5 and adds nothing, while a new item with ID 0 that matches row
            // 5 gets the name error.
            if (existingWIName != null && existingWIName.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.WorkingItems.WorkingItemName));
            }
            // Name and code are checked separately, so a row that clashes on both yields two
            // messages.
            if (existingWICode != null && existingWICode.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.WorkingItems.WorkingItemCode));
            }

            return errors;

        }

        #endregion

        /// <summary>
        /// Sets the key and the required name only; Code, sub-category and unit of measure are left
        /// for the caller.
        /// </summary>
        public static WorkingItem CreateWorkingItem(int id, string name)
        {
            WorkingItem workingItem = new WorkingItem();
            workingItem.ID = id;
            workingItem.Name = name;
            return workingItem;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The notifications bracket the write so the context logs the change; on an
                // attached entity the context rejects a change to this key property.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // True lets Code be null at this level; requiring it is left to the Metadata
                // attribute.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // False makes a null name throw, matching IsNullable = false.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "Contract_AgreementWorkingItemCustomization")]
        public EntityCollection<Contract_AgreementWorkingItemCustomization> Contract_AgreementWorkingItemCustomization
        {
            // Returns the tracked collection for this end of the association; it is empty until
            // related rows are loaded or added.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "Contract_AgreementWorkingItemCustomization");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract_AgreementWorkingItemCustomization>("Inventory.DAL.FK_Contract_AgreementWorkingItemCustomization_WorkingItem", "Contract_AgreementWorkingItemCustomization", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCCMaterial_WorkingItem", "IssuetoCCMaterial")]
        public EntityCollection<IssuetoCCMaterial> IssuetoCCMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "IssuetoCCMaterial");
            }
            set
            {
                // A null value is ignored; only a non-null collection is attached.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_WorkingItem", "IssuetoCCMaterial", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItem_WorkingItemSubCategory", "WorkingItemSubCategory")]
        public WorkingItemSubCategory WorkingItemSubCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItemSubCategory").Value;
            }
            // Assigning null unlinks the sub-category; assigning one changes the link, which the
            // EntityKey of WorkingItemSubCategoryReference then reflects.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItemSubCategory").Value = value;
            }
        }

        /// <summary>
        /// The reference wrapper gives access to the sub-category key without loading the row.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<WorkingItemSubCategory> WorkingItemSubCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItemSubCategory");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItemSubCategory", value);
                }
            }
        }

        /// <summary>
        /// Detail rows, hidden from generated pages by the Metadata entry of the same name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkItemDetails_WorkingItem", "WorkItemDetails")]
        public EntityCollection<WorkItemDetails> WorkItemDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkItemDetails>("Inventory.DAL.FK_WorkItemDetails_WorkingItem", "WorkItemDetails");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkItemDetails>("Inventory.DAL.FK_WorkItemDetails_WorkingItem", "WorkItemDetails", value);
                }
            }
        }

        /// <summary>
        /// Unit-of-measure link with the same pattern as the sub-category; it has no Metadata
        /// entry, so Dynamic Data shows it with default settings.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItem_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_WorkingItem_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_WorkingItem_UOM", "UOM").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_WorkingItem_UOM", "UOM");
            }
            set
            {
                // A null value is ignored, so the current unit-of-measure reference object stays
                // in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_WorkingItem_UOM", "UOM", value);
                }
            }
        }
    }
}
