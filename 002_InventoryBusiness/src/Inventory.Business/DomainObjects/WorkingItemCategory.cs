/*
 * Category of working items within a group, identified by an ID and carrying a name, an integer
 * code and a separate full code string.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class WorkingItemCategory
    {
        #region Generated Code
        #region Private Data
        private int iD;
        private string name;
        private int groupId;
        /// <summary>
        /// FullCode and Code are stored independently; nothing here builds FullCode from Code or
        /// GroupId, so a caller changing one must update the other.
        /// </summary>
        private string fullCode;
        private int code;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves ID, GroupId and Code at 0 and Name and FullCode null.
        /// </summary>
        public WorkingItemCategory() { }
        public WorkingItemCategory(
         global::System.Int32 iD
        , string name
        , global::System.Int32 groupId
        , string fullCode
        , int code
        )
        {
            this.iD = iD;
            this.name = name;
            this.groupId = groupId;
            this.fullCode = fullCode;
            this.code = code;
        }
        #endregion

        #region Properties
        public virtual int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        public virtual int GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }
        
        public virtual string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }
        
        public virtual int Code
        {
            get { return code; }
            set { code = value; }
        }
        #endregion
        #endregion
    }
}
