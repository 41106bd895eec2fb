/*
 * Holds one optional subcategory ID used to filter working items, where null means no subcategory.
 */
namespace Inventory.Business.API
{
    public class WorkingItemFiltrationOptions
    {
        public WorkingItemFiltrationOptions()
        {
        }
        private int? subCategoryID;

        public int? SubCategoryID
        {
            get { return subCategoryID; }
            set { subCategoryID = value; }
        }
    }
}
