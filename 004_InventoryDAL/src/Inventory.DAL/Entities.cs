/*
 * Defines the CostCenter entity for Entity Framework, along with the attributes that Dynamic Data
 * uses to scaffold it. The scalar properties follow the tracked-setter pattern, Project is a
 * single reference, and contract items and sub cost center customizations are collections resolved
 * by the RelationshipManager. Two checks run against a fresh InventoryEntities context.
 * IsValidForDelete blocks deletion while customizations still point at the row, and
 * CheckUniqueness returns error messages for a name repeated within the same project, or a code or
 * sun code repeated anywhere. The nested Metadata class supplies display names, required rules and
 * hidden columns.
 */
namespace Inventory.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using DynamicDataHelpers;
    
    /// <summary>
    /// There are no comments for CostCenter in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="CostCenter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DisplayOrder(DisplayOrderGroup.MasterPage, 7)]
    [MetadataType(typeof(Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.CostCenter), "DefineTitle")]
    [DisplayColumn("Name", "Name")]
    [ScaffoldTable(true)]
    public class CostCenter : EntityObject, IDeletable, IUniqueValidation
    {
        
        /// <summary>
        /// Backing fields for the scalar properties; writing them directly bypasses validation and
        /// change notification.
        /// </summary>
        private int _ID;
        
        private string _Code;

        private string _Name;

        private string _SunCode;
        
        /// <summary>
        /// Counts rows in the database rather than the loaded SubCostCenterCustomization
        /// collection, so links that are only in memory are not counted.
        /// </summary>
        public bool IsValidForDelete()
        {
            InventoryEntities inventoryEntities = new InventoryEntities();

            // Returns true only when no customization row references this ID; for a cost center
            // with ID 4 and two customizations pointing at it, Count is 2 and deletion is refused.
            return (inventoryEntities.SubCostCenterCustomization.Where(c => c.CostCenter.ID == this.ID).Count() == 0);
        }
        
        #region IUniqueValidation Members
        
        /// <summary>
        /// Each of the three rules adds at most one message, in the order name, code, sun code, so
        /// an empty list means the entity passed all of them.
        /// </summary>
        public List<ErrorMessage> CheckUniqueness()
        {
            List<ErrorMessage> errorMessageList = new List<ErrorMessage>();

            // The queries go through a separate context, so they see stored rows and not pending
            // edits held in the caller's context.
            InventoryEntities i = new InventoryEntities();

            // The project ID is read from the reference's entity key rather than from the Project
            // object, so this works when the project itself is not loaded; the reference must
            // already carry a key, and its first key value must be an int.
            int proId = (int)this.ProjectReference.EntityKey.EntityKeyValues.FirstOrDefault().Value;

            // Name need only be unique within one project: the search is narrowed to that
            // project's cost centers before the name is matched.
            var ProjectRepeated = i.CostCenter.Where(c => ((c.Project.ID == proId))).FirstOrDefault(c => ((c.Name == this.Name)));

            // Code and sun code, unlike name, are checked across all projects.
            var cost = i.CostCenter.FirstOrDefault(c => (c.Code == this.Code));

            var SuncostC = i.CostCenter.FirstOrDefault(c => (c.SunCode == this.SunCode));

            // A match with the same ID is this record itself, as when an existing cost center is
            // saved unchanged, and is not an error; saving ID 7 named Store finds row 7 and
            // passes, while a new one with ID 0 finds row 7 and gets the name message.
            if (ProjectRepeated != null && ProjectRepeated.ID!=this.ID)
                errorMessageList.Add(new ErrorMessage(GlobalResource.CostCenter.Name));

            if (cost != null)
            {
                if (!(cost.ID == this.ID))
                {
                    errorMessageList.Add(new ErrorMessage(GlobalResource.CostCenter.Code));
                }
            }

            // Same self-exclusion rule as the code check, applied to the nullable sun code.
            if (SuncostC != null)
            {
                if (!(SuncostC.ID == this.ID))
                {
                    errorMessageList.Add(new ErrorMessage(GlobalResource.CostCenter.SunCode));
                }
            }

            
            // The list is returned even when it is empty; duplicates are reported here, never
            // thrown.
            return errorMessageList;
        }
        
        #endregion

        /// <summary>
        /// Create a new CostCenter object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static CostCenter CreateCostCenter(int id, string code, string name)
        {
            // Sets only the non-nullable scalars; SunCode and Project stay unset, although
            // CheckUniqueness later needs the Project key.
            CostCenter costCenter = new CostCenter();
            costCenter.ID = id;
            costCenter.Code = code;
            costCenter.Name = name;
            return costCenter;
        }
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // ID is the entity key, so assign it before the object is attached to a context.
                this.ReportPropertyChanging("ID");
                this._ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// There are no comments for Code in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // The false argument makes Code non-nullable, so assigning null throws.
                this._Code = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Code");
            }
        }
        /// <summary>
        /// There are no comments for Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// There are no comments for SunCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SunCode
        {
            get
            {
                return this._SunCode;
            }
            set
            {
                this.ReportPropertyChanging("SunCode");
                // The true argument permits null; this is the only nullable scalar here, and the
                // metadata leaves it optional too.
                this._SunCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SunCode");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_CostCenter_Project", "Project")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public Project Project
        {
            get
            {
                // Returns whatever the reference currently holds; if the related project has not
                // been loaded, this can be null even when a key is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_CostCenter_Project", "Project").Value;
            }
            // Assigning Value changes the relationship itself, which the context saves as the new
            // foreign key.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_CostCenter_Project", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_CostCenter_Project", "Project");
            }
            set
            {
                // Null is ignored, keeping the existing reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Inventory.DAL.FK_CostCenter_Project", "Project", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ContractItem_CostCenter", "ContractItem")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<ContractItem> ContractItem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_CostCenter", "ContractItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContractItem>("Inventory.DAL.FK_ContractItem_CostCenter", "ContractItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_CCenterOperationWItem_CostCenter", "SubCostCenterCustomization")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<SubCostCenterCustomization> SubCostCenterCustomization
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubCostCenterCustomization>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "SubCostCenterCustomization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubCostCenterCustomization>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "SubCostCenterCustomization", value);
                }
            }
        }

        /// <summary>
        /// Classe que informará os metadados sobre as propriedades do centro de custo
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// Buddy class matched to the entity's properties by name through MetadataType; its
            /// properties are typed object because only their names and attributes are read.
            /// </summary>
            [LocalizedDisplayName(typeof(GlobalResource.CostCenter), "Name")]
            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources), ErrorMessageResourceName="Required")]
            public object Name { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.CostCenter), "Code")]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Code { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.CostCenter), "SunCode")]
            public object SunCode { get; set; }

            /// <summary>
            /// Project is required, which lines up with CheckUniqueness needing the project key.
            /// </summary>
            [LocalizedDisplayName(typeof(GlobalResource.CostCenter), "Project")]
            [Required(ErrorMessageResourceType=typeof(GlobalResource.InventoryResources), ErrorMessageResourceName="Required")]
            public object Project { get; set; }

            /// <summary>
            /// ScaffoldColumn(false) hides the key and both collections from the generated pages.
            /// </summary>
            [ScaffoldColumn(false)]
            public object ID { get; set; }

            [ScaffoldColumn(false)]
            public object ContractItem { get; set; }

            [ScaffoldColumn(false)]
            public object SubCostCenterCustomization { get; set; }
        }
    }
}
