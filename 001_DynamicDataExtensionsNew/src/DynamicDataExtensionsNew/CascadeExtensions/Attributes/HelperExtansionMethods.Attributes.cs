using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Web.DynamicData;

namespace DynamicDataHelpers.CascadeExtensions
{
	static public partial class HelperExtansionMethods
	{
        // Returns the column's attribute of type T, or an instance holding the defaults when the column has none
        public static T GetAttributeOrDefault<T>(this MetaColumn column) where T : Attribute
        {
            return column.Attributes.OfType<T>().FirstOrDefault()
                ?? (T)FormatterServices.GetUninitializedObject(typeof(T));
        }
	}
}
