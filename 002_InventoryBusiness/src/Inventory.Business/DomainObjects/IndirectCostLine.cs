/*
 * Serializable line of an indirect cost: an amount tied to a cost type by ID and optionally by
 * object, and to an indirect cost record by IndirectCostID.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public class IndirectCostLine
    {
        #region Generated Code
        #region Private Data
        private int iD;      
        private int indirectCostTypeID;
        /// <summary>
        /// The field is named value, the same as a setter's implicit parameter and the
        /// constructor's argument, which is why both must write this.value.
        /// </summary>
        private decimal value;
        private int indirectCostID;
        /// <summary>
        /// The IndirectCostType object and IndirectCostTypeID are set independently and may
        /// disagree.
        /// </summary>
        private IndirectCostType indirectCostType;
        #endregion

        #region Constructors
        public IndirectCostLine() { }
        public IndirectCostLine(
        global::System.Int32 iD
        , int indirectCostTypeID
        , decimal value,
        global::System.Int32 indirectCostID,
        IndirectCostType indirectCostType
        )
        {
            this.iD = iD;
            this.indirectCostTypeID = indirectCostTypeID;
            this.value = value;
            this.indirectCostID = indirectCostID;
            this.indirectCostType = indirectCostType;
        }
        #endregion

        #region Properties
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        
        public virtual int IndirectCostTypeID
        {
            get { return indirectCostTypeID; }
            set { indirectCostTypeID = value; }
        }
        
        public virtual decimal Value
        {
            get { return value; }
            // Without this. the assignment would set the parameter to itself and leave the field
            // unchanged.
            set { this.value = value; }
        }
        
        public virtual int IndirectCostID
        {
            get { return indirectCostID; }
            set { indirectCostID = value; }
        }

        public virtual IndirectCostType IndirectCostType
        {
            get { return indirectCostType; }
            set { indirectCostType = value; }
        }
        #endregion
        #endregion
    }
}
