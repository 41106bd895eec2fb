/*
 * Serializable data holder for an indirect cost type. It has an integer ID, a SunCode, comments
 * and a type string, each exposed through a virtual get/set property over a private field with no
 * checks.
 */
namespace Inventory.Business.DomainObjects
{
    using System;
 
    [Serializable]
    public class IndirectCostType
    {
        private int iD;
        private string sunCode;
        private string comments;
        private string type;

        /// <summary>
        /// Leaves ID at 0 and every string null.
        /// </summary>
        public IndirectCostType() { }
        /// <summary>
        /// Copies the four arguments straight into the fields, unvalidated.
        /// </summary>
        public IndirectCostType(int iD, string sunCode, string comments, string type)
        {
            this.iD = iD;
            this.sunCode = sunCode;
            this.comments = comments;
            this.type = type;
        }

        public virtual int ID
        {
            get { return this.iD; }
            set { this.iD = value; }
        }



        public virtual string SunCode
        {
            get { return this.sunCode; }
            set { this.sunCode = value; }
        }

        public virtual string Comments
        {
            get { return this.comments; }
            set { this.comments = value; }
        }

        public virtual string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
    }
}
