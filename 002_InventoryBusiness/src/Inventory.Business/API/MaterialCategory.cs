/*
 * Declares an internal class with two public methods; neither does anything, and the second
 * ignores its group argument.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    class MaterialCategory
    {
        public void GetMaterialCategoryList()
        {
        }
        public void GetMaterialCategories(MaterialItemGroup Group)
        { }
    }
}
