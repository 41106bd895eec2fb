/*
 * A physical inventory transaction over PIMaterialItem lines that adds nothing to the inherited
 * fields.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public class PhysicalInventory : WarehouoseTransaction<PIMaterialItem>
    {
        public PhysicalInventory()
            { }
    }
}
