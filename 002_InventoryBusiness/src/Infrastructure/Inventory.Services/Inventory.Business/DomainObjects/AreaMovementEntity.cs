using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    public class AreaMovementEntity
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
    }
}
