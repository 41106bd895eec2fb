/*
 * Part of the partial CostCenterType: it derives from LookupTable and adds an empty constructor.
 */
using Inventory.DAL;

namespace Inventory.Business.DomainObjects
{
    public partial class CostCenterType : LookupTable
    {
        public CostCenterType()
        {
        }
    }
}
