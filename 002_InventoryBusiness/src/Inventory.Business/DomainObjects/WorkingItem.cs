/*
 * Holds the data for a working item: its ID, code, name, sub-category ID and unit-of-measure ID.
 * Each property reads and writes its own private backing field with no checks or conversion.
 */
namespace Inventory.Business.DomainObjects
{
    public class WorkingItem
    {
        #region FildeInfo
        private int _ID;
        private string _Code;
        private string _Name;
        /// <summary>
        /// Integer fields start at 0 until they are set.
        /// </summary>
        private int _SubCategoryId;
        private int _uomID;







        #endregion

        #region Properties

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
         public int SubCategoryId
        {
            get { return _SubCategoryId; }
            set { _SubCategoryId = value; }
        }

         public int UOMID
         {
             get { return _uomID; }
             set { _uomID = value; }
         }
        #endregion

    }
}
