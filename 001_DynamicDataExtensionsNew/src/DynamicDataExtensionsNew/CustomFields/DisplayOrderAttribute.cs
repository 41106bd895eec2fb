using System;

namespace DynamicDataHelpers
{
    public class DisplayOrderAttribute : Attribute
    {
        public int Order { get; protected set; }

        public DisplayOrderAttribute(int order)
        {
            this.Order = order;
        }
    }
}
