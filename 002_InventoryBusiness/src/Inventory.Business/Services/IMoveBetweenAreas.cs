using System.Collections.Generic;
using Inventory.Business.DomainObjects;
namespace Inventory.Business.Services
{
    /// <summary>
    /// use for do a single movement between two nodes
    /// it used in the API we will implement
    /// </summary>
    public interface IMoveBetweenAreas
    {
        /// <summary>
        /// One Warehouse value covers both Area and AreaReceiving in a single movement.
        /// </summary>
        int Warehouse { get; set; }
        Area Area { get; set; }
        Area AreaReceiving { get; set; } 
        List<IMaterialQuantityPrice> Materials { get; set; }
    }
}
