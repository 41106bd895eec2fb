/*
 * Serializable purchase order line. It holds IDs tying it to an order, a material, a purchase
 * request line and a unit of measure. It also carries ordered and needed quantities, an exchange
 * rate, a unit price in foreign currency, two dates and an optional Material object. Every
 * property is a virtual get/set over a private field, with no validation and no derived values.
 * Prices, conversions and quantities are stored exactly as supplied, and nothing here computes one
 * from another.
 */
namespace Inventory.Business.DomainObjects
{
    using System;
 
    [Serializable]
    public class PurchaseOrderLine
    {
        private int id;
        private int purchaseOrderId;
        private int materialId;
        private decimal quantity;
        private decimal exchangeRate;
        private decimal unitPriceInForeignCurrency;
        private int purchaseRequestLineID;
        private DateTime expectedDate;
        private int uomID;
        private decimal conversionQuantity;
        private decimal conversionRatio;
        /// <summary>
        /// Held apart from materialId; setting either one leaves the other unchanged.
        /// </summary>
        private Material material;
        private decimal neededQuantity;
        /// <summary>
        /// Kept next to expectedDate so the order line's own date and the request's date can
        /// differ.
        /// </summary>
        private DateTime purchaseRequestExpectedDate;

        /// <summary>
        /// Leaves IDs and decimals at 0, both dates at DateTime.MinValue, and Material null.
        /// </summary>
        public PurchaseOrderLine()
        {
           
        }

        /// <summary>
        /// Assigns the fields in parameter order, including the Material object and
        /// purchaseRequestExpectedDate placed last.
        /// </summary>
        public PurchaseOrderLine(int id, int purchaseOrderId, int materialId, decimal quantity, decimal exchangeRate, decimal unitPriceInForeignCurrency, int purchaseRequestLineID, DateTime expectedDate, int uomID, decimal conversionQuantity, decimal conversionRatio, Material material, decimal neededQuantity, DateTime purchaseRequestExpectedDate)
        {
            this.id = id;
            this.purchaseOrderId = purchaseOrderId;
            this.materialId = materialId;
            this.quantity = quantity;
            this.exchangeRate = exchangeRate;
            this.unitPriceInForeignCurrency = unitPriceInForeignCurrency;
            this.purchaseRequestLineID = purchaseRequestLineID;
            this.expectedDate = expectedDate;
            this.uomID = uomID;
            this.conversionQuantity = conversionQuantity;
            this.conversionRatio = conversionRatio;
            this.material = material;
            this.neededQuantity = neededQuantity;
            this.purchaseRequestExpectedDate = purchaseRequestExpectedDate;
        }

        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public virtual int PurchaseOrderId
        {
            get { return this.purchaseOrderId; }
            set { this.purchaseOrderId = value; }
        }
        public virtual DateTime PurchaseRequestExpectedDate
        {
            get { return this.purchaseRequestExpectedDate; }
            set { this.purchaseRequestExpectedDate = value; }
        }
        public virtual int MaterialId
        {
            get { return this.materialId; }
            set { this.materialId = value; }
        }
        public virtual decimal Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
        public virtual decimal NeededQuantity
        {
            get { return this.neededQuantity; }
            set { this.neededQuantity = value; }
        }
        /// <summary>
        /// The setter only stores the rate; no price or total is recalculated when it changes.
        /// </summary>
        public virtual decimal ExchangeRate
        {
            get { return this.exchangeRate; }
            set
            {
                this.exchangeRate = value;
            }

        }
        /// <summary>
        /// Nothing in this class multiplies this price by ExchangeRate or Quantity.
        /// </summary>
        public virtual decimal UnitPriceInForeignCurrency
        {
            get { return this.unitPriceInForeignCurrency; }
            set { this.unitPriceInForeignCurrency = value; }
        }
        public virtual int PurchaseRequestLineID
        {
            get { return this.purchaseRequestLineID; }
            set { this.purchaseRequestLineID = value; }
        }
        /// <summary>
        /// Independent of PurchaseRequestExpectedDate; neither is copied from the other.
        /// </summary>
        public virtual DateTime ExpectedDate
        {
            get { return this.expectedDate; }
            set { this.expectedDate = value; }
        }
        public virtual int UomID
        {
            get { return this.uomID; }
            set { this.uomID = value; }
        }
        /// <summary>
        /// ConversionQuantity and ConversionRatio are plain stored values, not computed from
        /// Quantity or from each other.
        /// </summary>
        public virtual decimal ConversionQuantity
        {
            get { return this.conversionQuantity; }
            set { this.conversionQuantity = value; }
        }
        public virtual decimal ConversionRatio
        {
            get { return this.conversionRatio; }
            set { this.conversionRatio = value; }
        }
      
        /// <summary>
        /// May be null, for instance after the parameterless constructor, while MaterialId still
        /// holds a value.
        /// </summary>
        public virtual Material Material
        {
            get { return this.material; }
            set { this.material = value; }
        }
    }
}
