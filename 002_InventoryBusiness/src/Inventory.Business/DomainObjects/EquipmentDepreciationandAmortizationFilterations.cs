/*
 * Holds one nullable date, which stays null until a value is assigned.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class EquipmentDepreciationandAmortizationFilterations
    {
        private DateTime? _date;

        public DateTime? date
        {
            get { return _date; }
            set { _date = value; }
        }
    }
}
