/*
 * Purchase request line. It holds material and request IDs, stock and order quantities, specs and
 * a needed date. It adds display fields for item code, description and unit of measure, plus a
 * MarkedAsDeleted flag. NeededDate defaults to DateTime.MinValue, which NeededDateString turns
 * into an empty string. Unlike PurchaseOrderLine it has no Serializable attribute, and its display
 * properties are not virtual.
 */
namespace Inventory.Business.DomainObjects
{
    using System;

    public class PurchaseRequestLine
    {
        private int iD;
        private int materialID;
        private int purchaseRequestID;
        private decimal onHandQuantity;
        private decimal previousPRsQuantity;
        private decimal remainingQuantity;
        private decimal neededQuantity;
        private string specs;
        private decimal orderedQuantity;


        /// <summary>
        /// These underscore fields are never set by the constructor; callers fill them through the
        /// properties afterwards.
        /// </summary>
        private string _MaterialItemCode;
        private string _MaterialItemDescription;
        private string _UnitOfMeasure;
        private bool _MarkedAsDeleted;

        public PurchaseRequestLine() { }
        /// <summary>
        /// neededDate sits between neededQuantity and specs in the parameter list. Display fields
        /// and MarkedAsDeleted keep their defaults: null and false.
        /// </summary>
        public PurchaseRequestLine(int iD, int materialID, int purchaseRequestID, decimal onHandQuantity, decimal previousPRsQuantity, decimal remainingQuantity, decimal neededQuantity, DateTime neededDate, string specs, decimal orderedQuantity)
        {
            this.iD = iD;
            this.materialID = materialID;
            this.purchaseRequestID = purchaseRequestID;
            this.onHandQuantity = onHandQuantity;
            this.previousPRsQuantity = previousPRsQuantity;
            this.remainingQuantity = remainingQuantity;
            this.neededQuantity = neededQuantity;
            // Replaces the DateTime.MinValue initializer of the neededDate field.
            this.neededDate = neededDate;
            this.specs = specs;
            this.orderedQuantity = orderedQuantity;

        }

        public string MaterialItemCode
        {
            get { return this._MaterialItemCode; }
            set { this._MaterialItemCode = value; }
        }

        public string MaterialItemDescription
        {
            get { return this._MaterialItemDescription; }
            set { this._MaterialItemDescription = value; }
        }
        public string UnitOfMeasure
        {
            get { return this._UnitOfMeasure; }
            set { this._UnitOfMeasure = value; }
        }
         /// <summary>
         /// Only a stored flag; nothing in this class removes or hides a line when it is set.
         /// </summary>
         public bool MarkedAsDeleted
        {
            get { return this._MarkedAsDeleted; }
            set { this._MarkedAsDeleted = value; }
        }

        
        
        

        public virtual int ID
        {
            get { return this.iD; }
            set { this.iD = value; }
        }

        public virtual int MaterialID
        {
            get { return this.materialID; }
            set { this.materialID = value; }
        }

        public virtual int PurchaseRequestID
        {
            get { return this.purchaseRequestID; }
            set { this.purchaseRequestID = value; }
        }

        public virtual decimal OnHandQuantity
        {
            get { return this.onHandQuantity; }
            set { this.onHandQuantity = value; }
        }

        /// <summary>
        /// Stored as given; RemainingQuantity below is not derived from it or from OnHandQuantity.
        /// </summary>
        public virtual decimal PreviousPRsQuantity
        {
            get { return this.previousPRsQuantity; }
            set { this.previousPRsQuantity = value; }
        }

        public virtual decimal RemainingQuantity
        {
            get { return this.remainingQuantity; }
            set { this.remainingQuantity = value; }
        }

        /// <summary>
        /// Separate from OrderedQuantity; neither field is adjusted when the other changes.
        /// </summary>
        public virtual decimal NeededQuantity
        {
            get { return this.neededQuantity; }
            set { this.neededQuantity = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body. The parameterless constructor
        /// therefore leaves MinValue, which NeededDateString treats as "no date".
        /// </summary>
        private DateTime neededDate = DateTime.MinValue;

        public virtual DateTime NeededDate
        {
            get { return this.neededDate; }
            set { this.neededDate = value; }
        }

        /// <summary>
        /// MinValue gives "". Otherwise day 5 of month 3 renders as "05/03/" plus the four-digit
        /// year. The "/" in the format takes the current culture's date separator, so output can
        /// vary by culture.
        /// </summary>
        public string NeededDateString { get { if (NeededDate == DateTime.MinValue) return ""; else return NeededDate.ToString("dd/MM/yyyy"); } }

        public virtual string Specs
        {
            get { return this.specs; }
            set { this.specs = value; }
        }

        /// <summary>
        /// Independent of NeededQuantity; no remaining amount is computed from the two here.
        /// </summary>
        public virtual decimal OrderedQuantity
        {
            get { return this.orderedQuantity; }
            set { this.orderedQuantity = value; }
        }

    }
}
