/*
 * Plain data holder for an indirect cost: an ID, a user Guid, a date, a decimal value and a list
 * of lines. Each is exposed through a virtual get/set property backed by a private field. The
 * parameterless constructor leaves every field at its default, so IndirectCostLines is null until
 * it is set.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class IndirectCost
    {
        #region Private members

        private int iD;
        private Guid userID;
        private DateTime date;
        private List<IndirectCostLine> indirectCostLines;
        private decimal value;

                
        #endregion ~Private members

        #region Constructors
        
        public IndirectCost() { }

        public IndirectCost(int iD, Guid userID, DateTime date,List<IndirectCostLine> indirectCostLines, decimal value)
        {
            this.iD = iD;
            this.userID = userID;
            this.date = date;
            // The caller's list is stored by reference, so later changes to that list show through
            // IndirectCostLines.
            this.indirectCostLines = indirectCostLines;
            this.value = value;
            
        }
        #endregion ~Constructors

        #region public properties

        public virtual int ID { get { return iD; } set { iD = value; } }
        public virtual Guid UserID { get { return userID; } set { userID = value; } }
        public virtual DateTime Date { get { return date; } set { date = value; } }
        /// <summary>
        /// The setter writes this.value because the field has the same name as the setter's
        /// implicit value parameter.
        /// </summary>
        public virtual decimal Value { get { return value; } set { this.value = value; } }

        #endregion ~public properties

        #region collections and references
        
        public virtual List<IndirectCostLine> IndirectCostLines
        {
            get
            {
                return indirectCostLines;
            }
            set
            {
                indirectCostLines = value;
            }
        }
        #endregion ~collections and references
        
    }
}
