/*
 * Holds one adjustment line: its adjustment, material item, a decimal deduction, a whole-number
 * current quantity and a decimal quantity.
 */
using System;
namespace Inventory.Business.DomainObjects
{
    public class AdjustmentItem
    {
        public Adjustment Adjustment { get; set; }

        public MaterialItem MaterialItem { get; set; }
        
        public Decimal Deduct { get; set; }

        public int CurrentQuantity { get; set; }
         
        public Decimal Quantity { get; set; }

    }
}
