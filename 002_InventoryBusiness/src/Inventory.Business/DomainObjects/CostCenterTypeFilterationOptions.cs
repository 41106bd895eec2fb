/*
 * Holds a code, a type and an optional unit-of-measure id for filtering cost center types.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    public class CostCenterTypeFilterationOptions
    {        
        public string Code;        
        public string Type;
        public Nullable<int> uomID;
    }
}
