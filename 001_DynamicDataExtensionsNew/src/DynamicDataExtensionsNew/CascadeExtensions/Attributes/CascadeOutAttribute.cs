using System;

namespace DynamicDataHelpers.CascadeExtensions
{
    public class CascadeOutAttribute : Attribute
    {
        /// <summary>
        /// attribute for a column whose parent must be chosen first in an insert or edit form:
        /// an extra field is shown for the given column of the given (parent) table
        /// </summary>
        /// <param name="table">The table of the parent column</param>
        /// <param name="column">The parent column shown before this one</param>
        /// <param name="uiHint">The field template used for the parent column</param>
        public CascadeOutAttribute(string table, string column, string uiHint)
        {
            Table = table;
            Column = column;
            UIHint = uiHint;
        }

        public string Table { get; private set; }

        public string Column { get; private set; }

        public string UIHint { get; private set; }
    }
}
