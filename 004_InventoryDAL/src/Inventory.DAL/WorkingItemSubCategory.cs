/*
 * Maps the WorkingItemSubCategory entity onto the Entity Framework object context and adds rules
 * for numbering, deleting and naming sub-categories. A sub-category belongs to one
 * WorkingItemCategory and is referenced by WorkingItem and SubContractorCategorization rows.
 * GenerateCode numbers it after the highest stored code under its category and prefixes the
 * category's FullCode, so codes nest as group, category, sub-category. IsValidForDelete and
 * CheckUniqueness each query a fresh InventoryEntities context and so see only saved rows. One
 * static mutex behind Lock and ReleaseLock is shared by all instances of this class, separate from
 * the category's mutex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using Inventory.DAL.Interfaces;
using System.Data.Objects;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "WorkingItemSubCategory")]
    [MetadataType(typeof(WorkingItemSubCategory.Metadata))]
    [DisplayColumn("Name", "Name")]
    [ScaffoldTable(true)]
#region Localization
    [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemSubCategory")]
#endregion
    [DynamicDataHelpers.DisplayOrder(DynamicDataHelpers.DisplayOrderGroup.AssetInformation, 3)]
    public class WorkingItemSubCategory : EntityObject,IDeletable, ICodeGenerator, IUniqueValidation
    {
        /// <summary>
        /// Static, so one unnamed mutex is shared by every WorkingItemSubCategory in this process;
        /// it is a different object from WorkingItemCategory's mutex, so holding one does not block
        /// the other.
        /// </summary>
        private static Mutex mutex = new Mutex();
        /// <summary>
        /// Blocks until no other thread holds this class's mutex; pair every call with ReleaseLock
        /// on the same thread.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }
        /// <summary>
        /// Throws if the current thread does not own the mutex, so it is valid only after Lock on
        /// that thread.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Sets Code to one past the highest Code stored under the same category and FullCode to
        /// the category's FullCode plus that number. The category reference must carry an entity
        /// key, and the category must exist in the database.
        /// </summary>
        public void GenerateCode()
        {
            var dbContext = new InventoryEntities();
            // Takes the category id from the reference's entity key, so the WorkingItemCategory
            // object need not be loaded.
            var categoryID = (int)this.WorkingItemCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            // Loads the category only to read its FullCode for the prefix.
            var cat = dbContext.WorkingItemCategory.Where(c => c.ID == categoryID).FirstOrDefault();
            // Null when the category has no sub-categories yet, or when every stored code is null.
            var lastCode = dbContext.WorkingItemSubCategory.Where(sub => sub.WorkingItemCategory.ID == categoryID).Select(sub => sub.Code).Max();
            // No sub-categories gives Code 1; a highest stored code of 9 gives 10.
            this.Code = (lastCode != null ? lastCode.Value : 0) + 1;
            // Category FullCode "7-05" and Code 1 give "7-05-01"; a category whose FullCode is
            // null gives "-01".
            this.FullCode = string.Format("{0}-{1:00}", cat.FullCode, this.Code.Value);
        }

        /// <summary>
        /// True only when no WorkingItem row references this sub-category's ID;
        /// SubContractorCategorization rows are not counted here.
        /// </summary>
        public bool IsValidForDelete()
        {
            var dbContext = new InventoryEntities();
            return 0 == dbContext.WorkingItem.Where(c => c.WorkingItemSubCategory.ID == this.ID).Count();
        }

        /// <summary>
        /// Returns an empty list when the name is unused under the same category, else one error
        /// for the sub-category name field.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            List<ErrorMessage> errors = new List<ErrorMessage>();
            var dbContext = new InventoryEntities();
            // The owning category id comes from the reference's entity key, so the reference must
            // be set before this runs.
            var catId = (int)this.WorkingItemCategoryReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            // The name is compared in the database query, limited to sub-categories of the same
            // category, so equal names under different categories pass.
            var mk = dbContext.WorkingItemSubCategory.Where(s => s.WorkingItemCategory.ID == catId).FirstOrDefault(s => s.Name == this.Name);
            // The match is ignored when it is this row itself; a new row, whose ID is not yet
            // assigned, fails against any saved row with the same name.
            if (mk != null && mk.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.WorkingItems.WorkingItemSubCategoryName));
            }
            return errors;
        }

        /// <summary>
        /// Buddy class for MetadataType: property names tie these UI and validation attributes to
        /// the entity's properties, and the declared types are not used.
        /// </summary>
        public class Metadata
        {
            [DynamicDataHelpers.DisplayOrder(1)]
            [DynamicDataHelpers.InsertOnly(true)]
            [DynamicDataHelpers.CascadeExtensions.CascadeOut("WorkingItemCategory", "WorkingItemGroup","CascadeOut")]
            public int WorkingItemCategory { get; set; }


            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources),ErrorMessageResourceName="Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemSubCategoryName")]
            [DynamicDataHelpers.DisplayOrder(2)]
            public object Name { get; set; }
            [ScaffoldColumn(false)]
            public object Code { get; set; }


            /// <summary>
            /// Read-only and hidden from filtering, but Required, so GenerateCode has to set
            /// FullCode before validation.
            /// </summary>
            [ReadOnly(true)]
            [UIHint("ReadOnly")]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.FilterType(DynamicDataHelpers.FilterTypes.Hidden)]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemSubCategoryCode")]
            public object FullCode { get; set; }

            [ScaffoldColumn(false)]
            public object ID { get; set; }
            [ScaffoldColumn(false)]
            public int WorkingItem { get; set; }
        }

        /// <summary>
        /// Sets only the key and the non-nullable Name; Code, FullCode and the category must be
        /// assigned separately before saving.
        /// </summary>
        public static WorkingItemSubCategory CreateWorkingItemSubCategory(int id, global::System.String name)
        {
            WorkingItemSubCategory workingItemSubCategory = new WorkingItemSubCategory();
            workingItemSubCategory.ID = id;
            workingItemSubCategory.Name = name;
            return workingItemSubCategory;
        }

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The Changing/Changed notifications let the object context track the key value
                // alongside the other properties.
                this.ReportPropertyChanging("ID");
                this._ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        private int _ID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Non-nullable: SetValidValue with false throws when value is null.
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarProperty()]
        [DataMember()]
        public string FullCode
        {
            get { return _FullCode; }
            set
            {
                this.ReportPropertyChanging("FullCode");
                // The true argument lets FullCode stay null until GenerateCode sets it.
                _FullCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FullCode");
            }
        }
        private string _FullCode;

        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> Code
        {
            get { return _Code; }
            set
            {
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Code");
            }
        }
        private Nullable<int> _Code;


        #endregion


        #region Navigation Properties

        /// <summary>
        /// Returns only categorization rows already loaded or attached; entries here do not block
        /// deletion in IsValidForDelete.
        /// </summary>
        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_SubContractorCategorization_WorkingItemSubCategory", "SubContractorCategorization")]
        public EntityCollection<SubContractorCategorization> SubContractorCategorization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.SubContractorCategorization>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "SubContractorCategorization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.SubContractorCategorization>("Inventory.DAL.FK_SubContractorCategorization_WorkingItemSubCategory", "SubContractorCategorization", value);
                }
            }
        }

        /// <summary>
        /// Returns the WorkingItem rows loaded or attached in this context; IsValidForDelete counts
        /// WorkingItem rows in the database instead.
        /// </summary>
        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItem_WorkingItemSubCategory", "WorkingItem")]
        public EntityCollection<WorkingItem> WorkingItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.WorkingItem>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.WorkingItem>("Inventory.DAL.FK_WorkingItem_WorkingItemSubCategory", "WorkingItem", value);
                }
            }
        }

        /// <summary>
        /// The getter returns null while the category is not loaded; assigning sets the same
        /// relationship that WorkingItemCategoryReference exposes.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemCategory")]
        public WorkingItemCategory WorkingItemCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemCategory").Value = value;
            }
        }

        /// <summary>
        /// GenerateCode and CheckUniqueness read the category id from this reference's EntityKey.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<WorkingItemCategory> WorkingItemCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemCategory");
            }
            set
            {
                // Assigning null is ignored, so the current reference cannot be cleared through
                // this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory.DAL.WorkingItemCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemCategory", value);
                }
            }
        }

        #endregion

    }
}
