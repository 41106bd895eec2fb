using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DynamicDataHelpers;

namespace Inventory.DAL {
    #region "Entities"
    /// <summary>
    /// 工程
    /// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[ScaffoldTable(true)]
	[EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Project")]
	[DisplayColumn("Name", "Name")]
	[LocalizedDisplayName(typeof(GlobalResource.Project), "Title")]
	[DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.Standard, 6)]
	[Serializable()]
	[MetadataType(typeof(Project.Metadata))]
	public class Project : EntityObject, IUniqueValidation, IDeletable {
		private int _ID;
		private string _Code;
		private string _Name;
		private string _Area;
		private string _Address;
		private string _Phone;
		private string _Fax;

		public List<ErrorMessage> CheckUniqueness()
		{
		    var list = new List<ErrorMessage>();
		
		    InventoryEntities dbEntities = new InventoryEntities();
		
		    // 檢查 工程名稱 是否重複?
		    var destKey = DestinationReference.EntityKey;
		    Project nameProject = null;
		    if (destKey != null && !destKey.IsTemporary)
		    {
		        var destId = (int) destKey.EntityKeyValues.FirstOrDefault().Value;
		        nameProject = (from p in dbEntities.Project
		                             where (p.Destination.ID == destId)
		                             && p.Name == this.Name
		                             select p).FirstOrDefault();
		    }
		
		    // 檢查 工程代碼 是否重複?
		    Project codeProject = (from p in dbEntities.Project 
		                               where p.Code == this.Code
		                               select p).FirstOrDefault();
		
		
		    if (nameProject != null && nameProject.ID != this.ID)
		    {
		        list.Add(new ErrorMessage(GlobalResource.Project.ProjectName));
		    }
		
		    if (codeProject != null && codeProject.ID != this.ID)
		    {
		        list.Add(new ErrorMessage(GlobalResource.Project.ProjectCode));
		    }
		
		    return list;
		}
		public bool IsValidForDelete()
		{
		    InventoryEntities dbEntities = new InventoryEntities();
		    int CostCenter = (from entity in dbEntities.CostCenter
		                      where entity.Project.ID == this.ID
		                      select entity).Count();
		    if (0 == CostCenter)
		    {
		        return true;
		    }
		    return false;
		}
		
		#region Navigation Properties

		public IQueryable<Warehouse> Warehouses
		{
		    get
		    {
		        if (!this.ProjectWarehouse.IsLoaded) this.ProjectWarehouse.Load();
		
		        return this.ProjectWarehouse.Select(pw =>
		        {
		            if (!pw.WarehouseReference.IsLoaded) pw.WarehouseReference.Load();
		            return pw.Warehouse;
		        }).AsQueryable().Distinct();
		    }
		}
		
		#endregion

		public override string ToString()
		{
		 return this.Name;
		}

		public static Project CreateProject(int id, string code, string name)
		{
		    return new Project() { ID = id, Code = code, Name = name };
		}

		[DataMemberAttribute]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public int ID
		{
		    get { return _ID; }
		    set
		    {
		        this.ReportPropertyChanging("ID");
		        _ID = StructuralObject.SetValidValue(value);
		        this.ReportPropertyChanged("ID");
		    }
		}

		[DataMemberAttribute]
		[EdmScalarProperty(IsNullable = false)]
		public string Code
		{
		    get { return _Code; }
		    set
		    {
		        this.ReportPropertyChanging("Code");
		        _Code = StructuralObject.SetValidValue(value, false);
		        this.ReportPropertyChanged("Code");
		    }
		}

		[DataMemberAttribute]
		[EdmScalarProperty(IsNullable = false)]
		public string Name
		{
		    get { return _Name; }
		    set
		    {
		        this.ReportPropertyChanging("Name");
		        _Name = StructuralObject.SetValidValue(value, false);
		        this.ReportPropertyChanged("Name");
		    }
		}

		[EdmScalarProperty]
		[DataMemberAttribute]
		public string Area
		{
		    get { return _Area; }
		    set
		    {
		        this.ReportPropertyChanging("Area");
		        _Area = StructuralObject.SetValidValue(value, true);
		        this.ReportPropertyChanged("Area");
		    }
		}

		[EdmScalarProperty]
		[DataMemberAttribute]
		public string Address
		{
		    get { return _Address; }
		    set
		    {
		        this.ReportPropertyChanging("Address");
		        _Address = StructuralObject.SetValidValue(value, true);
		        this.ReportPropertyChanged("Address");
		    }
		}

		[EdmScalarProperty]
		[DataMemberAttribute]
		public string Phone
		{
		    get { return _Phone; }
		    set
		    {
		        this.ReportPropertyChanging("Phone");
		        _Phone = StructuralObject.SetValidValue(value, true);
		        this.ReportPropertyChanged("Phone");
		    }
		}

		[DataMemberAttribute]
		[EdmScalarProperty]
		public string Fax
		{
		    get { return _Fax; }
		    set
		    {
		        this.ReportPropertyChanging("Fax");
		        _Fax = StructuralObject.SetValidValue(value, true);
		        this.ReportPropertyChanged("Fax");
		    }
		}

		[XmlIgnore]
		[DataMemberAttribute]
		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Project_aspnet_Users", "aspnet_Users")]
		[SoapIgnore]
		public aspnet_Users aspnet_Users
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Project_aspnet_Users", "aspnet_Users").Value;
		    }
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Project_aspnet_Users", "aspnet_Users").Value = value;
		    }
		}

		[Browsable(false)]
		[DataMemberAttribute]
		public EntityReference<aspnet_Users> aspnet_UsersReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<aspnet_Users>("Inventory.DAL.FK_Project_aspnet_Users", "aspnet_Users");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<aspnet_Users>("Inventory.DAL.FK_Project_aspnet_Users", "aspnet_Users", value);
		        }
		    }
		}

		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Contract_Project", "Contract")]
		[SoapIgnore]
		[DataMemberAttribute]
		[XmlIgnore]
		public EntityCollection<Contract> Contract
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contract>("Inventory.DAL.FK_Contract_Project", "Contract");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contract>("Inventory.DAL.FK_Contract_Project", "Contract", value);
		        }
		    }
		}

		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_CostCenter_Project", "CostCenter")]
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute]
		public EntityCollection<CostCenter> CostCenter
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CostCenter>("Inventory.DAL.FK_CostCenter_Project", "CostCenter");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CostCenter>("Inventory.DAL.FK_CostCenter_Project", "CostCenter", value);
		        }
		    }
		}

		[DataMemberAttribute]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Project_Destination", "Destination")]
		[XmlIgnore]
		public Destination Destination
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Project_Destination", "Destination").Value;
		    }
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Project_Destination", "Destination").Value = value;
		    }
		}

		[Browsable(false)]
		[DataMemberAttribute]
		public EntityReference<Destination> DestinationReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Destination>("Inventory.DAL.FK_Project_Destination", "Destination");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Destination>("Inventory.DAL.FK_Project_Destination", "Destination", value);
		        }
		    }
		}

		[SoapIgnore]
		[DataMemberAttribute]
		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ProjectUsers_Project", "ProjectUsers")]
		[XmlIgnore]
		public EntityCollection<ProjectUsers> ProjectUsers
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectUsers>("Inventory.DAL.FK_ProjectUsers_Project", "ProjectUsers");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectUsers>("Inventory.DAL.FK_ProjectUsers_Project", "ProjectUsers", value);
		        }
		    }
		}

		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute]
		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ProjectWarehouse_Project", "ProjectWarehouse")]
		public EntityCollection<ProjectWarehouse> ProjectWarehouse
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectWarehouse>("Inventory.DAL.FK_ProjectWarehouse_Project", "ProjectWarehouse");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectWarehouse>("Inventory.DAL.FK_ProjectWarehouse_Project", "ProjectWarehouse", value);
		        }
		    }
		}

		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ProjectManagerComments_Project", "ProjectManagerComments")]
		[DataMemberAttribute]
		public EntityCollection<ProjectManagerComments> ProjectManagerComments
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectManagerComments>("Inventory.DAL.FK_ProjectManagerComments_Project", "ProjectManagerComments");
		    }
		    set
		    {
		        if (value != null)
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectManagerComments>("Inventory.DAL.FK_ProjectManagerComments_Project", "ProjectManagerComments", value);
		        }
		    }
		}

		public class Metadata
		{
		    [ScaffoldColumn(false)]
		    public int ID { get; set; }

		    [LocalizedDisplayName(typeof(GlobalResource.Project), "ProjectName")]
		    [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
		    public int Name { get; set; }

		    [FilterType(FilterTypes.Contains)]
		    [InsertOnlyAttribute(true)]
		    [LocalizedDisplayName(typeof(GlobalResource.Project), "ProjectCode")]
		    [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
		    [UIHint("TwoPartsSplitText")]
		    public object Code { get; set; }

		    [LocalizedDisplayName(typeof(GlobalResource.Project), "ProjectManager")]
		    [UIHint("ProjectManager")]
		    [ScaffoldColumn(false)]
		    [Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
		    [FilterType(FilterTypes.Dropdown)]
		    public int aspnet_Users { get; set; }

		    [ScaffoldColumn(false)]
		    public int ProjectUsers { get; set; }

		    [ScaffoldColumn(false)]
		    public int Phone { get; set; }

		    [GridAlignment(System.Web.UI.WebControls.HorizontalAlign.Right)]
		    [ScaffoldColumn(false)]
		    public int Fax { get; set; }

		    [ScaffoldColumn(false)]
		    public int Address { get; set; }

		    [ScaffoldColumn(false)]
		    public int Area { get; set; }

		    [ScaffoldColumn(false)]
		    public int CostCenter { get; set; }

		    [ScaffoldColumn(false)]
		    public int ProjectWarehouse { get; set; }

		    [ScaffoldColumn(false)]
		    public int Contract { get; set; }

		    [InsertOnlyAttribute(true)]
		    public int Destination { get; set; }

		    [ScaffoldColumn(false)]
		    public string ProjectManagerComments { get; set; }
		}
    }
    #endregion
}
