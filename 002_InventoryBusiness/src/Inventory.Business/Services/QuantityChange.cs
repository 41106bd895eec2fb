/*
 * Defines three request classes, each pairing an integer Warehouse with a Materials list, and the
 * three line types those lists hold. In QuantityChange and PriceQuantityChange each line carries
 * its own Area, while MoveBetweenAreas holds two Area values that apply to its whole list. Each
 * request constructor starts Materials as an empty list, so lines can be added at once.
 */
using System;
using System.Collections.Generic;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.Services
{
    public class QuantityChange
    {
        /// <summary>
        /// Starting with an empty list lets callers use Materials.Add without a null check;
        /// assigning null through the setter undoes that.
        /// </summary>
        public QuantityChange()
        {
            Materials = new List<MaterialWithQuantityAndArea>();
        }
        /// <summary>
        /// Stays 0 until assigned, since no constructor sets it.
        /// </summary>
        private int warehouse;

        public int Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }
        private List<MaterialWithQuantityAndArea> materials;

        public List<MaterialWithQuantityAndArea> Materials
        {
            get { return materials; }
            set { materials = value; }
        }
    }

    public class PriceQuantityChange
    {
        public PriceQuantityChange()
        {
            Materials = new List<MaterialWithQuantityAndAreaAndPrice>();
        }
        private int warehouse;

        public int Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }
        private List<MaterialWithQuantityAndAreaAndPrice> materials;

        public List<MaterialWithQuantityAndAreaAndPrice> Materials
        {
            get { return materials; }
            set { materials = value; }
        }
    }

    public class MoveBetweenAreas
    {
        public MoveBetweenAreas()
        {
            Materials = new List<MaterialWithQuantityAndPrice>();
        }


        private int warehouse;

        public int Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

        /// <summary>
        /// Area and AreaReceiving are two separate references shared by every line, because the
        /// line type MaterialWithQuantityAndPrice has no Area of its own.
        /// </summary>
        private Area area;

        public Area Area
        {
            get { return area; }
            set { area = value; }
        }

        private Area areaReceiving;

        public Area AreaReceiving
        {
            get { return areaReceiving; }
            set { areaReceiving = value; }
        }
        private List<MaterialWithQuantityAndPrice> materials;

        public List<MaterialWithQuantityAndPrice> Materials
        {
            get { return materials; }
            set { materials = value; }
        }
    }

    public class MaterialWithQuantityAndArea
    {
        /// <summary>
        /// Material is held as an integer rather than a domain object, so each line refers to its
        /// material only by this number.
        /// </summary>
        private int material;

        public int Material
        {
            get { return material; }
            set { material = value; }
        }
        /// <summary>
        /// Decimal allows fractional quantities such as 2.5; Decimal and decimal name the same
        /// type.
        /// </summary>
        private Decimal quantity;

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        private Area area;

        public Area Area
        {
            get { return area; }
            set { area = value; }
        }
    }


    public class MaterialWithQuantityAndAreaAndPrice
    {
        private int material;

        public int Material
        {
            get { return material; }
            set { material = value; }
        }
        private Decimal quantity;

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        private Area area;

        public Area Area
        {
            get { return area; }
            set { area = value; }
        }
        /// <summary>
        /// Stored beside Quantity with no total computed, so a line with quantity 3 and price 10
        /// keeps 3 and 10, not 30.
        /// </summary>
        private decimal price;

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
    }



    /// <summary>
    /// Carries a material number, price and quantity but no Area; when held in MoveBetweenAreas,
    /// the areas come from that request.
    /// </summary>
    public class MaterialWithQuantityAndPrice
    {
        private int material;

        public int Material
        {
            get { return material; }
            set { material = value; }
        }
        private decimal price;

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        private decimal quantity;

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
    }
}
