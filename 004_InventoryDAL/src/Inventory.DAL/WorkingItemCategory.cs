/*
 * Maps the WorkingItemCategory entity onto the Entity Framework object context and adds rules for
 * numbering, deleting and naming categories. A category belongs to one WorkingItemGroup and owns
 * WorkingItemSubCategory rows. GenerateCode numbers it after the highest stored code in its group.
 * IsValidForDelete refuses while sub-categories point at it, and CheckUniqueness rejects a name
 * already used in the same group. Each of these opens its own InventoryEntities context, so it
 * sees only rows already saved. One static mutex behind Lock and ReleaseLock is shared by every
 * instance, so callers between those two calls run one at a time.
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
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "WorkingItemCategory")]
    [MetadataType(typeof(WorkingItemCategory.Metadata))]
    [DisplayColumn("Name", "Name")]
    [ScaffoldTable(true)]
    [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemCategory")]
    [DynamicDataHelpers.DisplayOrder(DynamicDataHelpers.DisplayOrderGroup.AssetInformation, 2)]
    public class WorkingItemCategory : EntityObject, IDeletable, ICodeGenerator, IUniqueValidation
    {
        /// <summary>
        /// Static, so every WorkingItemCategory instance shares this one unnamed mutex; an unnamed
        /// Mutex is visible only inside the current process.
        /// </summary>
        private static Mutex mutex = new Mutex();
        /// <summary>
        /// Blocks the calling thread until no other thread holds the shared mutex; each call must
        /// be matched by ReleaseLock on the same thread.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }
        /// <summary>
        /// Mutex.ReleaseMutex throws if the calling thread does not own the mutex, so only call
        /// this after Lock on the same thread.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Sets Code to one past the highest Code stored for the same group and builds FullCode
        /// from the group's code plus that number. The group reference must already carry an entity
        /// key, or reading it throws.
        /// </summary>
        public void GenerateCode()
        {
            var dbContext = new InventoryEntities();
            // Reads the group id from the reference's entity key rather than loading the
            // WorkingItemGroup, so this works even when the navigation property is not loaded.
            var groupId = (int)this.WorkingItemGroupReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            var mk = dbContext.WorkingItemGroup.Where(g => g.Id == groupId).FirstOrDefault();
            // Max over nullable codes returns null when the group has no categories yet (or all
            // codes are null).
            var lastCode = dbContext.WorkingItemCategory.Where(cat => cat.WorkingItemGroup.Id == groupId).Select(cat => cat.Code).Max();
            // An empty group gives 0 + 1 = 1; a group whose highest stored code is 4 gives 5.
            this.Code = (lastCode != null ? lastCode.Value : 0) + 1;
            // Group code 7 and Code 5 give "7-05"; the 00 format only pads, so Code 123 gives
            // "7-123".
            this.FullCode = string.Format("{0}-{1:00}", mk.Code, this.Code.Value);
        }

        /// <summary>
        /// True only when no WorkingItemSubCategory row in the database references this category's
        /// ID.
        /// </summary>
        public bool IsValidForDelete()
        {
            var dbContext = new InventoryEntities();
            return 0 == dbContext.WorkingItemSubCategory.Where(c => c.WorkingItemCategory.ID == this.ID).Count();
        }

        /// <summary>
        /// Returns an empty list when the name is free within the group, otherwise one error naming
        /// the field.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            List<ErrorMessage> errors = new List<ErrorMessage>();
            var dbContext = new InventoryEntities();
            var groupID = (int)this.WorkingItemGroupReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;
            // Name matching is done in the database query, limited to categories of the same
            // group, so the same name may repeat across groups.
            var mk = dbContext.WorkingItemCategory.Where(c => c.WorkingItemGroup.Id == groupID).FirstOrDefault(c => c.Name == this.Name);
            // Skips the match when it is this row itself. Example: editing ID 10 named "Pipes"
            // finds ID 10 and passes; a new row with ID 0 finds ID 10 and fails.
            if (mk != null && mk.ID != this.ID)
            {
                errors.Add(new ErrorMessage(GlobalResource.WorkingItems.WorkingItemCategoryName));
            }
            return errors;
        }

        /// <summary>
        /// Buddy class read through MetadataType: only the property names matter, matching them to
        /// entity properties, and their types are ignored.
        /// </summary>
        public class Metadata
        {
            /// <summary> Category ID </summary>
            [ScaffoldColumn(false)]
            public object ID { get; set; }
            [ScaffoldColumn(false)]
            public int WorkingItemSubCategory { get; set; }
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemCategoryName")]
            [DynamicDataHelpers.DisplayOrder(2)]
            public object Name { get; set; }
            [ScaffoldColumn(false)]
            public object Code { get; set; }

            /// <summary>
            /// Required yet read-only in the UI, so FullCode must be filled by GenerateCode before
            /// validation runs.
            /// </summary>
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.WorkingItems), "WorkingItemCategoryCode")]
            [UIHint("ReadOnly")]
            [ReadOnly(true)]
            [DynamicDataHelpers.FilterType(DynamicDataHelpers.FilterTypes.Hidden)]
            public object FullCode { get; set; }

            [DynamicDataHelpers.InsertOnly(true)]
            [DynamicDataHelpers.DisplayOrder(1)]
            public object WorkingItemGroup { get; set; }
        }

        /// <summary>
        /// Sets only the key and the non-nullable Name; Code, FullCode and the group must be
        /// assigned before saving.
        /// </summary>
        public static WorkingItemCategory CreateWorkingItemCategory(int id, global::System.String name)
        {
            WorkingItemCategory workingItemCategory = new WorkingItemCategory();
            workingItemCategory.ID = id;
            workingItemCategory.Name = name;
            return workingItemCategory;
        }

        #region Primitive Properties

        /// <summary>
        /// Category ID
        /// </summary>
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
                // The Changing/Changed pair lets the object context record the original and new
                // value for change tracking.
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
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, so assigning null throws instead
                // of storing it.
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
                // Passing true allows FullCode to hold null until GenerateCode fills it.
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

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemGroup")]
        public WorkingItemGroup WorkingItemGroup
        {
            get
            {
                // Returns the loaded group or null; it does not load the group from the database
                // by itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemGroup>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemGroup>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemGroup").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<WorkingItemGroup> WorkingItemGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory.DAL.WorkingItemGroup>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemGroup");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory.DAL.WorkingItemGroup>("Inventory.DAL.FK_WorkingItemCategory_WorkingItemGroup", "WorkingItemGroup", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemSubCategory")]
        public EntityCollection<WorkingItemSubCategory> WorkingItemSubCategory
        {
            get
            {
                // The collection holds only sub-categories already loaded or attached, not every
                // row in the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory.DAL.WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemSubCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory.DAL.WorkingItemSubCategory>("Inventory.DAL.FK_WorkingItemSubCategory_WorkingItemCategory", "WorkingItemSubCategory", value);
                }
            }
        }

        #endregion

    }
}
