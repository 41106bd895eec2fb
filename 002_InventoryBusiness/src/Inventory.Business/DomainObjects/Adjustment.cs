/*
 * An adjustment transaction over AdjMaterialItem lines that adds a free-text comment to the
 * inherited transaction fields.
 */
using System;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public class Adjustment : WarehouoseTransaction<AdjMaterialItem>
    {
        private string comment;
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public Adjustment()
            { }
    }
}
