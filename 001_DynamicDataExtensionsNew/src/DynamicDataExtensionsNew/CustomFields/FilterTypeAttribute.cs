using System;

namespace DynamicDataHelpers
{
    public enum FilterTypes
    {
        Auto,
        Text,
        Contains,
        Date,
        DateRange,
        Dropdown,
        FK,
        LookUp,
        Hidden,
        NumberList,
        LatinReadOnlyText,
        OtherComboCodeAndName,
        Custom2
    }

    /// <summary>
    /// The kind of filter control a list page shows for a column.
    /// </summary>
    public class FilterTypeAttribute : Attribute
    {
        public FilterTypes FilterType { get; private set; }

        public FilterTypeAttribute(FilterTypes filterType)
        {
            this.FilterType = filterType;
        }
    }
}
