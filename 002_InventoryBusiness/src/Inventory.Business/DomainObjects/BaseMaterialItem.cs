/*
 * Serializable material line types for stock documents. The abstract base holds identity, code,
 * name, quantity and area, and each subclass adds the figures its document kind needs, such as
 * cost, unit, available, expected or deducted amounts. The two filter message classes add nothing
 * to FilterMessage.
 */
using System;

namespace Inventory.Business.DomainObjects{
    [Serializable]
    public abstract class BaseMaterialItem
    {
        private int id;
        private string code;
        private string oldCode;
        private string name;
        private decimal quantity;
        /// <summary>
        /// Area and AreaID are stored separately and nothing here keeps them consistent, so setting
        /// one leaves the other as it was.
        /// </summary>
        private Area area;
        private int areaID;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string OldCode
        {
            get { return oldCode; }
            set { oldCode = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public Inventory.Business.DomainObjects.Area Area
        {
            get { return area; }
            set { area = value; }
        }

        public int AreaID
        {
            get { return areaID; }
            set { areaID = value; }
        }

    }
    [Serializable]
    public class TransferMaterialItem : BaseMaterialItem
    {

        /// <summary>
        /// Available is kept apart from the inherited Quantity; neither is derived from or checked
        /// against the other.
        /// </summary>
        private decimal _Available;

        private decimal cost;
        private string uOM;
        public decimal Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        public decimal Available
        {
            get { return _Available; }
            set { _Available = value; }
        }

        public string UOM
        {
            get { return uOM; }
            set { uOM = value; }
        }

    }


    [Serializable]
    public class PIMaterialItem : BaseMaterialItem
    {
        /// <summary>
        /// Expected is stored next to the inherited Quantity and is not computed from it.
        /// </summary>
        private decimal expected;
        private string uom;
       
        public decimal Expected
        {
            get { return expected; }
            set { expected = value; }
        }
        public string UOM {
            get { return uom; }
            set { uom = value; }
        }
    }

    [Serializable]
    public class OBMaterialItem : BaseMaterialItem
    {
        /// <summary>
        /// Cost and Unit expose the fields unitCost and uOM under different names, so field-based
        /// serialization writes names that differ from the property names.
        /// </summary>
        private decimal unitCost;
        private String uOM;
        private decimal total;

        public decimal Cost
        {
            get { return unitCost; }
            set { unitCost = value; }
        }

        public string Unit
        {
            get { return uOM; }
            set { uOM = value; }
        }

        /// <summary>
        /// Total is a plain stored value, not Cost times Quantity: with Cost 2.5 and Quantity 4 it
        /// stays 0 until someone assigns it.
        /// </summary>
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
    }

    [Serializable]
    public class AdjMaterialItem : BaseMaterialItem
    {
        /// <summary>
        /// Deduct and CurrentQuantity are independent of the inherited Quantity; no rule here ties
        /// the three together.
        /// </summary>
        private decimal _Deduct;

        public decimal Deduct
        {
            get { return _Deduct; }
            set { _Deduct = value; }
        }
        private string _UOM;

        public string UOM
        {
            get { return _UOM; }
            set { _UOM = value; }
        }

        private decimal currentQuantity;

        public decimal CurrentQuantity
        {
            get { return currentQuantity; }
            set { currentQuantity = value; }
        }
    }

  
    public class ItemFilterMessage : FilterMessage
    {
    }


    
    public class CopyOfItemFilterMessage : FilterMessage
    {
    }

}
