using System.Web.DynamicData;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace DynamicDataHelpers
{
    public class ValidationGroupDynamicField : DynamicField
    {
        public string ValidationGroup { get; set; }

        /// <summary>
        /// After the base builds the cell, a non-null ValidationGroup replaces the group of the
        /// first control in data cells. That control is expected to be a DynamicControl, and null
        /// keeps the default group.
        /// </summary>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState,
                                 int rowIndex)
        {
            // call base method
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            // are we making a data cell and should we override the group 
            // (normally using blank)
            if ((cellType == DataControlCellType.DataCell)
            && (ValidationGroup != null))
            {
                // the child of the cell's control collection is the validator
                ((DynamicControl)cell.Controls[0]).ValidationGroup = ValidationGroup;
            }
        }

    }
}
