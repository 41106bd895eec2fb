/*
 * A DynamicField that finds its MetaColumn lazily and takes its header from the localized display
 * name. It also changes how cells are built. Insert-only columns are not edited. Out-cascade
 * fields render a DynamicControl bound directly to a MetaColumn, which may come from another
 * table. Read-only columns get a read-only DynamicControl in every data cell.
 */
using System.ComponentModel;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI.WebControls;
using DynamicDataHelpers.CascadeExtensions;

namespace DynamicDataHelpers
{
    public class LocalizedDynamicField : DynamicField
    {
        MetaColumn column;
        MetaTable table;
        public MetaColumn Column
        {
            get
            {
                // On first read the column is looked up by DataField in the table found from
                // Control, and both are cached. A column given through the setter or constructor
                // skips this lookup.
                if (column == null)
                {
                    //now we must get Column

                    //1. get Table
                    if (table == null) table = DynamicDataExtensions.FindMetaTable(Control);

                    // 2. get MetaColumn from Table.
                    column = table.GetColumn(DataField);
                }

                return this.column;
            }
            set
            {
                this.column = value;
            }
        }

        public LocalizedDynamicField()
        {

        }
        public LocalizedDynamicField(MetaColumn column)
        {
            Column = column;
            // DataField is set from the column name, so the base DynamicField binds to the same
            // column.
            DataField = column.Name;
        }

        /// <summary>
        /// Set by LocalizedFieldGenerator on the extra field it adds for a column that carries
        /// CascadeOutAttribute.
        /// </summary>
        public bool OutCascade { get; set; }

        public override string HeaderText
        {
            get
            {
                return LocalizedDynamicDataManagerExtension.GetLocalizedDisplayName(Column);
            }
        }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // For an insert-only column, any edit row is reset to plain Normal, so the cell
            // displays its value instead of an editor. Insert rows keep their state.
            if (Column.GetAttributeOrDefault<InsertOnlyAttribute>().InsertOnly && (rowState & DataControlRowState.Edit) != 0) rowState = DataControlRowState.Normal;

            if (this.OutCascade)
            {

                if (cellType == DataControlCellType.Header)
                {
                    cell.Controls.Add(new Literal { Text = this.HeaderText });
                }
                else
                {

                    // Binds through Column, not DataField, because the column may belong to a
                    // different table than the row.
                    DynamicControl dynamicControl = new DynamicControl
                    {
                        Column = this.column,
                        UIHint = this.UIHint,
                        HtmlEncode = this.HtmlEncode,
                        NullDisplayText = this.NullDisplayText
                    };

                    // Edit wins over Insert. With neither flag, the control keeps its default
                    // mode.
                    if ((rowState & DataControlRowState.Edit) != 0)
                    {
                        dynamicControl.Mode = DataBoundControlMode.Edit;
                    }
                    else if ((rowState & DataControlRowState.Insert) != 0)
                    {
                        dynamicControl.Mode = DataBoundControlMode.Insert;
                    }

                    cell.Controls.Add(dynamicControl);

                }

                // Out-cascade fields never reach the read-only or base handling below.
                return;
            }


            // A column without ReadOnlyAttribute counts as not read-only.
            ReadOnlyAttribute ro = Column.Attributes
                .OfType<ReadOnlyAttribute>()
                .DefaultIfEmpty(new ReadOnlyAttribute(false)).FirstOrDefault();

            // Only data cells of read-only columns are replaced, whatever the row state, so such a
            // column stays read-only even in edit and insert rows. Header and footer cells use the
            // base cell.
            if (cellType == DataControlCellType.DataCell && ro.IsReadOnly)
            {
                DynamicControl dynamicControl = new DynamicControl
                {
                    DataField = this.DataField,
                    UIHint = this.UIHint,
                    HtmlEncode = this.HtmlEncode,
                    NullDisplayText = this.NullDisplayText
                };

                dynamicControl.Mode = DataBoundControlMode.ReadOnly;
                cell.Controls.Add(dynamicControl);
            }
            else
            {
                base.InitializeCell(cell, cellType, rowState, rowIndex);
            }
        }

    }
}
