/*
 * Base class for the business managers. A manager creates its InventoryEntities context on first
 * use of Context and reuses it for the manager's lifetime. Save, GetById, Commit and ProcessFlow
 * throw NotSupportedException unless a derived manager overrides them.
 */
using System;
using Inventory.DAL;

namespace Inventory.Business
{
    /// <summary>
    /// Base of the business managers: one data context for the manager's lifetime
    /// </summary>
    [Serializable]
    public abstract class BusinessManagerBase<T>
    {
        /// <summary>
        /// The context is excluded from serialization. After deserialization the field is null, so
        /// Context builds a new one.
        /// </summary>
        [NonSerialized]
        private InventoryEntities context;

        protected InventoryEntities Context
        {
            get
            {
                if (context == null)
                    context = new InventoryEntities();
                return context;
            }
        }

        public virtual void Save(T entity)
        {
            throw new NotSupportedException();
        }

        public virtual T GetById(int id)
        {
            throw new NotSupportedException();
        }

        public virtual void Commit(T entity)
        {
            throw new NotSupportedException();
        }

        public virtual void ProcessFlow(T entity)
        {
            throw new NotSupportedException();
        }
    }
}
