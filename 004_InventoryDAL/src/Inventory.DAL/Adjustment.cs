/*
 * Defines the Adjustment entity for Entity Framework and gives it a per-warehouse running code.
 * Scalar setters report each change to the change tracker, and the navigation properties reach the
 * related status, project warehouse and material rows through the relationship manager.
 * GenerateCode finds the highest Code already saved for the same warehouse, adds one, and builds
 * FullCode from it. The static mutex only serializes callers that wrap GenerateCode in Lock and
 * ReleaseLock on the same thread. The nested Metadata class supplies Dynamic Data labels, filters
 * and column visibility.
 */
using System.ComponentModel;using System.Web.UI.WebControls;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq;
using Elmah;
using DynamicDataHelpers;
using GlobalResource;
using System.Threading;


namespace Inventory.DAL
{

    /// <summary>
    /// The class is hidden from the scaffolded table list, and Code is used when a row is shown as
    /// a single value; IsReference keeps shared and circular references intact when serialized as a
    /// data contract.
    /// </summary>
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.Adjustment), "Title")]
    [MetadataType(typeof(Adjustment.Metadata))]
    [ScaffoldTable(false)]
    [DisplayColumn("Code")]
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="Adjustment")]
    
    public class Adjustment : EntityObject, ICodeGenerator
    {
        /// <summary>
        /// Sets only the key and the non-nullable CreationDate; every other scalar keeps its
        /// default and the navigation properties stay unset.
        /// </summary>
        public static Adjustment CreateAdjustment(global::System.Int32 id, global::System.DateTime creationDate)
        {
            Adjustment adjustment = new Adjustment();
            adjustment.ID = id;
            adjustment.CreationDate = creationDate;
            return adjustment;
        }

        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Changing is reported before the field is written and Changed after, so the state
                // manager can capture the original value; skipping either call leaves the edit
                // untracked and it is not saved.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private int _ID;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Code
        {
            get
            {
                return _Code;
            }
            set
            {
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }
        private Nullable<int> _Code;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                ReportPropertyChanging("Comment");
                // The true argument allows null, so a null Comment is stored as is instead of
                // raising a constraint error.
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
            }
        }
        private string _Comment;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                ReportPropertyChanging("FullCode");
                _FullCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullCode");
            }
        }
        private string _FullCode;
        
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SubmitDate
        {
            get
            {
                return _SubmitDate;
            }
            set
            {
                ReportPropertyChanging("SubmitDate");
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
            }
        }
        private Nullable<global::System.DateTime> _SubmitDate;
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Adjustment_AdjustmentStatus", "AdjustmentStatus")]
        public AdjustmentStatus AdjustmentStatus
        {
            get
            {
                // Value is null when the related status is not loaded or not set, so callers must
                // load the reference before reading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdjustmentStatus>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "AdjustmentStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdjustmentStatus>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "AdjustmentStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AdjustmentStatus> AdjustmentStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdjustmentStatus>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "AdjustmentStatus");
            }
            set
            {
                // A null value is ignored, so this setter can never detach the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AdjustmentStatus>("Inventory.DAL.FK_Adjustment_AdjustmentStatus", "AdjustmentStatus", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_Adjustment_ProjectWarehouse", "ProjectWarehouse")]
        public ProjectWarehouse ProjectWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "ProjectWarehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProjectWarehouse> ProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "ProjectWarehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Adjustment_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_AdjustmentMaterial_Adjustment", "AdjustmentMaterial")]
        public EntityCollection<AdjustmentMaterial> AdjustmentMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "AdjustmentMaterial");
            }
            set
            {
                // As with the references above, assigning null leaves the existing collection
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdjustmentMaterial>("Inventory.DAL.FK_AdjustmentMaterial_Adjustment", "AdjustmentMaterial", value);
                }
            }
        }

        /// <summary>
        /// Static and unnamed, so one lock is shared by every Adjustment in this process and is not
        /// seen by other processes.
        /// </summary>
        private static Mutex mutex = new Mutex();
      
       
        /// <summary>
        /// Blocks until the mutex is free. The owning thread can call this again without blocking,
        /// but each call then needs its own ReleaseLock.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Works only with committed data: the query runs on a fresh context, so an adjustment that
        /// was coded but not yet saved is invisible to it. The lock therefore has to be held until
        /// the new row is saved, or two callers can read the same highest code.
        /// </summary>
        public void GenerateCode()
        {
            try
            {
                var ctx = new InventoryEntities();

                // The warehouse ID and code are read below, so the ProjectWarehouse and its
                // Warehouse must both be loaded first; a null ProjectWarehouse fails here and goes
                // to the catch.
                DalService.Load(ProjectWarehouseReference);
                if(!ProjectWarehouse.WarehouseReference.IsLoaded) ProjectWarehouse.WarehouseReference.Load();


                // The search spans every project warehouse of the same warehouse, so the numbering
                // is per warehouse. With saved codes 5, 12 and 7, lastCode is 12; with no saved
                // adjustments it is null.
                var lastCode = ctx.Adjustment
                               .Where(adj => adj.ProjectWarehouse.Warehouse.ID == ProjectWarehouse.Warehouse.ID)
                               .OrderByDescending(adj => adj.Code)
                               .Select(adj => adj.Code)
                               .FirstOrDefault();

                
                // Continuing the example, 12 gives 13, and null becomes 0 and gives 1.
                Code = lastCode.GetValueOrDefault() + 1;
                // The code is zero-padded to six digits, so 13 becomes "000013"; values above
                // 999999 keep all their digits and are not cut off.
                this.FullCode = DalService.GetFullCode(Code.Value.ToString("000000"), this.ProjectWarehouse.Warehouse.Code);
            }
            catch (Exception e)
            {
                // The error is reported to ELMAH, and the bare throw rethrows it with its original
                // stack so the caller still sees the failure.
                new ErrorSignal().Raise(e);
                throw;
            }
        }

          /// <summary>
          /// Must run on the thread that called Lock, or Mutex throws; call it in a finally so a
          /// failed GenerateCode or save does not leave the mutex held.
          /// </summary>
          public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }




          /// <summary>
          /// Attached through the MetadataType attribute on the class, and each property is matched
          /// to an entity property by name. The declared types are not used, only the names and
          /// attributes.
          /// </summary>
          public class Metadata {

              [ScaffoldColumn(false)]
              public object ID { get; set; }

              /// <summary>
              /// Code and FullCode carry the same localized label, and both are kept out of the
              /// generated columns; FullCode can still be filtered as text.
              /// </summary>
              [ScaffoldColumn(false)]
              [LocalizedDisplayNameAttribute(typeof(GlobalResource.Adjustment), "AdjustmentCode")]
              public object Code { get; set; }

              [FilterType(DynamicDataHelpers.FilterTypes.Text)]
              [ScaffoldColumn(false)]
              [LocalizedDisplayNameAttribute(typeof(GlobalResource.Adjustment), "AdjustmentCode")]
              public object FullCode { get; set; }

              /// <summary>
              /// CreationDate is right-aligned in grids and filtered by a date range.
              /// </summary>
              [GridAlignment(HorizontalAlign.Right)]
              [FilterType(FilterTypes.DateRange)]
              [LocalizedDisplayNameAttribute(typeof(GlobalResource.Adjustment), "AdjustmentDate")]
              public object CreationDate { get; set; }

              /// <summary>
              /// The status is shown with localized values taken from StatusResource.
              /// </summary>
              [LocalizedDisplayNameAttribute(typeof(GlobalResource.Adjustment), "AdjustmentStatus")]
              [LocalizedDisplayValue(typeof(GlobalResource.StatusResource))]
              public object AdjustmentStatus { get; set; }

              /// <summary>
              /// Filtered through the foreign-key filter and labelled with the warehouse title.
              /// </summary>
              [LocalizedDisplayNameAttribute(typeof(GlobalResource.ProjectWarehouse), "WarehouseTitle")]
              [FilterType(FilterTypes.FK)]
              public int ProjectWarehouse { get; set; }

              [ScaffoldColumn(false)]
              public object AdjustmentMaterial { get; set; }

              [ScaffoldColumn(false)]
              public object Comment { get; set; }

              /// <summary>
              /// Only the filter is suppressed here; unlike Comment, SubmitDate is not excluded
              /// from the scaffolded columns.
              /// </summary>
              [ScaffoldFilter(false)]
              public object SubmitDate { get; set; }

          }

    }
}
