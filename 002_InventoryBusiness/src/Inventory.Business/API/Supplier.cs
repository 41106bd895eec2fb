/*
 * Internal class with two public void methods, one taking no arguments and one taking a
 * MaterialItem.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
   internal class Supplier
    {
       public void GetSupplierList()
        {
        
        }

        public void GetSupplier(MaterialItem Material)
        {

        }
    }
}
