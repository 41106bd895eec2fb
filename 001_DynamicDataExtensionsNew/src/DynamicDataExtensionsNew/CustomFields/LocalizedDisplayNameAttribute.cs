/*
 * DisplayNameAttribute whose text is read from a static property of a resource type. The text is
 * fetched each time DisplayName is read, not stored.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DynamicDataHelpers
{
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private PropertyInfo PropertyInfo { get; set; }

        /// <summary>
        /// The text passed to the base is never returned, because DisplayName is overridden.
        /// </summary>
        public LocalizedDisplayNameAttribute(Type resourceManager, string resource)
            : base("Need to localize")
        {

            PropertyInfo = resourceManager.GetProperty(resource, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            // Public and non-public static properties are searched. A resource name that does not
            // match throws as soon as the attribute is constructed.
            if (PropertyInfo == null)
            {
                throw new InvalidOperationException(String.Format("Could not find resource '{0}' on type '{1}'", resource,
                    resourceManager.FullName));
            }
        }

        public override string DisplayName
        {
            get
            {
                return (string)PropertyInfo.GetValue(null, null);
            }
        }
    }
}
