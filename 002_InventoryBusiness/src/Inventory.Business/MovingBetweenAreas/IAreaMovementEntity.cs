/*
 * Describes one material movement from a source area to a destination area in a warehouse.
 */
using System;
using System.Collections.Generic;
using Inventory.Business.DomainObjects;
namespace Inventory.Business.MovingBetweenAreas
{
    interface IAreaMovementEntity
    {
        /// <summary>
        /// Nullable, so the id may be unset.
        /// </summary>
        int? Id { get; set; }
        int Warehouse { get; set; }
        Area SourceArea { get; set; }
        Area DestinationArea { get; set; }
        DateTime Date { set; get; }
        List<IAreaMovementMaterial> Materials { set; get; }
    }
}
