using System;

namespace DynamicDataHelpers.CascadeExtensions
{
    /// <summary>
    /// Marks a filter column as the child of another foreign key column. The filter template uses
    /// ParentColumn as the control ID of the parent dropdown.
    /// </summary>
    public class CascadeAttribute : Attribute
    {
        /// <summary>
        /// attribute for FilterUserControls to determine where to get values for the dropdown lists, 
        /// if not specified, all values will be shown in the dropdown list
        /// </summary>
        /// <param name="parentColumn">The foreign key column in the child table indicating the dependency</param>
        public CascadeAttribute(string parentColumn)
        {
            ParentColumn = parentColumn;
        }

        /// <summary>
        /// the foreign key column in the child table indicating the dependency
        /// </summary>
        public string ParentColumn { get; private set; }
    }
}
