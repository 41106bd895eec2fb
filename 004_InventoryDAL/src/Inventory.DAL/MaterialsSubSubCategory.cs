/*
 * Maps the MaterialsSubSubCategory entity for an Entity Framework ObjectContext model and adds the
 * rules the application checks around it. Deletion is allowed only while no Material refers to the
 * row, Name and Code must not be used by another row, and Code is numbered within the parent
 * sub-category. Each check opens its own InventoryEntities context and queries the database, so it
 * sees stored rows and not unsaved changes in the caller's context. Code generation is guarded by
 * one mutex for the whole process: a caller runs Lock, then GenerateCode, then ReleaseLock on the
 * same thread, so generators in the process run one at a time. The nested Metadata class carries
 * the display and validation attributes that Dynamic Data reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Elmah;
using DynamicDataHelpers;
using GlobalResource;

namespace Inventory.DAL
{
    /// <summary>
    /// Dynamic Data keeps this table out of its scaffolded list, shows and sorts rows by Name, and
    /// takes field labels and rules from the nested Metadata class; the Edm and DataContract
    /// attributes bind the class to the MaterialsSubSubCategory entity type.
    /// </summary>
    [Serializable]
    [ScaffoldTable(false)]
    [DisplayColumn("Name", "Name")]
    [MetadataType(typeof(Metadata))]
    [LocalizedDisplayName(typeof(InventoryResources), "MaterialsSubSubCategory")]
    [DisplayOrder(DisplayOrderGroup.Other, 4)]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "MaterialsSubSubCategory")]
    public class MaterialsSubSubCategory : EntityObject, IDeletable, IUniqueValidation, ICodeGenerator
    {
        private int _ID;
        private string _Code;
        private string _Name;
        private string _FullCode;

        #region IDeletable Members

        /// <summary>
        /// Returns true only when no Material row points at this ID; the count runs in a new
        /// context against stored data, so links that exist only in an unsaved context are not
        /// counted.
        /// </summary>
        public bool IsValidForDelete()
        {
            InventoryEntities context = new InventoryEntities();
            return context.Material.Count(c => c.MaterialsSubSubCategory.ID == ID) == 0;
        }

        #endregion
        #region IUniqueValidation Members

        /// <summary>
        /// Returns an empty list when Name and Code are both free; a match with the same ID is this
        /// row itself and is not reported, which lets an edited row keep its own values.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            List<ErrorMessage> errors = new List<ErrorMessage>();
            InventoryEntities context = new InventoryEntities();
            // Only the first row found for each field is compared, and each lookup is a separate
            // query.
            MaterialsSubSubCategory otherSubSubCategory1 = context.MaterialsSubSubCategory.Where(s => s.Name == Name).FirstOrDefault();
            MaterialsSubSubCategory otherSubSubCategory2 = context.MaterialsSubSubCategory.Where(s => s.Code == Code).FirstOrDefault();

            if (otherSubSubCategory1 != null && otherSubSubCategory1.ID != ID)
            {
                errors.Add(new ErrorMessage(MaterialSubSubCategory.Name));
            }
            if (otherSubSubCategory2 != null && otherSubSubCategory2.ID != ID)
            {
                errors.Add(new ErrorMessage(MaterialSubSubCategory.Code));
            }
            return errors;
        }

        #endregion

        #region ICodeGenerator Members

        /// <summary>
        /// The mutex is static, so one lock serves every instance in the process, while isLocked
        /// belongs to each instance and records whether this instance took it.
        /// </summary>
        private static Mutex mutex = new Mutex();
        private bool isLocked = false;

        /// <summary>
        /// Blocks until the shared mutex is free; call it before GenerateCode and pair it with
        /// ReleaseLock on the same thread, because a Mutex can only be released by the thread that
        /// owns it.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
            isLocked = true;
        }

        /// <summary>
        /// MaterialsSubCategoryReference must carry an entity key, since the parent ID is read from
        /// that key rather than from a loaded parent.
        /// </summary>
        public void GenerateCode()
        {

            InventoryEntities context = new InventoryEntities();
            int materialSubCategoryId = (int)MaterialsSubCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            MaterialsSubCategory materialsSubCategory = context.MaterialsSubCategory.Where(c => c.ID == materialSubCategoryId).FirstOrDefault();
            try
            {
                // Codes are ordered as strings, so the two-digit padding below is what makes "10"
                // sort above "09".
                string largestCode = context.MaterialsSubSubCategory.Where(sub => sub.MaterialsSubCategory.ID == materialSubCategoryId).OrderByDescending(sub => sub.Code).Select(sub => sub.Code).FirstOrDefault();
                int largestCodeValue;
                // With no sibling, largestCode is null and TryParse leaves 0, so the first code
                // becomes "01"; a non-numeric code also counts as 0.
                Int32.TryParse(largestCode, out largestCodeValue);
                // The "00" format pads to at least two digits: a largest code of "07" parses to 7
                // and gives "08".
                Code = String.Format("{0:00}", largestCodeValue + 1);
                // FullCode chains onto the parent's full code, so a parent "03-02" and code "08"
                // give "03-02-08".
                FullCode = materialsSubCategory.FullCode + '-' + Code;
            }
            catch (Exception ex)
            {
                // The exception is logged through Elmah for the current context and rethrown with
                // its stack intact; the lock is not released here, so callers still need
                // ReleaseLock.
                ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }          
        }

        /// <summary>
        /// Does nothing unless this instance took the lock, so a second call, or a call without
        /// Lock, never reaches ReleaseMutex.
        /// </summary>
        public void ReleaseLock()
        {
            if (isLocked)
            {
                mutex.ReleaseMutex();
                isLocked = false;
            }
        }

        #endregion

        /// <summary>
        /// Sets only the key and the non-nullable FullCode; Name and the parent sub-category, which
        /// Metadata marks required, are left to the caller.
        /// </summary>
        public static MaterialsSubSubCategory CreateMaterialsSubSubCategory(int id, string fullCode)
        {
            MaterialsSubSubCategory materialsSubSubCategory = new MaterialsSubSubCategory();
            materialsSubSubCategory.ID = id;
            materialsSubSubCategory.FullCode = fullCode;
            return materialsSubSubCategory;
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID");
                // Each setter reports the change before and after assigning, so the context's
                // change tracker records both the old and the new value.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                // Passing true lets Code, like Name, hold null at the entity level.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        [DataMember]
        [EdmScalarProperty]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        [DataMember]
        [EdmScalarProperty(IsNullable = false)]
        public string FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                ReportPropertyChanging("FullCode");
                // Passing false makes a null FullCode throw instead of being stored.
                _FullCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FullCode");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Material_MaterialsSubSubCategory", "Material")]
        public EntityCollection<Material> Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Material>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "Material");
            }
            set
            {
                // A null collection is ignored rather than clearing the relationship.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Material>("Inventory.DAL.FK_Material_MaterialsSubSubCategory", "Material", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubCategory")]
        public MaterialsSubCategory MaterialsSubCategory
        {
            get
            {
                // Returns null when the related sub-category is not loaded or not set, which is
                // why GenerateCode reads the key through MaterialsSubCategoryReference instead.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubCategory").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<MaterialsSubCategory> MaterialsSubCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubCategory");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubSubCategory_MaterialsSubCategory", "MaterialsSubCategory", value);
                }
            }
        }

        // **METADATA**
        #region Metadata

        public class Metadata
        {
            /// <summary>
            /// These properties only carry attributes for Dynamic Data, which matches them to
            /// entity properties by name; their object type is not used.
            /// </summary>
            [DisplayOrder(1)]
            [LocalizedDisplayName(typeof(InventoryResources), "MaterialsSubCategory")]
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            public object MaterialsSubCategory { get; set; }

            [DisplayOrder(2)]
            [LocalizedDisplayName(typeof(GlobalResource.MaterialSubSubCategory), "Name")]
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            public object Name { get; set; }

            /// <summary>
            /// FullCode is the code shown to users and is labelled Code, while the raw Code, ID and
            /// Material stay hidden below.
            /// </summary>
            [DisplayOrder(3)]
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            [LocalizedDisplayName(typeof(GlobalResource.MaterialSubSubCategory), "Code")]
            [FilterType(DynamicDataHelpers.FilterTypes.OtherComboCodeAndName)]
            public object FullCode { get; set; }

            [ScaffoldColumn(false)]
            public object Code { get; set; }
            [ScaffoldColumn(false)]
            public object ID { get; set; }
            [ScaffoldColumn(false)]
            public object Material { get; set; }

        }
        #endregion
    }
}
