/*
 * Defines two Entity Framework ObjectContext entities, Warehouse and ReturntoSupplierMaterial,
 * along with assembly-level relationship metadata that links Warehouse to its related entity sets.
 * Each scalar setter routes a change through a partial hook, change-tracking notifications and a
 * null check. Warehouse's stock methods all go through GetOrCreateWarehouseMaterial. That method
 * loads the warehouse's material rows, finds or creates and registers the row for one material,
 * and then the caller adds to or overwrites one quantity bucket. ReturntoSupplierMaterial adds
 * read-only values that load related entities or query a fresh context. None of these methods
 * calls SaveChanges, so edits persist only when the caller saves the context.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_AreaMovement_Warehouse", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Inventory.DAL.Warehouse), "AreaMovement", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.AreaMovement), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_ProjectWarehouse_Warehouse1", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Inventory.DAL.Warehouse), "ProjectWarehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.ProjectWarehouse), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_ReturntoSupplier_Warehouse", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Inventory.DAL.Warehouse), "ReturntoSupplier", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.ReturntoSupplier), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_Warehouse_WarehouseStatus", "WarehouseStatus", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Inventory.DAL.WarehouseStatus), "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.Warehouse), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_WarehouseKeeper_Warehouse", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Inventory.DAL.Warehouse), "WarehouseUsers", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.WarehouseUsers), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_WarehouseMaterial_Warehouse", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Inventory.DAL.Warehouse), "WarehouseMaterial", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.WarehouseMaterial), true)]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "WarehouseTransactions", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.Warehouse), "TransactionType", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.TransactionType))]
[assembly: EdmRelationshipAttribute("Inventory.DAL", "FK_Equipment_Warehouse", "Warehouse", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Inventory.DAL.Warehouse), "Equipment", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Inventory.DAL.Equipment), true)]
#endregion

namespace Inventory.DAL {
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Warehouse")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(global::GlobalResource.InventoryResources), "Warehouse")]
	[DynamicDataHelpers.DisplayOrderAttribute(DynamicDataHelpers.DisplayOrderGroup.CommunicationInformation, 5)]
	[DisplayColumnAttribute("Name", "Name")]
    public partial class Warehouse : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Warehouse object.
        /// </summary>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="currentInCode">Initial value of the CurrentInCode property.</param>
        /// <param name="currentOutCode">Initial value of the CurrentOutCode property.</param>
        public static Warehouse CreateWarehouse(global::System.String code, global::System.String name, global::System.Int32 id, global::System.String currentInCode, global::System.String currentOutCode)
        {
            // Assigns through the property setters rather than the fields, so code, name,
            // currentInCode and currentOutCode get the same non-null check from SetValidValue that
            // later assignments get.
            Warehouse warehouse = new Warehouse();
            warehouse.Code = code;
            warehouse.Name = name;
            // ID is the entity key; Address, Phone and FinancialAccount are not set here and stay
            // null until assigned.
            warehouse.ID = id;
            warehouse.CurrentInCode = currentInCode;
            warehouse.CurrentOutCode = currentOutCode;
            return warehouse;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // The setter steps run in this order. The partial OnCodeChanging hook sees the new
                // value first. ReportPropertyChanging comes before the field write so the state
                // manager can note the old value. ReportPropertyChanged comes after it so the
                // property is marked modified.
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                // The false argument marks Code as non-nullable, so assigning null throws instead
                // of being stored.
                _Code = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        /// <summary>
        /// Backing field; only the setter writes it, after validation.
        /// </summary>
        private global::System.String _Code;
        /// <summary>
        /// Under C# partial-method rules, if no other part of this class implements these hooks,
        /// their calls in the setter are omitted, so they cost nothing unless implemented.
        /// </summary>
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name is also non-nullable; the class-level DisplayColumnAttribute uses it as
                // both the display and the sort column for warehouses.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                // The true argument allows null, so clearing Address is a valid assignment.
                _Address = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private global::System.String _Address;
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Phone is nullable like Address, so null passes SetValidValue unchanged.
                _Phone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private global::System.String _Phone;
        partial void OnPhoneChanging(global::System.String value);
        partial void OnPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // ID is the entity key; the value-type overload of SetValidValue has no null case
                // to check.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FinancialAccount
        {
            get
            {
                return _FinancialAccount;
            }
            set
            {
                OnFinancialAccountChanging(value);
                ReportPropertyChanging("FinancialAccount");
                // FinancialAccount accepts null, so a warehouse may have no account.
                _FinancialAccount = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FinancialAccount");
                OnFinancialAccountChanged();
            }
        }
        private global::System.String _FinancialAccount;
        partial void OnFinancialAccountChanging(global::System.String value);
        partial void OnFinancialAccountChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CurrentInCode
        {
            get
            {
                return _CurrentInCode;
            }
            set
            {
                OnCurrentInCodeChanging(value);
                ReportPropertyChanging("CurrentInCode");
                // CurrentInCode is required like Code; a null assignment is rejected here.
                _CurrentInCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CurrentInCode");
                OnCurrentInCodeChanged();
            }
        }
        private global::System.String _CurrentInCode;
        partial void OnCurrentInCodeChanging(global::System.String value);
        partial void OnCurrentInCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CurrentOutCode
        {
            get
            {
                return _CurrentOutCode;
            }
            set
            {
                OnCurrentOutCodeChanging(value);
                ReportPropertyChanging("CurrentOutCode");
                // CurrentOutCode is required as well; the factory method must be given a non-null
                // value for it.
                _CurrentOutCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CurrentOutCode");
                OnCurrentOutCodeChanged();
            }
        }
        private global::System.String _CurrentOutCode;
        partial void OnCurrentOutCodeChanging(global::System.String value);
        partial void OnCurrentOutCodeChanged();

        #endregion
        
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AreaMovement_Warehouse", "AreaMovement")]
        public EntityCollection<AreaMovement> AreaMovement
        {
            get
            {
                // Returns the collection the relationship manager keeps for this association. Code
                // in this file checks IsLoaded and calls Load before it reads such collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_Warehouse", "AreaMovement");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place; only a
                // non-null collection is passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AreaMovement>("Inventory.DAL.FK_AreaMovement_Warehouse", "AreaMovement", value);
                }
            }
        }
        
        /// <summary>
        /// Lists the projects linked to this warehouse through its ProjectWarehouse rows, loading
        /// those rows and each link's project as needed.
        /// </summary>
        public System.Linq.IQueryable<global::Inventory.DAL.Project> Projects
        {
            get
            {
                // Loads the link rows only once; after that IsLoaded stays true and later reads
                // skip the query.
                if (!ProjectWarehouse.IsLoaded)
                {
                   ProjectWarehouse.Load();
                }
                // The Where runs over the in-memory collection, and its predicate has a side
                // effect: it loads each link's Project reference on demand. The query is deferred,
                // so those loads happen when the caller enumerates the result, not when this
                // property is read. Links whose Project is null are dropped; with 3 links, one
                // without a project, the result holds 2 projects. AsQueryable only wraps the
                // sequence, so later operators also run in memory.
                return ProjectWarehouse.Where(pw => { if (!pw.ProjectReference.IsLoaded) pw.ProjectReference.Load(); return pw.Project != null; }).AsQueryable().Select(pw => pw.Project);
            }
        }

        /// <summary>
        /// True only when the related WarehouseStatus has ID 2; any other status ID gives false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                // Loads the reference first, because WarehouseStatus returns only the reference's
                // current Value and that can be null when nothing has been loaded.
                if (!WarehouseStatusReference.IsLoaded)
                    WarehouseStatusReference.Load();
                return this.WarehouseStatus.ID == 2;
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data-contract serialization. IsReference on the class lets that
        /// serializer handle the cycles such back-links create.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ProjectWarehouse_Warehouse1", "ProjectWarehouse")]
        public EntityCollection<ProjectWarehouse> ProjectWarehouse
        {
            get
            {
                // This is the collection that Projects loads and walks to reach each linked
                // project.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectWarehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "ProjectWarehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectWarehouse>("Inventory.DAL.FK_ProjectWarehouse_Warehouse1", "ProjectWarehouse", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplier_Warehouse", "ReturntoSupplier")]
        public EntityCollection<ReturntoSupplier> ReturntoSupplier
        {
            get
            {
                // Return-to-supplier records for this warehouse; the warehouse end is ZeroOrOne,
                // so such a record may also have no warehouse.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "ReturntoSupplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplier_Warehouse", "ReturntoSupplier", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Warehouse_WarehouseStatus", "WarehouseStatus")]
        public WarehouseStatus WarehouseStatus
        {
            get
            {
                // Reads only the cached Value of the reference; use WarehouseStatusReference to
                // load it first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseStatus>("Inventory.DAL.FK_Warehouse_WarehouseStatus", "WarehouseStatus").Value;
            }
            // Assigning sets the reference's Value, which relates this warehouse to the given
            // status in the tracked state.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseStatus>("Inventory.DAL.FK_Warehouse_WarehouseStatus", "WarehouseStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WarehouseStatus> WarehouseStatusReference
        {
            get
            {
                // Exposes the reference object itself, whose IsLoaded and Load are what IsActive
                // uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WarehouseStatus>("Inventory.DAL.FK_Warehouse_WarehouseStatus", "WarehouseStatus");
            }
            set
            {
                // As with the collections, a null reference object is ignored rather than clearing
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WarehouseStatus>("Inventory.DAL.FK_Warehouse_WarehouseStatus", "WarehouseStatus", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseKeeper_Warehouse", "WarehouseUsers")]
        public EntityCollection<WarehouseUsers> WarehouseUsers
        {
            get
            {
                // The warehouse end of this association has multiplicity One, so every
                // WarehouseUsers row belongs to exactly one warehouse.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WarehouseUsers>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "WarehouseUsers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WarehouseUsers>("Inventory.DAL.FK_WarehouseKeeper_Warehouse", "WarehouseUsers", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_WarehouseMaterial_Warehouse", "WarehouseMaterial")]
        public EntityCollection<WarehouseMaterial> WarehouseMaterial
        {
            get
            {
                // This is the collection GetOrCreateWarehouseMaterial loads and searches; every
                // stock method below reaches its row through it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "WarehouseMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WarehouseMaterial>("Inventory.DAL.FK_WarehouseMaterial_Warehouse", "WarehouseMaterial", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "WarehouseTransactions", "TransactionType")]
        public EntityCollection<TransactionType> TransactionType
        {
            get
            {
                // Declared many-to-many in the assembly metadata, so both ends are collections and
                // a transaction type can be shared by many warehouses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TransactionType>("Inventory.DAL.WarehouseTransactions", "TransactionType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TransactionType>("Inventory.DAL.WarehouseTransactions", "TransactionType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Equipment_Warehouse", "Equipment")]
        public EntityCollection<Equipment> Equipment
        {
            get
            {
                // The warehouse end is ZeroOrOne, so equipment can exist without being assigned to
                // a warehouse.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Warehouse", "Equipment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("Inventory.DAL.FK_Equipment_Warehouse", "Equipment", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Adds to the inspection bucket of this material's row, first creating the row with all
        /// buckets at zero if there is none. An existing InspectionQuantity of 10 plus 5 gives 15,
        /// and a new row ends at 5. There is no sign check, so a negative quantity subtracts.
        /// </summary>
        public void AddToInspection(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.InspectionQuantity += quantity;
        }

        /// <summary>
        /// Follows the same find-or-create path but changes only InventoryQuantity; the other three
        /// buckets and AvgCost keep their values.
        /// </summary>
        public void AddToInventory(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.InventoryQuantity += quantity;
        }

        /// <summary>
        /// Adds to QuarantineQuantity on the same row; compare SetQuarantineQuantity, which
        /// replaces the value instead.
        /// </summary>
        public void AddToQuarantine(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.QuarantineQuantity += quantity;
        }

        /// <summary>
        /// Adds to OnSiteQuantity, the bucket that SetQuantity fills for materials flagged
        /// IsOnsite.
        /// </summary>
        public void AddToOnSiteInventory(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.OnSiteQuantity += quantity;
        }

        /// <summary>
        /// Applies an opening balance. AvgCost is always overwritten with the balance's Cost, then
        /// exactly one quantity is replaced, chosen by the material's IsOnsite flag. For an on-site
        /// material whose balance has OnSiteQuantity 7 and InventoryQuantity 3, only OnSiteQuantity
        /// becomes 7. The balance's 3 is ignored, and the row's InventoryQuantity keeps its earlier
        /// value.
        /// </summary>
        public void SetQuantity(InventoryEntities context, OpeningBalanceMaterials openingBalanceMaterials)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, openingBalanceMaterials.Material);
            wm.AvgCost = openingBalanceMaterials.Cost;
            if (openingBalanceMaterials.Material.IsOnsite)
                wm.OnSiteQuantity = openingBalanceMaterials.OnSiteQuantity;
            else
                wm.InventoryQuantity = openingBalanceMaterials.InventoryQuantity;
        }
        
        /// <summary>
        /// Overwrites rather than adds: with QuarantineQuantity at 10, calling this with 4 leaves
        /// 4, whereas AddToQuarantine with 4 would leave 14.
        /// </summary>
        public void SetQuarantineQuantity(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.QuarantineQuantity = quantity;
        }

        /// <summary>
        /// Replaces InspectionQuantity outright, creating the row first if needed, so a new row
        /// ends with exactly the given quantity.
        /// </summary>
        public void SetInspectionQuantity(InventoryEntities context, Material material, decimal quantity)
        {
            // get the warehouse material
            var wm = GetOrCreateWarehouseMaterial(context, this, material);

            wm.InspectionQuantity = quantity;
        }

        /// <summary>
        /// Returns warehouse material. Creates one if one does not exist.
        /// </summary>
        private static WarehouseMaterial GetOrCreateWarehouseMaterial(InventoryEntities context, Warehouse warehouse, Material material)
        {
            // Loading the whole collection first lets the search below run in memory against rows
            // already in the database. A loaded collection is not reloaded, so later calls reuse
            // it.
            if (!warehouse.WarehouseMaterial.IsLoaded)
                warehouse.WarehouseMaterial.Load();
            // Matches on material ID through GetID, which may itself load each row's Material
            // reference. The scan stops at the first match, so if two rows share a material only
            // the first is changed.
            var wm = warehouse.WarehouseMaterial.Where(w => GetID(w) == material.ID).FirstOrDefault();

            if (wm == null)
            {
                // A new row starts with all four buckets at zero, so a caller that adds a quantity
                // ends with exactly that quantity. Setting Warehouse and Material links both
                // relationships, and AddToWarehouseMaterial hands the row to the context so it is
                // inserted on the next save.
                wm = new WarehouseMaterial() { Material = material, Warehouse = warehouse, InspectionQuantity = 0, InventoryQuantity = 0, OnSiteQuantity = 0, QuarantineQuantity = 0 };
                context.AddToWarehouseMaterial(wm);
            }

            return wm;
        }

        /// <summary>
        /// Gets a row's material ID in one of three cases. If Material is already present, its ID
        /// is returned. If the reference is not loaded, it is loaded and then read. If the
        /// reference is loaded but still has no Material, ElnolorException is thrown because there
        /// is no ID to compare.
        /// </summary>
        private static int GetID(WarehouseMaterial wm)
        {
            if (wm.Material != null)
            {
                return wm.Material.ID;
            }
            else if (!wm.MaterialReference.IsLoaded)
            {
                wm.MaterialReference.Load();
                return wm.Material.ID;
            }
            else
                throw new CommonObjects.ElnolorException("Can't get material ID from warehouse material");
        }
    
        /// <summary>
        /// Gives, for example, "ID=3, Name=Central" for warehouse 3 named Central; a null Name
        /// leaves the text after "Name=" empty.
        /// </summary>
        public override string ToString()
        {
            return "ID=" + ID + ", Name=" + Name;
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ReturntoSupplierMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ReturntoSupplierMaterial : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReturntoSupplierMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="quantityReturned">Initial value of the QuantityReturned property.</param>
        /// <param name="unitPrice">Initial value of the UnitPrice property.</param>
        public static ReturntoSupplierMaterial CreateReturntoSupplierMaterial(global::System.Int32 id, global::System.Decimal quantityReturned, global::System.Decimal unitPrice)
        {
            // Sets the key and the two required decimals; ConversionRatio, ConversionQuantity and
            // QuantityInQuarantineArea start as null.
            ReturntoSupplierMaterial returntoSupplierMaterial = new ReturntoSupplierMaterial();
            returntoSupplierMaterial.ID = id;
            returntoSupplierMaterial.QuantityReturned = quantityReturned;
            returntoSupplierMaterial.UnitPrice = unitPrice;
            return returntoSupplierMaterial;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal QuantityReturned
        {
            get
            {
                return _QuantityReturned;
            }
            set
            {
                OnQuantityReturnedChanging(value);
                ReportPropertyChanging("QuantityReturned");
                // QuantityReturned is non-nullable and is one factor of TotalPrice.
                _QuantityReturned = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuantityReturned");
                OnQuantityReturnedChanged();
            }
        }
        private global::System.Decimal _QuantityReturned;
        partial void OnQuantityReturnedChanging(global::System.Decimal value);
        partial void OnQuantityReturnedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                OnUnitPriceChanging(value);
                ReportPropertyChanging("UnitPrice");
                // UnitPrice is non-nullable and is the other factor of TotalPrice.
                _UnitPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPrice");
                OnUnitPriceChanged();
            }
        }
        private global::System.Decimal _UnitPrice;
        partial void OnUnitPriceChanging(global::System.Decimal value);
        partial void OnUnitPriceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ConversionRatio
        {
            get
            {
                return _ConversionRatio;
            }
            set
            {
                OnConversionRatioChanging(value);
                ReportPropertyChanging("ConversionRatio");
                // The nullable overload accepts null, so ConversionRatio may stay unset.
                _ConversionRatio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionRatio");
                OnConversionRatioChanged();
            }
        }
        private Nullable<global::System.Decimal> _ConversionRatio;
        partial void OnConversionRatioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnConversionRatioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ConversionQuantity
        {
            get
            {
                return _ConversionQuantity;
            }
            set
            {
                OnConversionQuantityChanging(value);
                ReportPropertyChanging("ConversionQuantity");
                // ConversionQuantity is nullable in the same way and is not used by any
                // calculation in this class.
                _ConversionQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConversionQuantity");
                OnConversionQuantityChanged();
            }
        }
        private Nullable<global::System.Decimal> _ConversionQuantity;
        partial void OnConversionQuantityChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnConversionQuantityChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> QuantityInQuarantineArea
        {
            get
            {
                return _QuantityInQuarantineArea;
            }
            set
            {
                OnQuantityInQuarantineAreaChanging(value);
                ReportPropertyChanging("QuantityInQuarantineArea");
                // Stored value that QuantityInQuarantineAreaFromCalculatorOrFromEntity returns for
                // rows with a positive ID.
                _QuantityInQuarantineArea = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuantityInQuarantineArea");
                OnQuantityInQuarantineAreaChanged();
            }
        }
        private Nullable<global::System.Decimal> _QuantityInQuarantineArea;
        partial void OnQuantityInQuarantineAreaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnQuantityInQuarantineAreaChanged();

        public decimal QuantityInQuarantineAreaFromCalculatorOrFromEntity
        {
            get
            {
                // For a positive ID the stored QuantityInQuarantineArea is returned, and a null
                // becomes 0 through Convert.ToDecimal(object). For an ID of 0 or below, the value
                // is computed from the warehouse's current quarantine stock instead. For example,
                // such a row whose warehouse holds 12 of this material in quarantine returns 12.
                if (this.ID > 0)
                    return System.Convert.ToDecimal(this.QuantityInQuarantineArea);
                else
                    return CalculateQuantityInQuarantineArea();
            }
        }

        public string MaterialUnitOfMeasure
        {
            get
            {
                // Material is loaded before its UOM reference because the second load reads
                // this.Material.
                DalService.Load(this.MaterialReference);
                DalService.Load(this.Material.UOMReference);

                // The name comes from the material's own unit, not from this row's UOM navigation
                // property, which is a separate relationship and can point to a different unit.
                return this.Material.UOM.Name;
            }
        }

        private decimal CalculateQuantityInQuarantineArea()
        {
            // Uses a separate InventoryEntities context, so the lookup reads saved database state;
            // unsaved quarantine changes in the caller's context are not seen.
            InventoryEntities context = new InventoryEntities();
            // get the warehouse where the material exists
            DalService.Load(this.ReturntoSupplierReference);
            DalService.Load(this.MaterialReference);
            // Filters on both material and the return's warehouse, so the result is this
            // material's row in the warehouse the return comes from. ReturntoSupplier and Material
            // were loaded above so their IDs are available to the query.
            var wm = context.WarehouseMaterial.Where(wmx => wmx.Material.ID == this.Material.ID).Where(wmx => wmx.Warehouse.ID == this.ReturntoSupplier.Warehouse.ID).FirstOrDefault();

            // If the warehouse has no row for this material, there is no quarantine stock to
            // report, so the result is 0.
            if (wm == null)
                return 0;

            return wm.QuarantineQuantity;
        }

        #endregion
        #region Navigation Properties
    
		[XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
		[DataMemberAttribute()]
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplierMaterial_Material", "Material")]
        public Material Material
        {
            get
            {
                // Returns only the cached Value; MaterialUnitOfMeasure and
                // CalculateQuantityInQuarantineArea load MaterialReference before reading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("Inventory.DAL.FK_ReturntoSupplierMaterial_Material", "Material", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplier")]
        public ReturntoSupplier ReturntoSupplier
        {
            get
            {
                // The return this line belongs to; CalculateQuantityInQuarantineArea reaches the
                // warehouse through it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplier").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ReturntoSupplier> ReturntoSupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReturntoSupplier>("Inventory.DAL.FK_ReturntoSupplierMaterial_ReturntoSupplier", "ReturntoSupplier", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_ReturntoSupplierMaterial_UOM", "UOM")]
        public UOM UOM
        {
            get
            {
                // This row's own unit, separate from the material's unit that
                // MaterialUnitOfMeasure reports.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "UOM").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "UOM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UOM> UOMReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UOM>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "UOM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UOM>("Inventory.DAL.FK_ReturntoSupplierMaterial_UOM", "UOM", value);
                }
            }
        }

        #endregion

        #region Calculated Properties

        /// <summary>
        /// Quantity * Price
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                // Multiplies the two required decimals; Convert.ToDecimal on a decimal returns it
                // unchanged. QuantityReturned 4 and UnitPrice 2.50 give 10.00, computed on each
                // read and never stored.
                return this.QuantityReturned * Convert.ToDecimal(this.UnitPrice);
            }
        }

        #endregion
    }

}
