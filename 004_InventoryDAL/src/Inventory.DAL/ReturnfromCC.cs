/*
 * An Entity Framework entity for a return from CC, holding scalar columns with change tracking and
 * links to an IssueStatus, an IssuetoCC and a collection of ReturnFromCCMaterial rows. Each
 * property setter calls its partial hooks and reports the change to the framework. GenerateCode
 * takes the highest Code already used by any return whose issue belongs to the same warehouse,
 * adds one, and builds FullCode from it. Callers bracket it with Lock and ReleaseLock, which share
 * one static mutex across all instances, on the same thread.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Threading;
using System.Web.DynamicData;
using System.Xml.Serialization;
using Elmah;
using GlobalResource;

namespace Inventory.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="Inventory.DAL", Name="ReturnfromCC")]
    [DataContract(IsReference=true)]
    [ScaffoldTable(false)]
    [MetadataType(typeof(Metadata))]
    public partial class ReturnfromCC: EntityObject,ICodeGenerator
    {
        /// <summary>
        /// Dynamic Data reads these attributes through the MetadataType attribute on the entity.
        /// IssueStatus gets its caption from the IssueToCC resource, and its values are shown
        /// through StatusResource.
        /// </summary>
        public class Metadata
        {
            [DynamicDataHelpers.LocalizedDisplayName(typeof(GlobalResource.IssueToCC), "IssueStatus")]
            [DynamicDataHelpers.LocalizedDisplayValue(typeof(GlobalResource.StatusResource))]
            public int IssueStatus { get; set; }
        }

       
     
        #region Factory Method
        
        /// <summary>
        /// Create a new ReturnfromCC object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="fullCode">Initial value of the FullCode property.</param>
        public static ReturnfromCC CreateReturnfromCC(int id, int code, DateTime creationDate, string fullCode)
        {
            // Only the non-nullable columns are set here, so Title and SubmitDate stay null. Each
            // assignment goes through the property setter, so the change hooks and notifications
            // fire.
            ReturnfromCC returnfromCC = new ReturnfromCC();
            returnfromCC.ID = id;
            returnfromCC.Code = code;
            returnfromCC.CreationDate = creationDate;
            returnfromCC.FullCode = fullCode;
            return returnfromCC;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The order matters: the partial hook runs first, then the framework is told about
                // the change, then the value is stored, then the changed notifications follow. ID
                // is the entity key, so the framework rejects a change to it on an entity it
                // already tracks.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private int _Code;
        partial void OnCodeChanging(int value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private DateTime _CreationDate;
        partial void OnCreationDateChanging(DateTime value);
        partial void OnCreationDateChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                // The true argument lets Title be null.
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private string _Title;
        partial void OnTitleChanging(string value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public string FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                OnFullCodeChanging(value);
                ReportPropertyChanging("FullCode");
                // The false argument makes a null FullCode throw a ConstraintException, matching
                // the column being non-nullable.
                _FullCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FullCode");
                OnFullCodeChanged();
            }
        }
        private string _FullCode;
        partial void OnFullCodeChanging(string value);
        partial void OnFullCodeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<DateTime> SubmitDate
        {
            get
            {
                return _SubmitDate;
            }
            set
            {
                OnSubmitDateChanging(value);
                ReportPropertyChanging("SubmitDate");
                // A null SubmitDate is accepted.
                _SubmitDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubmitDate");
                OnSubmitDateChanged();
            }
        }
        private Nullable<DateTime> _SubmitDate;
        partial void OnSubmitDateChanging(Nullable<DateTime> value);
        partial void OnSubmitDateChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturnfromCC_IssueStatus", "IssueStatus")]
        public IssueStatus IssueStatus
        {
            get
            {
                // This returns whatever the reference currently holds. GenerateCode and
                // WarehouseName load the reference first, so they do not depend on lazy loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "IssueStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "IssueStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<IssueStatus> IssueStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatus>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "IssueStatus");
            }
            set
            {
                // A null value is ignored. Otherwise the reference is attached to this entity's
                // relationship manager, as happens when the entity is rebuilt from its data
                // contract.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueStatus>("Inventory.DAL.FK_ReturnfromCC_IssueStatus", "IssueStatus", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturnfromCC_IssuetoCC", "IssuetoCC")]
        public IssuetoCC IssuetoCC
        {
            get
            {
                // Reads the IssuetoCC from the same relationship that IssuetoCCReference exposes.
                // GenerateCode reads its ProjectWarehouse chain.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "IssuetoCC").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "IssuetoCC").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<IssuetoCC> IssuetoCCReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuetoCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "IssuetoCC");
            }
            set
            {
                // As with IssueStatusReference, a null value is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssuetoCC>("Inventory.DAL.FK_ReturnfromCC_IssuetoCC", "IssuetoCC", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnFromCCMaterial")]
        public EntityCollection<ReturnFromCCMaterial> ReturnFromCCMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReturnFromCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnFromCCMaterial");
            }
            set
            {
                // A null value is ignored and the existing collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReturnFromCCMaterial>("Inventory.DAL.FK_ReturnFromCCMaterial_ReturnfromCC", "ReturnFromCCMaterial", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// This field is static, so every ReturnfromCC in the process waits on the same mutex. It
        /// has no name, so it does not coordinate with other processes.
        /// </summary>
        private static Mutex mutex = new Mutex( );
        
        public string WarehouseName {
            get {
                // The project warehouse is found through the IssuetoCC reference. If loading the
                // warehouse gives null, a blank Warehouse stands in, and the getter returns its
                // Name instead of throwing.
                var pw = DalService.GetProjectWarehouse(IssuetoCCReference);
                var w = DalService.Load(pw.WarehouseReference)??new Warehouse();
                return w.Name;
            }
        }

        /// <summary>
        /// This blocks until no other thread holds the mutex. The caller must later call
        /// ReleaseLock on the same thread.
        /// </summary>
        public void Lock( ) {
            mutex.WaitOne( );
        }
        public void GenerateCode( )
        {
            // This separate context runs only the code query below. The query reads saved rows
            // from the database, not entities that are pending in another context.
            var c = new InventoryEntities();
            // This loads IssuetoCC so that the navigation properties used in the query condition
            // and by GetFullCode are filled.
            var isto = DalService.Load(IssuetoCCReference);
            try {
                // This loads the warehouse behind the project warehouse. The query needs
                // IssuetoCC.ProjectWarehouse.Warehouse.ID as its comparison value.
                DalService.Load(DalService.GetProjectWarehouse(IssuetoCCReference).WarehouseReference);
                // This selects the codes of every saved return whose issue belongs to the same
                // warehouse, highest first. The query runs only when FirstOrDefault is called.
                var code = from r in c.ReturnfromCC
                            where r.IssuetoCC.ProjectWarehouse.Warehouse.ID == IssuetoCC.ProjectWarehouse.Warehouse.ID
                            orderby r.Code descending select r.Code;
                // FirstOrDefault gives 0 when the warehouse has no returns yet, so the first one
                // gets 1. With saved codes 1, 2 and 7 it gives 7, and Code becomes 8. A code
                // generated here is not seen by the query until it is saved. Holding Lock until
                // then keeps another caller in this process from reading the same maximum.
                Code = code.FirstOrDefault() + 1;
                // FullCode is built from the new Code and this issue's project warehouse.
                FullCode = DalService.GetFullCode(Code, IssuetoCC.ProjectWarehouse, IssuetoCC.ProjectWarehouseReference);
            }
            catch (Exception ex) {
                // ELMAH records the exception, and the bare throw then passes it on with its stack
                // intact. If GetFullCode fails, Code has already been changed.
                new ErrorSignal().Raise(ex);
                throw;
            }
        }


        public void ReleaseLock( ) {
            // ReleaseMutex throws an ApplicationException when the calling thread does not own the
            // mutex. Call it only after Lock on the same thread, once for each Lock.
            mutex.ReleaseMutex( );
        }
    }
}
