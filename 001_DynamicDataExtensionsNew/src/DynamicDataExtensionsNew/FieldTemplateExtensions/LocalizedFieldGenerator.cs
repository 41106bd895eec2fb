/*
 * Builds the fields for a data control bound to Dynamic Data. Each scaffolded, non-children column
 * of the control's table gets one LocalizedDynamicField. Long strings are skipped in grids, and
 * read-only columns in a DetailsView whose default mode is Insert. Grid fields take alignment from
 * GridAlignment. In a DetailsView, a column with CascadeOutAttribute also gets an extra
 * out-cascade field bound to the table and column that the attribute names. The list is then
 * sorted by DisplayOrderAttribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace DynamicDataHelpers
{
    public class LocalizedFieldGenerator : IAutoFieldGenerator
    {
        public ICollection GenerateFields(Control control)
        {
            MetaTable table = control.FindMetaTable();

            // A control with no MetaTable ends generation with the project's own exception.
            if (table == null)
            {
                throw new CommonObjects.ElnolorException("Control needs to exist in a data control using dynamic data source");
            }

            List<LocalizedDynamicField> fields = new List<LocalizedDynamicField>();
            DetailsView dv = control as DetailsView;

            foreach (MetaColumn column in table.Columns)
            {
                if (column.Scaffold == false)
                {
                    continue;
                }

                if (column is MetaChildrenColumn)
                {
                    continue;
                }

                // Long-string columns are left out only when the control is a GridView.
                if (column.IsLongString && control is GridView)
                {
                    continue;
                }

                ReadOnlyAttribute ro = column.Attributes
                    .OfType<ReadOnlyAttribute>()
                    .DefaultIfEmpty(new ReadOnlyAttribute(false)).FirstOrDefault();
                // Read-only columns are dropped only from a DetailsView whose default mode is
                // Insert. Other modes and other controls keep them.
                if (ro.IsReadOnly && dv != null && dv.DefaultMode == DetailsViewMode.Insert)
                {
                    continue;
                }

                LocalizedDynamicField field = new LocalizedDynamicField(column);

                if (control is GridView)
                {
                    GridAlignment a = column.Attributes[typeof(GridAlignment)] as GridAlignment;
                    if (a != null)
                    {
                        field.ItemStyle.HorizontalAlign = a.HorizontalAlign;
                    }
                }
                if (control is DetailsView)
                {
                    // The extra field is added just before the column's own field. It is sorted by
                    // the DisplayOrderAttribute of the other table's column, so the final sort can
                    // separate the two.
                    CascadeExtensions.CascadeOutAttribute out_cascade = column.Attributes[typeof(CascadeExtensions.CascadeOutAttribute)] as CascadeExtensions.CascadeOutAttribute;
                    if (out_cascade != null)
                    {
                        LocalizedDynamicField f;
                        MetaColumn col;

                        try
                        {
                            MetaModel model = MetaModel.Default;
                            MetaTable tab = model.GetTable(out_cascade.Table);
                            col = tab.GetColumn(out_cascade.Column);

                            //we need to create another column for our OutCascade column
                            f = new LocalizedDynamicField(col) { OutCascade = true, UIHint = out_cascade.UIHint };

                        }
                        catch (Exception ex)
                        {
                            // Any failure to resolve the named table or column is rethrown as a
                            // plain Exception that carries only the original message.
                            throw new Exception(ex.Message);
                        }

                        fields.Add(f);

                    }
                }

                fields.Add(field);
            }

            // Fields without DisplayOrderAttribute count as 0, so orders 2, none, 1 sort to none,
            // 1, 2. OrderBy is stable, so equal orders keep generation order.
            fields = fields.OrderBy(x => ((DisplayOrderAttribute)(x.Column.Attributes.OfType<DisplayOrderAttribute>()).DefaultIfEmpty(new DisplayOrderAttribute(0)).FirstOrDefault()).Order).ToList();

            ICollection col2 = fields;

            return col2;
        }


    }
}
