/*
 * Holds a material category with its code, account number, subcategories and parent material item
 * group.
 */
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class MaterialItemCategory
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public List<MaterialItemSubCategory> SubCategories { get; set; }
        public MaterialItemGroup MaterialItemGroup { get; set; }

        public string AccountNumber { get; set; }
        public int ID { get; set; }
    }
}
