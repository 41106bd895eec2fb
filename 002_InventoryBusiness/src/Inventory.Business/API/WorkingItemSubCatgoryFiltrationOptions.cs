/*
 * Holds one optional category ID used to filter working-item subcategories, where null means no
 * category.
 */
namespace Inventory.Business.API
{
    public class WorkingItemSubCatgoryFiltrationOptions
    {
        public WorkingItemSubCatgoryFiltrationOptions()
        {
        }

        private int? categoryID;

        public int? CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }
    }
}
