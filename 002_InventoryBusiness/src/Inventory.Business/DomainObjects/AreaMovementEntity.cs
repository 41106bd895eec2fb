/*
 * Holds one movement of materials between a source area and a destination area inside a single
 * warehouse, and exposes the movement through the IAreaMovementEntity interface.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class AreaMovementEntity : MovingBetweenAreas.IAreaMovementEntity
    {
        public AreaMovementEntity()
        {
            Materials = new List<AreaMovementMaterial>();
        }

        public string Code { get; set; }
        public int? Id { get; set; }
        public int Warehouse { get; set; }
        public Area SourceArea { get; set; }
        public Area DestinationArea { get; set; }
        public DateTime Date { get; set; }
        public List<AreaMovementMaterial> Materials { get; set; }

        /// <summary>
        /// Each get builds a new list holding the same items. Set casts every incoming item to
        /// AreaMovementMaterial, so any other implementation throws InvalidCastException.
        /// </summary>
        List<MovingBetweenAreas.IAreaMovementMaterial> MovingBetweenAreas.IAreaMovementEntity.Materials
        {
            get { return Materials.ConvertAll(m => (MovingBetweenAreas.IAreaMovementMaterial)m); }
            set { Materials = value.ConvertAll(m => (AreaMovementMaterial)m); }
        }
    }
}
