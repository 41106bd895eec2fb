using System.Collections.Generic;
using Inventory.Business.DomainObjects;
namespace Inventory.Business.Services
{
    /// <summary>
    /// use for do a single change(it may involve increasing or decreasing values) into a single node
    /// and it is used in the API we implement
    /// </summary>
    public interface IPriceQuantityChange
    {
        /// <summary>
        /// Same shape as IQuantityChange, except that each material also carries a Price.
        /// </summary>
        int Warehouse { get; set; }
        
        Area Area { get; set; }
        
        List<IMaterialQuantityPrice> Materials { get; set; }
    }
}
