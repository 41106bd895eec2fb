/*
 * Holds one issue-to-cost-centre line: its parent issue, the material, average cost and decimal
 * issued quantity, plus its ID, working item and sub-cost-centre customization.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class IssueToCostCenterItem
    {
        public IssuetoCostCenter IssuetoCostCenter { get; set; }
        public MaterialItem MaterialItem { get; set; }
        public Decimal AverageCost { get; set; }
        public Decimal IssuedQuantity { get; set; }
        public int ID { get; set; }
        public WorkingItem WorkingItem { get; set; }
        public SubCostCenterCustomization SubCostCenterCustomization { get; set; }


    }
}
