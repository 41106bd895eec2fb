using System;

namespace DynamicDataHelpers
{
    /// <summary>
    /// The column's stored values are keys of the given resource class, shown localized.
    /// </summary>
    public class LocalizedDisplayValueAttribute : Attribute
    {
        public Type ResourceType { get; private set; }

        public LocalizedDisplayValueAttribute(Type resourceType)
        {
            this.ResourceType = resourceType;
        }
    }
}
