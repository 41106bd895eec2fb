using System.ComponentModel;
using System.Linq;
using System.Web.DynamicData;

namespace DynamicDataHelpers
{
    public static class LocalizedDynamicDataManagerExtension
    {
        // The column's name as its LocalizedDisplayName (or DisplayName) attribute gives it
        public static string GetLocalizedDisplayName(MetaColumn column)
        {
            DisplayNameAttribute name = column.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            return name != null ? name.DisplayName : column.DisplayName;
        }
    }
}
