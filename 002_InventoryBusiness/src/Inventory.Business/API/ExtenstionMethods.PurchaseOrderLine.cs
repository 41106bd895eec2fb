using System.Collections.Generic;
using System.Linq;
using Inventory.DAL;

namespace Inventory.Business.API
{
    public static partial class ExtenstionMethods
    {
        #region Purchase order lines
        /// <summary>
        /// A new purchase order line for what is still to be ordered of a purchase request line
        /// </summary>
        public static DomainObjects.PurchaseOrderLine ToPurchaseOrderLineDomainObject(this DAL.PurchaseRequestLine line, DAL.InventoryEntities context)
        {
            // The material reference is loaded before Material.UOMReference because the UOM is
            // reached through the material, and both are read when the object is built.
            DalService.Load(line.MaterialReference);
            DalService.Load(line.Material.UOMReference);

            int purchaseRequestLineId = line.ID;
            // The cast to decimal? lets the database's null sum for a request line with no order
            // lines come back as null, which ?? turns into 0.
            decimal orderedQuantity = context.PurchaseOrderLine
                .Where(pol => pol.PurchaseRequestLine.ID == purchaseRequestLineId)
                .Select(pol => (decimal?)pol.Quantity).Sum() ?? 0;
            // The quantity still to order: a request line needing 10 with 4 already ordered gives
            // 6. A null needed quantity counts as 0, so the result is negative whenever anything
            // was ordered against such a line.
            decimal quantity = line.NeededQuantity.GetValueOrDefault() - orderedQuantity;

            // ConversionQuantity equals Quantity and ConversionRatio is 1, so the new line starts
            // in the material's own unit; both expected dates take the request line's needed date.
            return new DomainObjects.PurchaseOrderLine
            {
                MaterialId = line.Material.ID,
                Material = line.Material.ToDomainObject(),
                NeededQuantity = line.NeededQuantity.GetValueOrDefault(),
                Quantity = quantity,
                UomID = line.Material.UOM.ID,
                ConversionQuantity = quantity,
                ConversionRatio = 1,
                PurchaseRequestLineID = line.ID,
                PurchaseRequestExpectedDate = line.NeededDate.GetValueOrDefault(),
                ExpectedDate = line.NeededDate.GetValueOrDefault()
            };
        }

        public static List<DomainObjects.PurchaseOrderLine> ToDomainObjects(this IEnumerable<DAL.PurchaseOrderLine> lines)
        {
            List<DomainObjects.PurchaseOrderLine> domainLines = new List<DomainObjects.PurchaseOrderLine>();
            foreach (DAL.PurchaseOrderLine line in lines)
                domainLines.Add(line.ToDomainObject());
            return domainLines;
        }

        /// <summary>
        /// All four references are loaded before use. UOM and PurchaseRequestLine may be null after
        /// loading, so their fields fall back to 0 or default(DateTime).
        /// </summary>
        public static DomainObjects.PurchaseOrderLine ToDomainObject(this DAL.PurchaseOrderLine line)
        {
            DalService.Load(line.PurchaseOrderReference);
            DalService.Load(line.MaterialReference);
            DalService.Load(line.UOMReference);
            DalService.Load(line.PurchaseRequestLineReference);

            return new DomainObjects.PurchaseOrderLine
            {
                Id = line.Id,
                PurchaseOrderId = line.PurchaseOrder.Id,
                MaterialId = line.Material.ID,
                Material = line.Material.ToDomainObject(),
                Quantity = line.Quantity,
                NeededQuantity = line.PurchaseRequestLine == null ? 0 : line.PurchaseRequestLine.NeededQuantity.GetValueOrDefault(),
                ExchangeRate = line.ExchangeRate,
                UnitPriceInForeignCurrency = line.UnitPriceInForeignCurrency,
                UomID = line.UOM == null ? 0 : line.UOM.ID,
                ConversionQuantity = line.ConversionQuantity.GetValueOrDefault(),
                ConversionRatio = line.ConversionRatio.GetValueOrDefault(),
                PurchaseRequestLineID = line.PurchaseRequestLine == null ? 0 : line.PurchaseRequestLine.ID,
                PurchaseRequestExpectedDate = line.PurchaseRequestLine == null ? default(System.DateTime) : line.PurchaseRequestLine.NeededDate.GetValueOrDefault(),
                ExpectedDate = line.ExpectedDate.GetValueOrDefault()
            };
        }
        #endregion
    }
}
