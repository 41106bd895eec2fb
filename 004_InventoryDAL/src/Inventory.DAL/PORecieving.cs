/*
 * Entity Framework entity for a purchase-order receiving record, extended with hand-written
 * members for supplier lookup, quarantine checks and numbering. Scalar properties keep their
 * values in private fields, and every setter sends change notices and calls partial hooks so the
 * owning context can track edits. Navigation properties are not stored on the object; each one
 * looks up the relationship manager by relationship and role name. Numbering is meant to run as
 * Lock, then GenerateCode, then ReleaseLock on the same thread, because all instances in the
 * process share one static mutex.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Threading;
using System.Xml.Serialization;
using DynamicDataHelpers;
using GlobalResource;
using Inventory.DAL;

namespace Inventory.DAL
{
    [EdmEntityTypeAttribute(NamespaceName = "Inventory.DAL", Name = "PORecieving")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [MetadataType(typeof(PORecieving.Metadata))]
    [LocalizedDisplayName(typeof(PoReceiving), "PurchaseOrderReceiving")]
    public partial class PORecieving : EntityObject, ICodeGenerator
    {
        #region Primitive Properties
        /// <summary>
        /// Static and unnamed, so one mutex is shared by every PORecieving in this process but not
        /// seen by other processes; it belongs to the thread that acquired it.
        /// </summary>
        private static Mutex mutex = new Mutex();
        /// <summary>
        /// Backing fields for the scalar properties below; the factory method also writes them
        /// through the setters, so change tracking sees every assignment.
        /// </summary>
        private int _ID;
        private int _Code;
        private System.DateTime _ReceivingDate;
        private string _SupplierInvoiceNumber;
        private string _ManualCode;
        private string _Type;
        private string _FullCode;
        private bool _IsTemp;
        private string _Comment;

        /// <summary>
        /// Loads the purchase order and then its supplier on demand before reading them; if the
        /// purchase order reference loads empty, reading its SupplierReference throws
        /// NullReferenceException.
        /// </summary>
        [ScaffoldColumn(true)]
        public Supplier Supplier
        {
            get { if (!PurchaseOrderReference.IsLoaded) PurchaseOrderReference.Load();
                if (!this.PurchaseOrder.SupplierReference.IsLoaded) this.PurchaseOrder.SupplierReference.Load();
                return PurchaseOrder.Supplier; }
        }

        /// <summary>
        /// True when at least one received material sits in an area named quarantine with a
        /// positive QuantityInWarehouse; an empty material collection gives false.
        /// </summary>
        public bool CanReturnToSupplier
        {
            get
            {
                if (!PORecievingMaterial.IsLoaded)
                    PORecievingMaterial.Load();

                // Where is deferred, so each Area is loaded only while Any walks the list, and Any
                // stops at the first match; areas of later materials may stay unloaded.
                var porecMaterial = PORecievingMaterial.Where(porm =>
                        {
                            if (!porm.AreaReference.IsLoaded)
                                porm.AreaReference.Load();
                            // Compares the lower-cased name, so "Quarantine" and "QUARANTINE" both
                            // match; a material with no Area throws here.
                            return porm.Area.Name.ToLower() == "quarantine";
                        });

                return porecMaterial.Any(porm => porm.QuantityInWarehouse > 0);
            }
        }

        /// <summary>
        /// Blocks until the shared mutex is free; the same thread may enter again, but each extra
        /// entry needs its own ReleaseLock.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Sets Code to one more than the highest Code already saved for the same warehouse,
        /// reached through purchase order, project warehouse and warehouse, then builds FullCode
        /// from it.
        /// </summary>
        public void GenerateCode()
        {
            // A separate context from the one tracking this entity, so the query sees only saved
            // rows; a receiving that has been numbered but not yet saved is not counted.
            var db = new InventoryEntities();
            // Runs outside the try, so a failure loading the purchase order is thrown without
            // being signalled to Elmah.
            DalService.Load(PurchaseOrderReference);
            try
            {
                // The inner Load's result is used to reach WarehouseReference, so project
                // warehouse and warehouse are both loaded before the query reads Warehouse.ID.
                DalService.Load(DalService.Load(PurchaseOrder.ProjectWarehouseReference).WarehouseReference);
                // Casting to int? makes Max return null when the warehouse has no receivings,
                // giving 0. Example: saved codes 3 and 7 give Max 7 and Code 8; no rows gives Code
                // 1.
                var lastCode = (from por in db.PORecieving
                                where por.PurchaseOrder.ProjectWarehouse.Warehouse.ID ==
                                      PurchaseOrder.ProjectWarehouse.Warehouse.ID
                                orderby por.Code
                                descending select (int?) por.Code).Max() ?? 0;

                Code = lastCode + 1;
                // FullCode is built from the new Code, so Code has to be assigned first.
                FullCode = DalService.GetFullCode(Code, PurchaseOrder.ProjectWarehouse,
                                                  PurchaseOrder.ProjectWarehouseReference);
            }
            catch (Exception ex)
            {
                // Logs the error through Elmah, then the bare throw rethrows it with its stack
                // trace intact.
                new Elmah.ErrorSignal().Raise(ex);
                throw;
            }
        }

        /// <summary>
        /// Mutex release is tied to a thread: calling this from a thread that does not hold the
        /// mutex throws ApplicationException.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Buddy class named by the MetadataType attribute; each property matches an entity member
        /// by name, and only its attributes matter, not its object type.
        /// </summary>
        public class Metadata
        {
            /// <summary>
            /// Hidden from scaffolding but labelled with the same resource key as FullCode, so
            /// screens show the formatted code instead of the raw number.
            /// </summary>
            [ScaffoldColumn(false)]
            [LocalizedDisplayName(typeof(PoReceiving), "PoReceivingCode")]
            public object Code { get; set; }

            [LocalizedDisplayName(typeof(PoReceiving), "PoReceivingCode")]
            public object FullCode { get; set; }

            [LocalizedDisplayName(typeof(PoReceiving), "ReceivingDate")]
            public object ReceivingDate { get; set; }

            /// <summary>
            /// Display values for the status come from StatusResource as well as its label.
            /// </summary>
            [LocalizedDisplayValue(typeof(StatusResource))]
            [LocalizedDisplayName(typeof(PoReceiving), "PoReceivingStatus")]
            public object PoReceivingStatus { get; set; }

        }

        #region Factory Method

        /// <summary>
        /// Create a new PORecieving object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="receivingDate">Initial value of the ReceivingDate property.</param>
        /// <param name="supplierInvoiceNumber">Initial value of the SupplierInvoiceNumber property.</param>
        /// <param name="manualCode">Initial value of the ManualCode property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="isTemp">Initial value of the IsTemp property.</param>
        public static PORecieving CreatePORecieving(int id, int code, global::System.DateTime receivingDate, global::System.String supplierInvoiceNumber, global::System.String manualCode, global::System.String type, global::System.Boolean isTemp)
        {
            // Sets only the non-nullable scalars; FullCode, Comment and every navigation property
            // stay unset until assigned.
            return new PORecieving { 
                ID = id, 
                Code = code, 
                ReceivingDate = receivingDate, 
                SupplierInvoiceNumber = supplierInvoiceNumber, 
                ManualCode = manualCode, 
                Type = type, 
                IsTemp = isTemp
            };
        }

        #endregion

        /// <summary>
        /// Entity key property of this entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            // The same order holds in every scalar setter: partial hook, ReportPropertyChanging,
            // SetValidValue, ReportPropertyChanged, partial hook; the Report calls mark the
            // property modified for the context.
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public System.DateTime ReceivingDate
        {
            get
            {
                return _ReceivingDate;
            }
            set
            {
                OnReceivingDateChanging(value);
                ReportPropertyChanging("ReceivingDate");
                _ReceivingDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReceivingDate");
                OnReceivingDateChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public string SupplierInvoiceNumber
        {
            get
            {
                return _SupplierInvoiceNumber;
            }
            set
            {
                OnSupplierInvoiceNumberChanging(value);
                ReportPropertyChanging("SupplierInvoiceNumber");
                // The false flag marks the string non-nullable, so assigning null throws a
                // ConstraintException instead of storing it.
                _SupplierInvoiceNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SupplierInvoiceNumber");
                OnSupplierInvoiceNumberChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public string ManualCode
        {
            get
            {
                return _ManualCode;
            }
            set
            {
                OnManualCodeChanging(value);
                ReportPropertyChanging("ManualCode");
                _ManualCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ManualCode");
                OnManualCodeChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        [EdmScalarPropertyAttribute()]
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
                // The true flag lets FullCode be null, as it is until GenerateCode runs.
                _FullCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullCode");
                OnFullCodeChanged();
            }
        }
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public bool IsTemp
        {
            get
            {
                return _IsTemp;
            }
            set
            {
                OnIsTempChanging(value);
                ReportPropertyChanging("IsTemp");
                _IsTemp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTemp");
                OnIsTempChanged();
            }
        }
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Reads and writes the Value of the related reference; reading gives null when the status
        /// has not been loaded or set.
        /// </summary>
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecieving_PoReceivingStatus", "PoReceivingStatus")]
        [XmlIgnore]
        public PoReceivingStatus PoReceivingStatus
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PoReceivingStatus>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PoReceivingStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PoReceivingStatus>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PoReceivingStatus").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PoReceivingStatus> PoReceivingStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PoReceivingStatus>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PoReceivingStatus");
            }
            set
            {
                // Assigning null to a Reference property is ignored and leaves the current
                // reference in place; the other Reference and collection setters below do the
                // same.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PoReceivingStatus>("Inventory.DAL.FK_PORecieving_PoReceivingStatus", "PoReceivingStatus", value);
                }
            }
        }
        /// <summary>
        /// Many end of the self relationship FK_PORecieving_PORecieving: the receivings whose
        /// TempPORID points at this one.
        /// </summary>
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecieving_PORecieving", "PORecieving1")]
        [XmlIgnore]
        public EntityCollection<PORecieving> PORecieving1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving1", value);
                }
            }
        }
        /// <summary>
        /// Single end of the same self relationship, so a receiving refers to at most one other
        /// receiving through it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecieving_PORecieving", "PORecieving")]
        public PORecieving TempPORID
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PORecieving> TempPORIDReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PORecieving>("Inventory.DAL.FK_PORecieving_PORecieving", "PORecieving", value);
                }
            }
        }
        /// <summary>
        /// GenerateCode, Supplier and the warehouse lookup all go through this reference, and load
        /// it before reading it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecieving_PurchaseOrder", "PurchaseOrder")]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PurchaseOrder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PurchaseOrder").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PurchaseOrder> PurchaseOrderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrder>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PurchaseOrder", value);
                }
            }
        }
        /// <summary>
        /// Received material lines; CanReturnToSupplier loads this collection when it is not yet
        /// loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Inventory.DAL", "FK_PORecievingMaterial_PORecieving", "PORecievingMaterial")]
        public EntityCollection<PORecievingMaterial> PORecievingMaterial
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecievingMaterial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecievingMaterial>("Inventory.DAL.FK_PORecievingMaterial_PORecieving", "PORecievingMaterial", value);
                }
            }
        }
        #endregion
        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks called by the setters; a hook with no implementing declaration does
        /// nothing and its argument is not evaluated.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnCodeChanging(int value);
        partial void OnCodeChanged();
        partial void OnReceivingDateChanging(global::System.DateTime value);
        partial void OnReceivingDateChanged();
        partial void OnSupplierInvoiceNumberChanging(string value);
        partial void OnSupplierInvoiceNumberChanged();
        partial void OnManualCodeChanging(string value);
        partial void OnManualCodeChanged();
        partial void OnTypeChanging(string value);
        partial void OnTypeChanged();
        partial void OnFullCodeChanging(global::System.String value);
        partial void OnFullCodeChanged();
        partial void OnIsTempChanging(bool value);
        partial void OnIsTempChanged();
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();
        #endregion
    }
}
