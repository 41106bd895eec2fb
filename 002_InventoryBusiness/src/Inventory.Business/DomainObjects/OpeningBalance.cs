/*
 * An opening balance transaction over OBMaterialItem lines that adds nothing to the inherited
 * fields.
 */
using System;
using Inventory.Business.DomainObjects;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public class OpeningBalance : WarehouoseTransaction<OBMaterialItem>
    {
        public OpeningBalance()
            { }
    }
}
