/*
 * Declares an internal class with two public methods, both with empty bodies.
 */
using Inventory.Business.DomainObjects;

namespace Inventory.Business.API
{
    class CostCenter
    {
        public void GetCostCenterList()
        {}
        public void GetCostCenters(Project project)
        { }
    }
}
