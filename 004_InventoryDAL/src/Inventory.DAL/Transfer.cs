/*
 * Defines the inventory transfer as an Entity Framework entity that records stock moving from one
 * project warehouse to another, with separate outgoing and incoming document numbers. GenerateCode
 * numbers a transfer on each side. It takes the highest existing number for the same physical
 * warehouse, adds one, and builds a full code from the result. Lock and ReleaseLock wrap one
 * process-wide mutex shared by every Transfer. Code run between them is therefore serialized, so
 * two numbering runs cannot read the same maximum at the same time. The remaining members are
 * change-tracked scalar properties and relationship accessors that go through the entity's
 * RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using DynamicDataHelpers;

namespace Inventory.DAL
{
    /// <summary>
    /// IsReference = true lets the data contract serializer keep shared and cyclic references, such
    /// as transfer-to-material-to-transfer, as references instead of failing. ScaffoldTable(false)
    /// keeps the table off the Dynamic Data scaffolded pages, while MetadataType directs those
    /// pages to the attributes in Metadata.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [LocalizedDisplayName(typeof(GlobalResource.Transfer), "Title")]
    [ScaffoldTable(false)]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "Transfer")]
    [DisplayColumn("Title")]
    [MetadataType(typeof(Transfer.Metadata))]
    public class Transfer : EntityObject, ICodeGenerator
    {
        /// <summary>
        /// Only the attributes on these properties are read, matched to entity properties by name.
        /// Their declared types, int or object, are never used as values and need not match the
        /// entity.
        /// </summary>
        public class Metadata
        {
                 [ScaffoldColumn(false)]
                public int ID { get; set; }
                        [LocalizedDisplayName(typeof(GlobalResource.Transfer), "OutCode")]
                public int OutCode { get; set; }
                        [LocalizedDisplayName(typeof(GlobalResource.Transfer), "InCode")]
                public int InCode { get; set; }
                        [LocalizedDisplayName(typeof(GlobalResource.Transfer), "Name")]
                public int Title { get; set; }
            [LocalizedDisplayName(typeof(GlobalResource.Transfer), "ManualNumber")]
                public int OutManualNumber { get; set; }
             [LocalizedDisplayName(typeof(GlobalResource.Transfer), "ManualNumber")]
            public int InManualNumber { get; set; }
             [LocalizedDisplayName(typeof(GlobalResource.Transfer), "CreateDate")]
            public int CreateDate { get; set; }
             [LocalizedDisplayName(typeof(GlobalResource.Transfer), "ReceivedDate")]
            public int ReceivedDate { get; set; }
             [LocalizedDisplayName(typeof(GlobalResource.Transfer), "FromWarehouse")]
            public int FromProjectWarehouse { get; set; }
             [LocalizedDisplayName(typeof(GlobalResource.Transfer), "ToWarehouse")]
            public int ToProjectWarehouse { get; set; }
            /// <summary>
            /// LocalizedDisplayValue presumably localizes the shown status text from the status
            /// resource rather than showing the raw related value.
            /// </summary>
            [LocalizedDisplayName(typeof(GlobalResource.Transfer), "TransferStatus")]
            [LocalizedDisplayValue(typeof(GlobalResource.StatusResource))]
            public int TransferStatus { get; set; }
            /// <summary>
            /// The full codes are filtered as read-only Latin text, since GenerateCode produces
            /// them instead of the user typing them.
            /// </summary>
            [FilterType(FilterTypes.LatinReadOnlyText)]
            [LocalizedDisplayName(typeof(GlobalResource.Transfer), "OutCode")]
            public object OutFullCode { get; set; }
            [FilterType(FilterTypes.LatinReadOnlyText)]
            [LocalizedDisplayName(typeof(GlobalResource.Transfer), "InCode")]
            public object InFullCode { get; set; }
        }
        /// <summary>
        /// Static, so one mutex serves all Transfer instances in the process. Mutex has thread
        /// affinity, so ReleaseLock must run on the thread that called Lock.
        /// </summary>
        private static Mutex mutex = new Mutex();
        /// <summary>
        /// Blocks until the shared mutex is free, with no timeout. Each call must be paired with
        /// one ReleaseLock.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Fills in missing outgoing and incoming codes from the current database maximum. The From
        /// and To project warehouse references must be set before calling, because their Warehouse
        /// IDs drive both queries.
        /// </summary>
        public void GenerateCode()
        {
            // A separate context is used, so the query sees only saved transfers and not unsaved
            // changes in the caller's context.
            var model = new InventoryEntities();

            try
            {
                // Skipped when a full code already exists, so a transfer that was numbered once
                // keeps its number when saved again.
                if (String.IsNullOrEmpty(OutFullCode))
                {
                    // Loads the source project warehouse and then its warehouse, so
                    // FromProjectWarehouse.Warehouse.ID can be read in the query below.
                    DalService.Load(DalService.Load(FromProjectWarehouseReference).WarehouseReference);
                    // Numbering is per physical warehouse, not per project warehouse. If the
                    // highest OutCode for that warehouse is 17, this gives 18. With no rows,
                    // FirstOrDefault returns 0, so the first code is 1.
                    OutCode =
                        (model.Transfer.Where(t => t.FromProjectWarehouse.Warehouse.ID == FromProjectWarehouse.Warehouse.ID)
                            .OrderByDescending(t => t.OutCode)
                            .Select(t => t.OutCode)
                            .FirstOrDefault()) + 1;

                    // This overload takes the numeric code and the source project warehouse. The
                    // incoming side uses a different overload with a preformatted string.
                    OutFullCode = DalService.GetFullCode(OutCode, FromProjectWarehouse, FromProjectWarehouseReference);
                }

                // The incoming side follows the same rule but reads the destination warehouse.
                if (String.IsNullOrEmpty(InFullCode))
                {
                    DalService.Load(DalService.Load(ToProjectWarehouseReference).WarehouseReference);
                    // The null check on ToProjectWarehouse skips transfers with no destination.
                    // Max over the nullable InCode returns null when no rows match, and
                    // GetValueOrDefault turns that into 0, so the first incoming code is 1. A
                    // maximum of 41 gives 42.
                    InCode =
                    model.Transfer.Where(t => t.ToProjectWarehouse != null && t.ToProjectWarehouse.Warehouse.ID == ToProjectWarehouse.Warehouse.ID).Select(t => t.InCode).Max().GetValueOrDefault()+1;
                       

                    // The "000000" format zero-pads to six digits. For example, InCode 42 becomes
                    // "000042", which is combined with the destination warehouse's Code.
                    InFullCode = DalService.GetFullCode(InCode.Value.ToString("000000"), ToProjectWarehouse.Warehouse.Code);


                }
            }

            catch (Exception exp)
            {
                // The failure is reported through Elmah before it leaves this method.
                var signal = new Elmah.ErrorSignal();
                signal.Raise(exp);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller still sees the failure. No code is half-assigned on purpose; any value
                // set before the error stays on the entity.
                throw;
            }
        }

        /// <summary>
        /// Releases the shared mutex. Mutex.ReleaseMutex throws if the calling thread does not own
        /// it, for example when Lock was never called or was called on another thread.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Sets only the non-nullable scalars: ID, OutCode, Title and CreateDate. Relationships and
        /// codes must be set separately.
        /// </summary>
        public static Transfer CreateTransfer(int id, int outCode, string title, DateTime createDate)
        {
            return new Transfer
            {
                ID = id,
                OutCode = outCode,
                Title = title,
                CreateDate = createDate
            };
        }

        /// <summary>
        /// Backing field for the entity key. Every setter below wraps its assignment in
        /// ReportPropertyChanging and ReportPropertyChanged so the ObjectContext's change tracker
        /// records the edit.
        /// </summary>
        private int _ID;
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID");
                // Changing the key of an entity that is already attached is rejected by the change
                // tracker.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }

        private int _OutCode;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public int OutCode
        {
            get { return _OutCode; }
            set
            {
                ReportPropertyChanging("OutCode");
                _OutCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OutCode");
            }
        }

        /// <summary>
        /// Nullable because a transfer may not yet have an incoming number. GenerateCode treats a
        /// null maximum as 0.
        /// </summary>
        private int? _InCode;
        [DataMember]
        [EdmScalarProperty]
        public int? InCode
        {
            get { return _InCode; }
            set
            {
                ReportPropertyChanging("InCode");
                _InCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InCode");
            }
        }

        private string _Title;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Title
        {
            get { return _Title; }
            set
            {
                ReportPropertyChanging("Title");
                // The false argument marks Title as non-nullable, so assigning null throws a
                // constraint exception at this point instead of at save time.
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }

        private string _OutManualNumber;
        [EdmScalarProperty]
        [DataMember]
        public string OutManualNumber
        {
            get { return _OutManualNumber; }
            set
            {
                ReportPropertyChanging("OutManualNumber");
                // The true argument allows null, so a manual number is optional.
                _OutManualNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OutManualNumber");
            }
        }

        private string _InManualNumber;
        [DataMember]
        [EdmScalarProperty]
        public string InManualNumber
        {
            get { return _InManualNumber; }
            set
            {
                ReportPropertyChanging("InManualNumber");
                _InManualNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InManualNumber");
            }
        }

        private DateTime _CreateDate;
        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }

        /// <summary>
        /// Stays null until the transfer is received. CreateDate, by contrast, is required.
        /// </summary>
        private DateTime? _ReceivedDate;
        [DataMember]
        [EdmScalarProperty]
        public DateTime? ReceivedDate
        {
            get { return _ReceivedDate; }
            set
            {
                ReportPropertyChanging("ReceivedDate");
                _ReceivedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReceivedDate");
            }
        }

        /// <summary>
        /// GenerateCode tests this for null or empty to decide whether the outgoing number still
        /// has to be generated.
        /// </summary>
        private string _OutFullCode;
        [EdmScalarProperty]
        [DataMember]
        public string OutFullCode
        {
            get { return _OutFullCode; }
            set
            {
                ReportPropertyChanging("OutFullCode");
                _OutFullCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OutFullCode");
            }
        }

        private string _InFullCode;
        [EdmScalarProperty]
        [DataMember]
        public string InFullCode
        {
            get { return _InFullCode; }
            set
            {
                ReportPropertyChanging("InFullCode");
                _InFullCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InFullCode");
            }
        }

        /// <summary>
        /// The destination warehouse uses the association FK_Transfer_ProjectWarehouse, without the
        /// 1 suffix. The source uses FK_Transfer_ProjectWarehouse1. Setting Value replaces the
        /// related entity.
        /// </summary>
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Transfer_ProjectWarehouse", "ProjectWarehouse")]
        [XmlIgnore]
        [DataMember]
        [SoapIgnore]
        public ProjectWarehouse ToProjectWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "ProjectWarehouse").Value = value;
            }
        }

        /// <summary>
        /// The reference object is what DalService.Load receives in GenerateCode to fetch the
        /// destination on demand.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<ProjectWarehouse> ToProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "ProjectWarehouse");
            }
            set
            {
                // A null assignment is ignored, so a deserializer passing null cannot detach the
                // relationship. A non-null reference is attached as this entity's reference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }

        /// <summary>
        /// The source warehouse maps to association FK_Transfer_ProjectWarehouse1. Its Warehouse.ID
        /// scopes the OutCode numbering.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Transfer_ProjectWarehouse1", "ProjectWarehouse")]
        public ProjectWarehouse FromProjectWarehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "ProjectWarehouse").Value = value;
            }
        }

        /// <summary>
        /// Hidden from property grids and browsers, and exposed for explicit loading and for
        /// serialization of the relationship.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<ProjectWarehouse> FromProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "ProjectWarehouse");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_Transfer_ProjectWarehouse1", "ProjectWarehouse", value);
                }
            }
        }

        /// <summary>
        /// The status is a related entity rather than a scalar, so it may need loading through
        /// TransferStatusReference before it is read.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_Transfer_TransferStatus", "TransferStatus")]
        [DataMember]
        [SoapIgnore]
        public TransferStatus TransferStatus
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TransferStatus>("Inventory.DAL.FK_Transfer_TransferStatus", "TransferStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TransferStatus>("Inventory.DAL.FK_Transfer_TransferStatus", "TransferStatus").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<TransferStatus> TransferStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TransferStatus>("Inventory.DAL.FK_Transfer_TransferStatus", "TransferStatus");
            }
            set
            {
                // As with the warehouse references, null is ignored and only a non-null reference
                // is initialized.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TransferStatus>("Inventory.DAL.FK_Transfer_TransferStatus", "TransferStatus", value);
                }
            }
        }

        /// <summary>
        /// The material lines of this transfer, through association FK_TransferLine_Transfer. The
        /// getter always returns the managed collection, which may not be loaded yet.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_TransferLine_Transfer", "TransferMaterial")]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<TransferMaterial> TransferMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TransferMaterial>("Inventory.DAL.FK_TransferLine_Transfer", "TransferMaterial");
            }
            set
            {
                // A null collection is ignored. A non-null one is initialized as this entity's
                // related collection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TransferMaterial>("Inventory.DAL.FK_TransferLine_Transfer", "TransferMaterial", value);
                }
            }
        }
    }
}
