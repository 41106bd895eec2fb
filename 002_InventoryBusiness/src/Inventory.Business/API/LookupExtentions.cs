/*
 * Turns data-layer unit-of-measure records into business UnitofMeasure objects, through an
 * extension method callable on any sequence of them.
 */
using Inventory.Business.DomainObjects;
using Inventory.DAL;
using System.Collections.Generic;

namespace Inventory.Business.API
{
    public static class LookupExtentions
    {
        public static List<UnitofMeasure> ToDomainObjects(this IEnumerable<DAL.UOM> unitOfMeasureList)
        {
            var resultList = new List<UnitofMeasure>();
            foreach (var uom in unitOfMeasureList)
            {
                // Only Code, ID and Name are copied. An empty sequence gives an empty list, and a
                // null one throws.
                resultList.Add(new UnitofMeasure() { Code = uom.Code, ID = uom.ID, Name = uom.Name });
            }

            return resultList;
        }
    }
}
