/*
 * Describes a cost center type by id, type text and code, and links it to a unit of measure both
 * by id and by UOM object.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class CostCenterType
    {
        public CostCenterType() { }
        /// <summary>
        /// uOMID and uom are stored as given; nothing here checks that they refer to the same unit.
        /// </summary>
        public CostCenterType(int iD, string type, string code, int uOMID, UOM uom)
        {
            this.iD = iD;
            this.type = type;
            this.code = code;
            this.uOMID = uOMID;
            this.uom = uom;
        }

        private int iD;
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private string type;
        public virtual string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string code;
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        private int uOMID;
        public virtual int UOMID
        {
            get { return uOMID; }
            set { uOMID = value; }
        }

        private UOM uom;
        public virtual UOM UOM
        {
            get { return uom; }
            set { uom = value; }
        }
    }
}
