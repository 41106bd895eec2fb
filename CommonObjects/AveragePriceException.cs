/*
 * Signals that average prices could not be calculated and carries each affected material as an
 * AvgPriceItems entry. The message lists the materials as code-and-name pairs joined by commas,
 * and Items keeps the same list with the material ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonObjects.Exceptions
{
    /// <summary>
    /// Thrown when the average price of materials can't be calculated (a negative quantity or price would result).
    /// </summary>
    [Serializable]
    public class AveragePriceException : ElnolorException
    {
        public List<AvgPriceItems> Items { get; private set; }

        /// <summary>
        /// The message is built from items before the body runs, so a null list fails in Select.
        /// With two items the message ends in "M1 Steel, M2 Cement".
        /// </summary>
        public AveragePriceException(List<AvgPriceItems> items)
            : base("The average price can't be calculated for: " + string.Join(", ", items.Select(i => i.MaterialCode + " " + i.MaterialName).ToArray()))
        {
            Items = items;
        }
    }

    [Serializable]
    public class AvgPriceItems
    {
        public string MaterialName { get; private set; }
        public string MaterialCode { get; private set; }
        public int MaterialId { get; private set; }

        public AvgPriceItems(string materialName, string materialCode, int materialId)
        {
            MaterialName = materialName;
            MaterialCode = materialCode;
            MaterialId = materialId;
        }
    }
}
