/*
 * Base classes for warehouse transactions. The empty non-generic base gives transactions of any
 * item type one common type. The generic base holds the id, warehouse, code, full code, creation
 * date, status and a list of items of a BaseMaterialItem type.
 */
using System;
using System.Collections.Generic;

namespace Inventory.Business.DomainObjects
{
    [Serializable]
    public abstract class WarehouoseTransaction
    {
    }

    [Serializable]
    public abstract class WarehouoseTransaction<T> : WarehouoseTransaction where T : BaseMaterialItem
    {
        /// <summary>
        /// Id is nullable, while Warehouse and Code are plain ints that read 0 until set.
        /// </summary>
        private int? id;
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        private int warehouse;
        public int Warehouse
        {
            get { return warehouse; }
            set { warehouse = value; }
        }

        private int code;
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        private string fullCode;
        public string FullCode
        {
            get { return fullCode; }
            set { fullCode = value; }
        }

        private DateTime creationDate;
        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        private TransactionStatus status;
        public TransactionStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        private List<T> items;
        public List<T> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Starts Items as an empty list, so Items is not null after construction unless the setter
        /// later assigns null.
        /// </summary>
        public WarehouoseTransaction()
        {
            Items = new List<T>();
        }
    }
}
