/*
 * Division data holder with an integer ID, a code and a name, all exposed as overridable
 * properties.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class Division
    {
        #region Generated Code
        #region Private Data
        private int iD;
        private string code;
        private string name;

        #endregion

        #region Constructors
        /// <summary>
        /// This constructor leaves ID at 0 and Code and Name null; the three-argument one below
        /// sets them together.
        /// </summary>
        public Division() { }
        public Division(
        global::System.Int32 iD
        , string code
        , string name)
        {
            this.iD = iD;
            this.code = code;
            this.name = name;
        }
        #endregion

        #region Properties
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
        #endregion
    }
}
