/*
 * Flags a column as insert-only, so LocalizedDynamicField renders its edit rows as normal rows.
 * Without an argument the flag is false.
 */
using System;

namespace DynamicDataHelpers
{
    public class InsertOnlyAttribute : Attribute
    {
        public bool InsertOnly { get; private set; }

        public InsertOnlyAttribute(bool insertOnly)
        {
            this.InsertOnly = insertOnly;
        }

        public InsertOnlyAttribute()
            : this(false)
        {
        }
    }
}
