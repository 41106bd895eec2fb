/*
 * Holds one working item subcategory: a numeric Code, a string FullCode, and the CategoryID of its
 * parent category. The constructor and the properties set and read the same private fields.
 */
namespace Inventory.Business.DomainObjects
{
    public class WorkingItemSubCategory
    {
        public WorkingItemSubCategory() { }
        /// <summary>
        /// Fills all five fields at once; the empty constructor leaves them at their defaults.
        /// </summary>
        public WorkingItemSubCategory(int iD, string name, int categoryID, string fullCode, int code)
        {
            this.iD = iD;
            this.name = name;
            this.categoryID = categoryID;
            this.fullCode = fullCode;
            this.code = code;
        }
        public virtual int CategoryID { get{ return categoryID; } set{ categoryID = value; } }
        public virtual int ID { get{ return iD; } set{ iD = value; } }
        public virtual string Name { get{ return name; } set{ name = value; } }
        public virtual string FullCode { get{ return fullCode; } set{ fullCode = value; } }
        public virtual int Code { get{ return code; } set{ code = value; } }
        private int iD;
		private string name;
		private int categoryID;
		private string fullCode;
        private int code;
    }
}
