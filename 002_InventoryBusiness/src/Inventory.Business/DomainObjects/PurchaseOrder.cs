/*
 * Serializable purchase order header. It stores the order's codes, supplier, status, type, dates,
 * currency, delivery and payment terms, money figures and the ID of its purchase request, and it
 * can also hold its order lines and the request object. Constructor arguments fill most fields,
 * but the line list and the request object are set only through their properties.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects{
    /// <summary>
    /// Because of [Serializable], runtime serialization writes every field, including the line
    /// list, the request and the payment terms, so those types must be serializable too.
    /// </summary>
    [Serializable]
    public class PurchaseOrder
    {
        #region Generated Code

        private int id;

        private string title;

        /// <summary>
        /// Code is an int while ManualCode and FullCode are free strings; nothing here derives
        /// FullCode from Code, so the caller fills all three.
        /// </summary>
        private int code;
        
        private string manualCode;
        
        private int supplierId;

	    private PurchaseOrderStatus orderStatus;

	    /// <summary>
	    /// ProjectWarehouseId is kept next to separate ProjectID and WarehouseID fields, and
	    /// nothing ties them together.
	    /// </summary>
	    private int projectWarehouseId; 

        /// <summary>
        /// CreatedDate and ExpectedReceivingDate are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime createdDate;

        private DateTime expectedReceivingDate;

        private string notes;

        private PurchaseOrderType purchaseOrderType;

        private String creator;

        private bool visibility;

        private int currencyId;

        private int deliveryTermId; 
        
        private string fullCode;

        /// <summary>
        /// Only the request ID is set by the constructor; purhaseRequest stays null until the
        /// PurchaseRequest property is assigned.
        /// </summary>
        int purchaseRequestId;
        
        PaymentTerm paymentTerms;

        PurchaseRequest purhaseRequest;

        /// <summary>
        /// Neither constructor initializes this, so PurchaseOrderLine returns null until a list is
        /// assigned; callers must check before adding lines.
        /// </summary>
        List<PurchaseOrderLine> purchaseOrderLine;

        /// <summary>
        /// TransportationFees is only a flag; no fee amount is stored on the order.
        /// </summary>
        bool transportationFees;

        decimal downPayment;

        decimal exchangeRate;

        int warehouseID;

        int projectID;

        #region Constructors

        /// <summary>
        /// Leaves ints and decimals at 0, dates at DateTime.MinValue, and the strings,
        /// PaymentTerms, line list and request null.
        /// </summary>
        public PurchaseOrder() { }

        /// <summary>
        /// Positional order differs from field order: the parameter named purchaseOrderTypeID
        /// receives a PurchaseOrderType value, status maps to Status, and projectID comes before
        /// warehouseID at the end, so swapping those two ints still compiles and stores wrong IDs.
        /// </summary>
        public PurchaseOrder(int id, string title, int code,string manualCode, int supplierId, PurchaseOrderStatus status, int projectWarehouseId, DateTime createdDate, DateTime expectedReceivingDate, string notes, PurchaseOrderType purchaseOrderTypeID, String creator, bool visibility, int currencyId, int deliveryTermId, string fullCode, int purchaseRequestId, PaymentTerm paymentTerms, bool transportationFees, decimal downPayment,decimal exchangeRate, int projectID,int warehouseID)
        {
            this.id = id;
            this.title = title;
            this.code = code;
            this.manualCode = manualCode;
            this.supplierId = supplierId;
            this.orderStatus = status;
            this.projectWarehouseId = projectWarehouseId;
            this.createdDate = createdDate;
            this.expectedReceivingDate = expectedReceivingDate;
            this.notes = notes;
            this.purchaseOrderType = purchaseOrderTypeID;
            this.creator = creator;
            this.visibility = visibility;
            this.currencyId = currencyId;
            this.deliveryTermId = deliveryTermId;
            this.fullCode = fullCode;
            this.purchaseRequestId = purchaseRequestId;
            this.paymentTerms = paymentTerms;
            this.transportationFees = transportationFees;
            this.downPayment = downPayment;
            this.exchangeRate = exchangeRate;
            this.warehouseID = warehouseID;
            this.projectID = projectID;

        }
  #endregion

        #region Properties

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual int WarehouseID
        {
            get { return warehouseID; }
            set { warehouseID = value; }
        }

        public virtual int ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }        

        public virtual int Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual decimal ExchangeRate
        {
            get { return exchangeRate; }
            set { exchangeRate = value; }
        }

        public virtual string ManualCode
        {
            get { return manualCode; }
            set { manualCode = value; }
        }

        

        public virtual int SupplierId
        {
            get { return supplierId; }
            set { supplierId = value; }
        }

        public virtual PurchaseOrderStatus Status
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }

        public virtual int ProjectWarehouseId
        {
            get { return projectWarehouseId; }
            set { projectWarehouseId = value; }
        }

        public virtual DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        public virtual DateTime ExpectedReceivingDate
        {
            get { return expectedReceivingDate; }
            set { expectedReceivingDate = value; }
        }

        public virtual string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public virtual PurchaseOrderType PurchaseOrderType
        {
            get { return purchaseOrderType; }
            set { purchaseOrderType = value; }
        }

        public virtual String Creator
        {
            get { return creator; }
            set { creator = value; }
        }

        public virtual bool Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }

        public virtual int CurrencyId
        {
            get { return currencyId; }
            set { currencyId = value; }
        }

        public virtual int DeliveryTermId
        {
            get { return deliveryTermId; }
            set { deliveryTermId = value; }
        }

        public virtual string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }
        
        public virtual int PurchaseRequestId
        {
            get { return purchaseRequestId; }
            set { purchaseRequestId = value; }
        }

        public virtual PaymentTerm PaymentTerms
        {
            get { return paymentTerms; }
            set { paymentTerms = value; }
        }
        /// <summary>
        /// PurchaseOrderLine and PurchaseRequest are the only non-virtual properties, so subclasses
        /// cannot override them.
        /// </summary>
        public List<PurchaseOrderLine> PurchaseOrderLine
        {
            get { return purchaseOrderLine; }
            set { purchaseOrderLine = value; }
        }
        public PurchaseRequest PurchaseRequest
        {
            get { return purhaseRequest; }
            set { purhaseRequest = value; }
        }

        public virtual bool TransportationFees
        {
            get { return transportationFees; }
            set { transportationFees = value; }
        }

        public virtual decimal DownPayment
        {
            get { return downPayment; }
            set { downPayment = value; }
        }
        #endregion
        #endregion
    }
}
