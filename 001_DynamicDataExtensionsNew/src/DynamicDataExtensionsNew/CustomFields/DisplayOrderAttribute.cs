/*
 * Attribute that gives a column a sort number, with an optional group. Field generation and filter
 * repeating sort columns by Order and treat a missing attribute as 0.
 */
using System;

namespace DynamicDataHelpers
{
    public class DisplayOrderAttribute : Attribute
    {
        public int Order { get; protected set; }

        public DisplayOrderGroup Group { get; protected set; }

        public DisplayOrderAttribute(int order)
        {
            this.Order = order;
        }

        public DisplayOrderAttribute(DisplayOrderGroup group, int order)
            : this(order)
        {
            this.Group = group;
        }
    }
}
