using System.Collections.Generic;
using System.Web.DynamicData;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DynamicDataHelpers.Example
{
    // A page of the site: a data control bound to the data source of the table the page shows
    public static class SitePage
    {
        public static T Show<T>(T control, MetaTable table) where T : DataBoundControl
        {
            Page page = new Page();
            page.Controls.Add(new EntityDataSource { ID = "DataSource", ContextType = table.DataContextType, EntitySetName = table.Name });
            control.DataSourceID = "DataSource";
            page.Controls.Add(control);
            return control;
        }
    }

    // The filters of a list page, on the table of the page's data control
    public class PageFilters : FilterRepeaterExtender
    {
        public PageFilters(DataBoundControl control)
        {
            // FilterRepeater sets its Table in OnInit, which Mono does not implement: the page's table is set here
            typeof(FilterRepeater).GetProperty("Table").SetValue(this, control.FindMetaTable(), null);
        }

        public IEnumerable<MetaColumn> Columns
        {
            get { return GetFilteredColumns(); }
        }
    }
}
