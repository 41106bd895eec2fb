/*
 * Attribute holding a horizontal alignment, which the field generator copies onto a GridView
 * field's item style.
 */
using System;
using System.Web.UI.WebControls;

namespace DynamicDataHelpers
{
    public class GridAlignment : Attribute
    {
        public HorizontalAlign HorizontalAlign { get; set; }

        public GridAlignment(HorizontalAlign horizontalAlign)
        {
            this.HorizontalAlign = horizontalAlign;
        }
    }
}
