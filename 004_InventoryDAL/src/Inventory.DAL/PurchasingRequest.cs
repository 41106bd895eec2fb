/*
 * Represents a purchase order as an Entity Framework entity: scalar columns report every change to
 * the object context, and the related currency, terms, supplier, warehouse, status, request,
 * receivings and lines are reached through the RelationshipManager. Received quantity and value
 * are summed over the order lines, loading them on first use. GenerateCode numbers a new order
 * from the highest visible code of the current year, plus one. It does not take the static mutex
 * itself, so numbering is only serialized when callers hold Lock from before GenerateCode until
 * the new order is saved, then call ReleaseLock on the same thread.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;
using CommonObjects;

namespace Inventory.DAL
{
    /// <summary>
    /// MetadataType points Dynamic Data and validation at the nested Metadata class, and
    /// EdmEntityType binds this CLR type to the conceptual PurchaseOrder entity. DataContract with
    /// IsReference keeps shared object references intact when a graph is serialized.
    /// ScaffoldTable(false) hides the table from automatic scaffolding. DisplayColumn("Code") makes
    /// the Code property the text shown when a purchase order appears as a foreign key.
    /// </summary>
    [Serializable]
    [MetadataType(typeof(PurchaseOrder.Metadata))]
    [EdmEntityType(NamespaceName = "Inventory.DAL", Name = "PurchaseOrder")]
    [DataContract(IsReference = true)]
    [ScaffoldTable(false)]
    [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrder"), DisplayColumn("Code")]
    public class PurchaseOrder:EntityObject, ICodeGenerator
    {
        /// <summary>
        /// Called by the ExpectedReceivingDate setter before the change is reported, so it receives
        /// the incoming value while the old one is still stored; the body is empty, so the call has
        /// no effect.
        /// </summary>
        private void OnExpectedReceivingDateChanging(DateTime? value){ }

        /// <summary>
        /// Compares the lowercased status name with "closed", so "Closed" or "CLOSED" gives false
        /// and any other name, such as "Open", gives true. The related status must be present: a
        /// null status or a null name makes the getter throw.
        /// </summary>
        public bool CanReceive { get { return PurchaseOrderStatus.Name.ToLower() != "closed"; } }

        /// <summary>
        /// Loads the line collection only if it is not loaded yet, then sums QuantityReceivedToDate
        /// over all lines. For example, lines with 5 and 3 received give 8; an order with no lines
        /// gives 0, because Sum of an empty decimal sequence is zero.
        /// </summary>
        public decimal ReceivedQuantity
        {            
            get
            {
                // Loading a collection needs the order to be tracked by an object context, so this
                // and the other explicit Loads throw on a detached order whose lines were never
                // loaded.
                if (!PurchaseOrderLine.IsLoaded) PurchaseOrderLine.Load();
                return PurchaseOrderLine.Sum(pol=>pol.QuantityReceivedToDate);
            }
        }
        /// <summary>
        /// Weights each line's received quantity by its unit price before summing. For example, 5
        /// units at 2 plus 3 units at 10 give 10 + 30 = 40.
        /// </summary>
        public decimal ReceivedValue
        {
            get
            {
                if (!PurchaseOrderLine.IsLoaded) PurchaseOrderLine.Load();
                return PurchaseOrderLine.Sum(pol => (pol.QuantityReceivedToDate * pol.UnitPrice));
            }
        }
        /// <summary>
        /// Multiplies each line's TotalFor result for the given receiving by that line's UnitPrice,
        /// then sums. For example, results of 2 and 4 at prices 10 and 5 give 20 + 20 = 40; no
        /// lines give 0.
        /// </summary>
        public decimal ReceivedValueFor(PORecieving poRecieving)
        {
            if (!PurchaseOrderLine.IsLoaded) PurchaseOrderLine.Load();
            return  PurchaseOrderLine.Select( p => p.TotalFor(poRecieving) * p.UnitPrice).Sum();            
        }
        /// <summary>
        /// The same aggregation as ReceivedValueFor without the price factor, so results of 2 and 4
        /// give 6.
        /// </summary>
        public decimal ReceivedQuantityFor(PORecieving poRecieving)
        {            
            if (!PurchaseOrderLine.IsLoaded) PurchaseOrderLine.Load();
            return PurchaseOrderLine.Select(p => p.TotalFor(poRecieving)).Sum();                        
        }
        
        /// <summary>
        /// Walks from the order to its project warehouse and then to the warehouse. Each step falls
        /// back to a freshly constructed entity when the load returns null, so a missing link
        /// yields that new Warehouse's Name instead of a NullReferenceException.
        /// </summary>
        public string WarehouseName
        {
            get
            {
                var pw = DalService.Load<ProjectWarehouse>(ProjectWarehouseReference) ?? new ProjectWarehouse();
                var w = DalService.Load<Warehouse>(pw.WarehouseReference) ?? new Warehouse();
                return w.Name;
            }
        }
        /// <summary>
        /// There is one unnamed mutex for the whole process, shared by every PurchaseOrder
        /// instance. Being unnamed, it does not coordinate separate processes that write to the
        /// same database.
        /// </summary>
        static Mutex mutex = new Mutex();
        

        /// <summary>
        /// Blocks with no timeout until the mutex is free. A Mutex is owned by the calling thread
        /// and is re-entrant: each WaitOne by the owner needs its own ReleaseMutex.
        /// </summary>
        public void Lock()
        {
            mutex.WaitOne();
        }

        /// <summary>
        /// Assigns Code as one more than the highest Code among visible orders created in the
        /// current year, then derives FullCode from it. For example, if the highest is 41, Code
        /// becomes 42. Because the maximum is read from the database, two orders numbered before
        /// either is saved receive the same code unless the caller serializes with Lock and
        /// ReleaseLock.
        /// </summary>
        public void GenerateCode()
        {
            string year = DateTime.Now.Year.ToString();
            // A separate context queries saved rows only; orders still pending in the caller's
            // context do not count toward the maximum.
            var dal = new InventoryEntities();
            try
            {
                // Orders with Visibility false are left out of the maximum. The cast to int? makes
                // Max return null on an empty set instead of throwing, so the first order of a
                // year gets (null ?? 0) + 1 = 1.
                Code = (dal.PurchaseOrder
                    .Where(po => po.Visibility)
                    .Where(po => po.CreatedDate.Year == DateTime.Now.Year)
                    .Select(po => (int?)po.Code)
                    .Max() ?? 0) + 1;
                // The "000000" format pads to at least six digits, so 42 becomes "000042", while
                // 1234567 stays "1234567" with no truncation. year[2] and year[3] are the last two
                // digits of a four-digit year string.
                FullCode = DalService.GetFullCode(Code.ToString("000000"), year[2].ToString() + year[3].ToString());
            }
            catch (Exception ex)
            {
                // If the query succeeded but GetFullCode threw, Code has already been assigned
                // while FullCode keeps its previous value.
                LoggingService.Log(ex);
                // A bare throw rethrows the same exception with its original stack trace, after it
                // has been logged.
                throw;
            }
        }

        /// <summary>
        /// Must run on the thread that called Lock, once for each Lock; releasing a mutex the
        /// thread does not own throws ApplicationException. A missing release leaves other threads
        /// blocked in Lock.
        /// </summary>
        public void ReleaseLock()
        {
            mutex.ReleaseMutex();
        }


        #region Factory Method

        /// <summary>
        /// Create a new PurchaseOrder object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="creator">Initial value of the Creator property.</param>
        /// <param name="visibility">Initial value of the Visibility property.</param>
        public static PurchaseOrder CreatePurchaseOrder(global::System.Int32 id, global::System.Int32 code, global::System.DateTime createdDate, global::System.String creator, global::System.Boolean visibility)
        {
            // Only the non-nullable scalar columns are set, and each goes through its property
            // setter so change reporting runs. Navigation references such as the status stay empty
            // until assigned, so CanReceive cannot be read on a fresh object until a status is
            // set.
            PurchaseOrder purchaseOrder = new PurchaseOrder();
            purchaseOrder.Id = id;
            purchaseOrder.Code = code;
            purchaseOrder.CreatedDate = createdDate;
            purchaseOrder.Creator = creator;
            purchaseOrder.Visibility = visibility;
            return purchaseOrder;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The Changing/Changed pair lets the object state manager record the original and
                // new values. Id is the entity key, and Entity Framework rejects changing a key on
                // an entity it already tracks.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private int _Id;

    
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                this.ReportPropertyChanging("Title");
                // The true argument allows null; string setters that pass false throw
                // ConstraintException on null.
                this._Title = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title;

    

        [EdmScalarProperty(IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // GenerateCode writes through this setter, so a generated code is tracked as a
                // modification like any other edit.
                this._Code = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Code");
            }
        }
        private int _Code;

    
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String ManualCode
        {
            get
            {
                return _ManualCode;
            }
            set
            {
                this.ReportPropertyChanging("ManualCode");
                this._ManualCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ManualCode");
            }
        }
        private string _ManualCode;

    

        [DataMember()]
        [EdmScalarProperty(IsNullable = false)]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                // GenerateCode compares this date's year with the current year to decide which
                // orders share a numbering sequence.
                this._CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;

    
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ExpectedReceivingDate
        {
            get
            {
                return _ExpectedReceivingDate;
            }
            set
            {
                // The hook runs before ReportPropertyChanging, so it sees the new value while the
                // stored one is still unchanged.
                this.OnExpectedReceivingDateChanging(value);
                this.ReportPropertyChanging("ExpectedReceivingDate");
                this._ExpectedReceivingDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExpectedReceivingDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ExpectedReceivingDate;

    
        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                this._Notes = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

    

        [DataMember()]
        [EdmScalarProperty(IsNullable = false)]
        public global::System.String Creator
        {
            get
            {
                return _Creator;
            }
            set
            {
                this.ReportPropertyChanging("Creator");
                // Creator is declared non-nullable, so assigning null throws ConstraintException
                // before the change is reported.
                this._Creator = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Creator");
            }
        }
        private string _Creator;

    

        [DataMember()]
        [EdmScalarProperty(IsNullable = false)]
        public global::System.Boolean Visibility
        {
            get
            {
                return _Visibility;
            }
            set
            {
                this.ReportPropertyChanging("Visibility");
                // Only orders with this flag set to true are counted by GenerateCode when it looks
                // for the highest code.
                this._Visibility = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Visibility");
            }
        }
        private bool _Visibility;

    

        [DataMember()]
        [EdmScalarProperty()]
        public global::System.String FullCode
        {
            get
            {
                return _FullCode;
            }
            set
            {
                this.ReportPropertyChanging("FullCode");
                // This is filled by GenerateCode, and Metadata gives it a ReadOnly UI hint, so
                // editors display it without changing it.
                this._FullCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FullCode");
            }
        }
        private string _FullCode;

    

        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> TransportationFees
        {
            get
            {
                return _TransportationFees;
            }
            set
            {
                this.ReportPropertyChanging("TransportationFees");
                // Nullable flag: null, false and true are three distinct stored states.
                this._TransportationFees = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TransportationFees");
            }
        }
        private global::System.Nullable<global::System.Boolean> _TransportationFees;

    

        [DataMember()]
        [EdmScalarProperty()]
        public global::System.Nullable<global::System.Decimal> DownPayment
        {
            get
            {
                return _DownPayment;
            }
            set
            {
                this.ReportPropertyChanging("DownPayment");
                // Null means no down payment was recorded, which is distinct from a stored zero.
                this._DownPayment = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DownPayment");
            }
        }
        private global::System.Nullable<global::System.Decimal> _DownPayment;

    

        [EdmScalarProperty()]
        [DataMember()]
        public global::System.Nullable<decimal> ExchangeRate
        {
            get
            {
                return _ExchangeRate;
            }
            set
            {
                this.ReportPropertyChanging("ExchangeRate");
                // Nullable, so null means no rate was stored, distinct from a rate of zero.
                this._ExchangeRate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExchangeRate");
            }
        }
        private global::System.Nullable<decimal> _ExchangeRate;
        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_Currency", "Currency")]
        public Currency Currency
        {
            get
            {
                // Resolves the reference end of the FK_PurchaseOrder_Currency association; Value
                // is null when no currency is related or the reference has not been loaded.
                // Assigning Value replaces the relationship rather than editing the currency.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_PurchaseOrder_Currency", "Currency").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_PurchaseOrder_Currency", "Currency").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Currency> CurrencyReference
        {
            get
            {
                // Exposes the reference object itself, which allows Load, IsLoaded and EntityKey
                // access without materializing the currency.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("Inventory.DAL.FK_PurchaseOrder_Currency", "Currency");
            }
            set
            {
                // A null assignment is ignored, so a serializer that sends null leaves the
                // existing reference unchanged; a non-null value is attached as this association's
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Currency>("Inventory.DAL.FK_PurchaseOrder_Currency", "Currency", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_DeliveryTerms", "DeliveryTerms")]
        public DeliveryTerms DeliveryTerms
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeliveryTerms>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "DeliveryTerms").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeliveryTerms>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "DeliveryTerms").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<DeliveryTerms> DeliveryTermsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DeliveryTerms>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "DeliveryTerms");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DeliveryTerms>("Inventory.DAL.FK_PurchaseOrder_DeliveryTerms", "DeliveryTerms", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_PaymentTerms", "PaymentTerms")]
        public PaymentTerms PaymentTerms
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerms>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PaymentTerms").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerms>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PaymentTerms").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<PaymentTerms> PaymentTermsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerms>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PaymentTerms");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerms>("Inventory.DAL.FK_PurchaseOrder_PaymentTerms", "PaymentTerms", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PORecieving_PurchaseOrder", "PORecieving")]
        public EntityCollection<PORecieving> PORecieving
        {
            get
            {
                // Gives the receivings recorded against this order, which are the values passed to
                // ReceivedValueFor and ReceivedQuantityFor.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PORecieving");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PORecieving>("Inventory.DAL.FK_PORecieving_PurchaseOrder", "PORecieving", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_ProjectWarehouse", "ProjectWarehouse")]
        public ProjectWarehouse ProjectWarehouse
        {
            get
            {
                // WarehouseName reaches this entity through ProjectWarehouseReference and then
                // follows its own WarehouseReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "ProjectWarehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "ProjectWarehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<ProjectWarehouse> ProjectWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "ProjectWarehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectWarehouse>("Inventory.DAL.FK_PurchaseOrder_ProjectWarehouse", "ProjectWarehouse", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrderType")]
        public PurchaseOrderType PurchaseOrderType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderType>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrderType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderType>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrderType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<PurchaseOrderType> PurchaseOrderTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderType>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrderType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrderType>("Inventory.DAL.FK_PurchaseOrder_PurchaseOrderType", "PurchaseOrderType", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_PurchaseRequest", "PurchaseRequest")]
        public PurchaseRequest PurchaseRequest
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseRequest").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseRequest").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<PurchaseRequest> PurchaseRequestReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseRequest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseRequest>("Inventory.DAL.FK_PurchaseOrder_PurchaseRequest", "PurchaseRequest", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_Status", "PurchaseOrderStatus")]
        public PurchaseOrderStatus PurchaseOrderStatus
        {
            get
            {
                // CanReceive reads this entity's Name, so the status must be set or loaded before
                // CanReceive is used.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderStatus>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrderStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderStatus>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrderStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<PurchaseOrderStatus> PurchaseOrderStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderStatus>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrderStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrderStatus>("Inventory.DAL.FK_PurchaseOrder_Status", "PurchaseOrderStatus", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrder_Supplier", "Supplier")]
        public Supplier Supplier
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_PurchaseOrder_Supplier", "Supplier").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_PurchaseOrder_Supplier", "Supplier").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Supplier> SupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Supplier>("Inventory.DAL.FK_PurchaseOrder_Supplier", "Supplier");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Supplier>("Inventory.DAL.FK_PurchaseOrder_Supplier", "Supplier", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Inventory.DAL", "FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrderLine")]
        public EntityCollection<PurchaseOrderLine> PurchaseOrderLine
        {
            get
            {
                // This collection is what the four received-total members check with IsLoaded,
                // load and sum.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrderLine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderLine>("Inventory.DAL.FK_PurchaseOrderLine_PurchaseOrder", "PurchaseOrderLine", value);
                }
            }
        }
        #endregion

        #region Buddy Class

        // The following class allows you to flag members as not scaffolded and to tell
        // the Dynamic Data framework the type and format to use to display/edit column values. 
        public class Metadata
        {
            /// <summary>
            /// This buddy class only carries attributes: its property names must match the entity's
            /// members for MetadataType to apply them, and their object type is never used. Code
            /// has a localized label and is required, with the error text taken from the
            /// InventoryResources "Required" entry.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderCode"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Code { get; set; }

            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderTitle")]
            public object Title { get; set; }

            /// <summary>
            /// The status also gets LocalizedDisplayValue with StatusResource, a separate resource
            /// class from the one used for labels.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderStatus"),
            DynamicDataHelpers.LocalizedDisplayValue(typeof(GlobalResource.StatusResource)),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object PurchaseOrderStatus { get; set; }

            /// <summary>
            /// UIHint names the field template Dynamic Data uses for this foreign key, here
            /// "ForeignKeyFewItems" instead of the plain "ForeignKey" used for DeliveryTerms.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderType"), UIHint("ForeignKeyFewItems"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object PurchaseOrderType { get; set; }

            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "DeliveryTerms"),UIHint("ForeignKey")]
            public object DeliveryTerms { get; set; }

            /// <summary>
            /// The supplier is required and rendered through the "Supplier" field template.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderSupplierName"),
            UIHint("Supplier"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Supplier { get; set; }

            /// <summary>
            /// The trailing comma inside the attribute list is allowed by C# and changes nothing.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderCreateDate"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required"),]
            public object CreatedDate { get; set; }

            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderManualCode")]
            public object ManualCode { get; set; }

            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderCreator"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Creator { get; set; }

            /// <summary>
            /// The project warehouse is required and uses the "Warehouse" template; WarehouseName
            /// reads the same association.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "PurchaseOrderWarehouse"),
            UIHint("Warehouse"),
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object ProjectWarehouse { get; set; }

            /// <summary>
            /// The currency is required, with the same resource-based error text as the other
            /// required fields.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources), "Currency"), 
            Required(ErrorMessageResourceType = typeof(GlobalResource.InventoryResources), ErrorMessageResourceName = "Required")]
            public object Currency { get; set; }
            
            /// <summary>
            /// FullCode is labeled with the plain "Code" resource and hinted ReadOnly, while the
            /// numeric Code above uses the "PurchaseOrderCode" label.
            /// </summary>
            [DynamicDataHelpers.LocalizedDisplayNameAttribute(typeof(GlobalResource.InventoryResources),"Code"), UIHint("ReadOnly")]
            public object FullCode { get; set; }
        }
        #endregion
    }
}
