/*
 * A FilterRepeater that picks and orders its filter columns itself, and returns a combined where
 * string instead of where parameters. Each repeater item must hold an IFilterUserControl whose ID
 * equals DynamicFilterID. GetWhere and ClearControl look that control up in every item, so
 * DynamicFilterID must be set before either is called. Items without such a control are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.DynamicData;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace DynamicDataHelpers
{
    public class FilterRepeaterExtender : FilterRepeater
    {
        [Browsable(true)]
        public string DynamicFilterID { get; set; }

        protected override IEnumerable<MetaColumn> GetFilteredColumns()
        {
            if (Table == null) return null;
            IEnumerable<MetaColumn> filterColumns = Table.Columns.Where(c => IsFilterCoulmn(c));  // As we already have all column from table.
            // A column with no DisplayOrderAttribute sorts as 0, ahead of positive orders. OrderBy
            // is stable, so ties keep the table's column order.
            List<MetaColumn> columns = filterColumns.OrderBy(x => ((DisplayOrderAttribute)(x.Attributes.OfType<DisplayOrderAttribute>()).DefaultIfEmpty(new DisplayOrderAttribute(0)).FirstOrDefault()).Order).ToList();
            return columns;

        }
        private bool IsFilterCoulmn(MetaColumn column)
        {
            // A column hidden from scaffolding is never a filter. Otherwise a ScaffoldFilter
            // attribute decides, and a column without one is included.
            if (column.Scaffold == false) return false;

            ScaffoldFilter filter = column.Attributes[typeof(ScaffoldFilter)] as ScaffoldFilter;

            if (filter != null)
            {
                return filter.Scaffold;
            }

            return true;


        }
        public override IEnumerable<Parameter> GetWhereParameters(IDynamicDataSource dataSource)
        {
            // The data source gets no where parameters from this repeater.
            return new List<Parameter>();
        }

        public string GetWhere()
        {
            List<string> wheres = new List<string>();

            foreach (RepeaterItem i in this.Items)
            {
                IFilterUserControl icontrol = i.FindControl(DynamicFilterID) as IFilterUserControl;
                if (icontrol != null)
                    if (icontrol.HasValue())
                        wheres.Add(icontrol.GetWhere());
            }
            // Only controls that report a value contribute. Values A and B give "A and B", and
            // none gives an empty string.
            return string.Join(" and ", wheres.ToArray());
        }


        public void ClearControl()
        {
            foreach (RepeaterItem i in this.Items)
            {
                IFilterUserControl icontrol = i.FindControl(DynamicFilterID) as IFilterUserControl;
                if (icontrol != null)
                    icontrol.Clear();
            }
        }
    }
}
