/*
 * Declares an internal class with three empty void methods, one with no argument and two overloads
 * taking a MaterialItemCategory or a MaterialItemGroup.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    class MaterialSubCategory
    {
        public void GetMaterialSubCategoryList()
        {
        }

        public void GetMaterialSubCategories(MaterialItemCategory Category)
        {
        }

        public void GetMaterialSubCategories(MaterialItemGroup Group)
        {
        }
    }
}
