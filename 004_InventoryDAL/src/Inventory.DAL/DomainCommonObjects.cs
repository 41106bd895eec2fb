/*
 * Defines Entity Framework entity classes for the inventory data layer: sub cost center
 * customizations, physical inventory counts with their status lookup, project-user links, and a
 * small serializable transaction line holder. Every scalar property wraps a private field and
 * brackets the assignment with ReportPropertyChanging and ReportPropertyChanged, so the object
 * context's change tracker records the old and new values. Navigation properties keep no local
 * state; they read and write through the RelationshipManager by relationship name and role, and
 * these strings must match the associations in the model. The nested Metadata classes, linked
 * through MetadataType, carry Dynamic Data display, scaffolding, filter and validation attributes
 * that are matched to entity properties by name.
 */
#region Usings...

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Routing;
using System.Xml.Serialization;
using DynamicDataHelpers;
using Inventory.DAL;
using Inventory.DAL.Interfaces;

#endregion


namespace Inventory.DAL
{
    /// <summary>
    /// Entity that ties a CostCenter to a SubCostCenter and owns the IssuetoCCMaterial rows issued
    /// under it; it is scaffolded and listed second-group, position 9, in the display order.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Inventory.DAL", Name = "SubCostCenterCustomization")]
    [ScaffoldTable(true)]
    [MetadataType(typeof(SubCostCenterCustomization.Metadata))]
    [LocalizedDisplayName(typeof(GlobalResource.SubCostCenterCustomiztion), "DefineTitle")]
    [DisplayOrder(DisplayOrderGroup.Second, 9)]
    public class SubCostCenterCustomization : EntityObject
    {
        /// <summary>
        /// Backing field for the key; assign it only through ID so change notifications fire.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Sets only the key, so both references start empty; CostCenter must still be assigned
        /// before validation, because Metadata marks it Required.
        /// </summary>
        public static SubCostCenterCustomization CreateSubCostCenterCustomization(int id)
        {
            SubCostCenterCustomization subCostCenterCustomization = new SubCostCenterCustomization();
            subCostCenterCustomization.ID = id;
            return subCostCenterCustomization;
        }

        /// <summary>
        /// ReportPropertyChanging must run before the field changes and ReportPropertyChanged after
        /// it, so the tracker can capture the original value and mark the property modified.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Resolves the EntityReference on every call and returns its Value, which is null when the
        /// cost center has not been loaded into the context; assigning null removes the
        /// relationship.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_CCenterOperationWItem_CostCenter", "CostCenter")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public CostCenter CostCenter
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "CostCenter").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "CostCenter").Value = value; }
        }

        /// <summary>
        /// Exposes the reference object itself, for example to call Load or read the EntityKey; the
        /// setter ignores null, leaving any existing reference untouched.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<CostCenter> CostCenterReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CostCenter>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "CostCenter"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CostCenter>("Inventory.DAL.FK_CCenterOperationWItem_CostCenter", "CostCenter", value);
                }
            }
        }

        /// <summary>
        /// Rows on the many side of FK_IssuetoCCMaterial_OperatinCusomiztion; as with the
        /// references, a null assignment is silently skipped.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_IssuetoCCMaterial_OperatinCusomiztion", "IssuetoCCMaterial")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<IssuetoCCMaterial> IssuetoCCMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "IssuetoCCMaterial"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuetoCCMaterial>("Inventory.DAL.FK_IssuetoCCMaterial_OperatinCusomiztion", "IssuetoCCMaterial", value);
                }
            }
        }

        /// <summary>
        /// Unlike CostCenter, this reference carries no Required attribute in Metadata, so it may
        /// stay null.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_CCenterOperationWItem_Operation", "SubCostCenter")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public SubCostCenter SubCostCenter
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenter>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenter").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenter>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenter").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<SubCostCenter> SubCostCenterReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubCostCenter>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenter"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubCostCenter>("Inventory.DAL.FK_CCenterOperationWItem_Operation", "SubCostCenter", value);
                }
            }
        }

        /// <summary>
        /// Buddy class read through MetadataType; only the property names matter, because each
        /// attribute applies to the entity property of the same name.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// UIHint chooses the "CostCenter" field template, and Required reports its message
            /// from the InventoryResources "Required" entry.
            /// </summary>
            [LocalizedDisplayName(typeof(GlobalResource.SubCostCenterCustomiztion), "CostCenter")]
            [UIHint("CostCenter")]
            [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object CostCenter { get; set; }

            [LocalizedDisplayName(typeof(GlobalResource.SubCostCenterCustomiztion), "SubCostCenter")]
            public object SubCostCenter { get; set; }
            /// <summary>
            /// The key and the child collection are hidden from scaffolded pages.
            /// </summary>
            [ScaffoldColumn(false)]
            public object ID { get; set; }
            [ScaffoldColumn(false)]
            public object IssuetoCCMaterial { get; set; }
        }
    }

    /// <summary>
    /// Header of a physical inventory count against one ProjectWarehouse, with a status and a set
    /// of counted material lines; not scaffolded as its own table, and shown by Code wherever
    /// another entity displays it.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Inventory.DAL", Name = "PhysicalInventory")]
    [ScaffoldTable(false)]
    [MetadataType(typeof(PhysicalInventory.Metadata))]
    [DisplayColumn("Code")]
    [LocalizedDisplayName(typeof(GlobalResource.PhysicalInventory), "Title")]
    public class PhysicalInventory : EntityObject
    {
        /// <summary>
        /// Static, so one Mutex instance is shared by every PhysicalInventory in the process.
        /// </summary>
        private static System.Threading.Mutex mutex = new System.Threading.Mutex();

        private int _ID;
        /// <summary>
        /// Code and FullCode are both optional columns; neither setter requires a value.
        /// </summary>
        private int? _Code;
        private DateTime _CreationDate;
        private string _FullCode;
        private DateTime? _SubmitDate;

        /// <summary>
        /// Sets only the two non-nullable scalars; Code, FullCode, SubmitDate and all relationships
        /// start null or empty.
        /// </summary>
        public static PhysicalInventory CreatePhysicalInventory(int id, DateTime creationDate)
        {
            PhysicalInventory physicalInventory = new PhysicalInventory();
            physicalInventory.ID = id;
            physicalInventory.CreationDate = creationDate;
            return physicalInventory;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Nullable int, so SetValidValue passes null through unchanged.
        /// </summary>
        [EdmScalarProperty]
        [DataMember]
        public int? Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }

        /// <summary>
        /// The second argument true tells SetValidValue that null is allowed; Status below passes
        /// false, which makes a null assignment throw a ConstraintException.
        /// </summary>
        [EdmScalarProperty]
        [DataMember]
        public string FullCode
        {
            get { return _FullCode; }
            set
            {
                ReportPropertyChanging("FullCode");
                _FullCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullCode");
            }
        }

        /// <summary>
        /// Nullable, so an inventory can exist with no submit date.
        /// </summary>
        [EdmScalarProperty]
        [DataMember]
        public DateTime? SubmitDate
        {
            get { return _SubmitDate; }
            set
            {
                ReportPropertyChanging("SubmitDate");
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }

        /// <summary>
        /// Points to the shared status lookup row; the same relationship name is used by
        /// PInvStatus.PhysicalInventory, so both ends describe one association.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventory_PInvStatus", "PInvStatus")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public PInvStatus PInvStatus
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PInvStatus>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PInvStatus").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PInvStatus>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PInvStatus").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<PInvStatus> PInvStatusReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PInvStatus>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PInvStatus"); }
            // Null is ignored here too; to detach the status, assign null through PInvStatus
            // instead.
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PInvStatus>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PInvStatus", value);
                }
            }
        }

        /// <summary>
        /// The warehouse being counted; Metadata exposes it as a filter and labels it with the
        /// warehouse title resource.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventory_ProjectWarehouse", "ProjectWarehouse")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public ProjectWarehouse ProjectWarehouse
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "ProjectWarehouse").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "ProjectWarehouse").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ProjectWarehouse> ProjectWarehouseReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "ProjectWarehouse"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PhysicalInventory_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }

        /// <summary>
        /// Counted material lines belonging to this inventory, loaded and tracked by the
        /// RelationshipManager rather than held in a field.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventoryMaterial")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<PhysicalInventoryMaterial> PhysicalInventoryMaterial
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventoryMaterial"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalInventoryMaterial>("Inventory.DAL.FK_PhysicalInventoryMaterial_PhysicalInventory", "PhysicalInventoryMaterial", value);
                }
            }
        }

        /// <summary>
        /// Attributes here are matched by name, so the int type declared for ProjectWarehouse has
        /// no effect on the entity's own property type.
        /// </summary>
        public class Metadata
        {
            [ScaffoldColumn(false)]
            public object ID { get; set; }
            /// <summary>
            /// Code and FullCode share the same display label and both stay hidden from scaffolded
            /// columns.
            /// </summary>
            [ScaffoldColumn(false)]
            [LocalizedDisplayName(typeof(GlobalResource.PhysicalInventory), "PhysicalInventoryCode")]

            public object Code { get; set; }

            [ScaffoldColumn(false)]
            [LocalizedDisplayName(typeof(GlobalResource.PhysicalInventory), "PhysicalInventoryCode")]
            public object FullCode { get; set; }

            /// <summary>
            /// CreationDate is filtered as a date range, so lists can be narrowed to counts taken
            /// between two dates.
            /// </summary>
            [FilterType(FilterTypes.DateRange)]
            [LocalizedDisplayName(typeof(GlobalResource.PhysicalInventory), "PhysicalInventoryDate")]
            public object CreationDate { get; set; }

            /// <summary>
            /// LocalizedDisplayValue shows the status through StatusResource rather than its raw
            /// stored text.
            /// </summary>
            [LocalizedDisplayValue(typeof(GlobalResource.StatusResource))]
            [LocalizedDisplayName(typeof(GlobalResource.PhysicalInventory), "PhysicalInventoryStatus")]
            public object PInvStatus { get; set; }

            [FilterType(FilterTypes.Auto)]
            [LocalizedDisplayName(typeof(GlobalResource.ProjectWarehouse), "WarehouseTitle")]
            public int ProjectWarehouse { get; set; }

            [ScaffoldColumn(false)]
            public object PhysicalInventoryMaterial { get; set; }

            /// <summary>
            /// SubmitDate is still shown as a column, but no filter is generated for it.
            /// </summary>
            [ScaffoldFilter(false)]
            public object SubmitDate { get; set; }
        }
    }

    /// <summary>
    /// Lookup entity for inventory statuses; DisplayColumn both displays and sorts related rows by
    /// Status.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Inventory.DAL", Name = "PInvStatus")]
    [ScaffoldTable(false)]
    [DisplayColumn("Status", "Status")]
    public class PInvStatus : EntityObject
    {
        private int _ID;
        private string _Status;

        /// <summary>
        /// Both arguments are required because ID and Status are non-nullable; passing a null
        /// status throws from the Status setter.
        /// </summary>
        public static PInvStatus CreatePInvStatus(int id, string status)
        {
            PInvStatus pInvStatus = new PInvStatus();
            pInvStatus.ID = id;
            pInvStatus.Status = status;
            return pInvStatus;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// SetValidValue with false rejects null, enforcing the non-nullable column before
        /// SaveChanges is reached.
        /// </summary>
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Inverse end of FK_PhysicalInventory_PInvStatus, listing every inventory that currently
        /// has this status.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PhysicalInventory_PInvStatus", "PhysicalInventory")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<PhysicalInventory> PhysicalInventory
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PhysicalInventory"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PhysicalInventory>("Inventory.DAL.FK_PhysicalInventory_PInvStatus", "PhysicalInventory", value);
                }
            }
        }
    }
}


namespace Inventory.DAL.Interfaces
{
	/// <summary>
	/// Plain serializable holder, not an EntityObject, so changes to Material are not reported to
	/// any change tracker by this class.
	/// </summary>
	[Serializable]
	public class TransactionLine
	{	
		public Material Material{get;set;}

		public TransactionLine()
		{
			
		}
	}
}

namespace Inventory.DAL
{
    /// <summary>
    /// Link entity joining an ASP.NET membership user to a Project; not scaffolded as its own
    /// table.
    /// </summary>
    [Serializable]
    [ScaffoldTable(false)]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Inventory.DAL", Name = "ProjectUsers")]
    [MetadataType(typeof(ProjectUsers.Metadata))]
    [DisplayColumn("Name", "Name")]
    public class ProjectUsers : EntityObject
    {
        private int _ID;

        /// <summary>
        /// Sets only the key; the user and project references must be assigned separately.
        /// </summary>
        public static ProjectUsers CreateProjectUsers(int id)
        {
            ProjectUsers projectUsers = new ProjectUsers();
            projectUsers.ID = id;
            return projectUsers;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Reference to the membership user row through FK_ProjectUsers_aspnet_Users; Value is null
        /// until that user is loaded into the context.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ProjectUsers_aspnet_Users", "aspnet_Users")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public aspnet_Users aspnet_Users
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "aspnet_Users").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "aspnet_Users").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<aspnet_Users> aspnet_UsersReference
        {
            // Null assignments are skipped, so deserializing a missing reference keeps the current
            // one.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "aspnet_Users"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_ProjectUsers_aspnet_Users", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// Reference to the project this user belongs to, resolved through FK_ProjectUsers_Project
        /// on every access.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ProjectUsers_Project", "Project")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public Project Project
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectUsers_Project", "Project").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectUsers_Project", "Project").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Project> ProjectReference
        {
            // Returns the EntityReference itself, the object to call Load on when Project has not
            // yet been loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Inventory.DAL.FK_ProjectUsers_Project", "Project"); }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Inventory.DAL.FK_ProjectUsers_Project", "Project", value);
                }
            }
        }

        /// <summary>
        /// Empty buddy class; MetadataType points here, yet no property gets extra attributes, so
        /// the default scaffolding applies.
        /// </summary>
        public class Metadata { }
    }
}
