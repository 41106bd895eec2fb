/*
 * Maps the MaterialsCategory entity and adds the rules reached through IDeletable,
 * IUniqueValidation and ICodeGenerator. GenerateCode assigns the next two-digit code by reading
 * every stored code. IsValidForDelete refuses deletion while any subcategory points at the
 * category, and CheckUniqueness reports clashes on Name, Code and AccountNumber. Each of these
 * methods opens its own InventoryEntities context, so they see saved database rows and not unsaved
 * changes held in the caller's context. The static mutex, taken by Lock and freed by ReleaseLock,
 * is shared by every instance in the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using CommonObjects;
using DynamicDataHelpers;
using GlobalResource;

namespace Inventory.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "MaterialsCategory")]
    [LocalizedDisplayName(typeof(MaterialCategory), "Title")]
    [MetadataType(typeof(Metadata))]
    [ScaffoldTable(true)]
    [DisplayColumn("Name", "Name")]
    [DisplayOrder(DisplayOrderGroup.Materials, 2)]
    public class MaterialsCategory : EntityObject, IDeletable, IUniqueValidation, ICodeGenerator
    {
        /// <summary>
        /// Name is a parameter because its setter rejects null. Code stays null until it is
        /// assigned.
        /// </summary>
        public static MaterialsCategory CreateMaterialsCategory(int id, string name)
        {
            var materialsCategory = new MaterialsCategory { ID = id, Name = name };
            return materialsCategory;
        }

        private int _ID;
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
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        private string _Code;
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
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }

        private string _Name;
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
                // Passing false makes SetValidValue throw on null, matching the non-nullable
                // column.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private string _AccountNumber;
        [EdmScalarProperty]
        [DataMember]
        public string AccountNumber
        {
            get
            {
                return _AccountNumber;
            }
            set
            {
                ReportPropertyChanging("AccountNumber");
                _AccountNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountNumber");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_MaterialsSubCategory_MaterialsCategory", "MaterialsSubCategory")]
        public EntityCollection<MaterialsSubCategory> MaterialsSubCategory
        {
            get
            {
                // Returns the related collection from the relationship manager. The setter ignores
                // null and otherwise registers the given collection for this end of the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsSubCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MaterialsSubCategory>("Inventory.DAL.FK_MaterialsSubCategory_MaterialsCategory", "MaterialsSubCategory", value);
                }
            }
        }

        /// <summary>
        /// One unnamed mutex is shared by all instances in this process. The thread that calls Lock
        /// must be the one that calls ReleaseLock, or ReleaseMutex throws.
        /// </summary>
        private static Mutex mutex = new Mutex();

        #region IDeletable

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
            // Reads Code from every stored category, including this one if it is already saved.
            var context = new InventoryEntities();
            var allCodes = (from sup in context.MaterialsCategory select sup.Code).ToArray();
            int max = 0;
            // Every stored code must parse as an integer or int.Parse throws. With no rows, max
            // stays 0.
            if (allCodes.Count() > 0) max = allCodes.Max(i => int.Parse(i));
            // Codes are two digits. Stored codes 01 and 07 give max 7 and Code 08, and an empty
            // table gives 01. Once 99 exists, 100 exceeds the limit and CodeLimitionException is
            // thrown without changing Code.
            if (max + 1 > 99)
            {
                throw new CodeLimitionException();
            }
            else
            {
                Code = (max + 1).ToString("00");
            }
        }

        public bool IsValidForDelete()
        {
            InventoryEntities inventory = new InventoryEntities();
            //check for Material
            int count = inventory.MaterialsSubCategory.Where(c => c.MaterialsCategory.ID == ID).Count();
            if (count == 0) return true;
            else return false;
        }
        #endregion

        #region IUniqueValidation
        public List<ErrorMessage> CheckUniqueness()
        {
            List<ErrorMessage> errors = new List<ErrorMessage>();

            InventoryEntities inventory = new InventoryEntities();
            // Each lookup takes the first saved row with an equal value. A row carrying this ID is
            // the entity itself and is not a clash, so re-saving a category with unchanged values
            // yields no errors.
            MaterialsCategory mc = inventory.MaterialsCategory.Where(c => c.Name == this.Name).FirstOrDefault();
            MaterialsCategory mcc = inventory.MaterialsCategory.Where(c => c.Code == this.Code).FirstOrDefault();
            MaterialsCategory mca = inventory.MaterialsCategory.Where(c => c.AccountNumber == this.AccountNumber).FirstOrDefault();
            // Errors accumulate, so a record that clashes on all three fields gets three messages.
            // An empty list means no clash was found.
            if ((mc != null) && (mc.ID != this.ID))
            {
                errors.Add(new ErrorMessage(MaterialCategory.Name));
            }
            if ((mcc != null) && (mcc.ID != this.ID))
            {
                errors.Add(new ErrorMessage(MaterialCategory.Code));
            }
            if ((mca != null) && (mca.ID != this.ID))
            {
                errors.Add(new ErrorMessage(MaterialCategory.AccountNumber));
            }
            return errors;
        }
        #endregion

        #region Metadata
        /// <summary>
        /// MetadataType applies these attributes to the entity's properties. Name is required. Code
        /// is shown read-only yet still required, so it must hold a value before validation passes.
        /// ID and the subcategory collection are hidden from scaffolded pages.
        /// </summary>
        public class Metadata
        {
            [LocalizedDisplayName(typeof(MaterialCategory), "Name")]
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            public object Name { get; set; }

            [LocalizedDisplayName(typeof(MaterialCategory), "Code")]
            [UIHint("ReadOnly")]
            [ReadOnly(true)]
            [Required(ErrorMessageResourceType = typeof(InventoryResources), ErrorMessageResourceName = "Required")]
            public object Code { get; set; }
            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [LocalizedDisplayName(typeof(MaterialCategory), "AccountNumber")]
            public object AccountNumber { get; set; }

            [ScaffoldColumn(false)]
            public object MaterialsSubCategory { get; set; }

        }
        #endregion
    }


}
