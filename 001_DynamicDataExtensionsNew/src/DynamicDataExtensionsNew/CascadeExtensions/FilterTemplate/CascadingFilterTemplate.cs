using System;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI.WebControls;



namespace DynamicDataHelpers.CascadeExtensions
{
    /// <summary>
    /// Filter template that fills its list only with rows belonging to the value selected in the
    /// parent filter named by CascadeAttribute.
    /// </summary>
    public class CascadingFilterTemplate : FilterUserControlBase, ICascadingControl
    {
        public ListControl ListControl { get; private set; }

        public MetaForeignKeyColumn ParentColumn { get; set; }
        public MetaForeignKeyColumn ChildColumn { get; set; }
        public ICascadingControl ParentControl { get; set; }

        protected override void OnInit(EventArgs e)
        {
            string ParentC = Column.GetAttributeOrDefault<CascadeAttribute>(). ParentColumn;

            // With no parent column name, ParentColumn stays null and the full list is shown.
            if (!string.IsNullOrEmpty(ParentC))
                ParentColumn = Column.Table.GetColumn(ParentC) as MetaForeignKeyColumn;

            ChildColumn = Column as MetaForeignKeyColumn;

            if (ParentColumn != null)
                ParentControl = (ICascadingControl)HelperExtansionMethods.GetParentControl<CascadingFilterTemplate>(this, ParentColumn.Name);

            base.OnInit(e);
        }


        #region ICascadingControl Members

        public event SelectionChangedEventHandler SelectionChanged;

        // Called when the selection changed in the drop-down list 
        // This method is the ICascadingControl interface 
        // implementation. It allows a child cascading control to 
        // raise the SelectionChanged event from a different control 
        public void RaiseSelectedIndexChanged(string value)
        {
            // Does nothing when no child has subscribed.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(value));
            }
        }

        #endregion
        // Implementes the part of the foreign key cascading behavior 
        // shared by the insert, edit, and filter controls 
        protected void PopulateListControl(ListControl listControl, string filterValue)
        {
            // If this is not a child control (no parent), fall back on the default 
            // behavior of populating all the items 
            if (ParentColumn == null)
            {
                PopulateListControl(listControl);

                listControl.Enabled = true;
            }

                // If this is a child control, but the parent's selected value is empty, then clear 
                // the list items, add the "All" item, 
                // and return. This forces the user to select a parent (e.g.: manufacturer) 
                // before having the opportunity to select the child (e.g.: model) 
            else if (string.IsNullOrEmpty(filterValue))
            {
                listControl.Items.Clear();

                listControl.Items.Add(new ListItem(GlobalResource.InventoryResources.All, ""));

                // Disable the list control until they select a parent item.
                listControl.Enabled = false;
            }
            else
            {
                // ChildColumn.ParentTable is the referenced table whose rows fill this list. They
                // are filtered on ParentColumn's key against the parent's selected value.
                MetaTable ct = ChildColumn.ParentTable;
                // Queries through a new data context created from this column's table.
                IQueryable children = ChildColumn.ParentTable.GetQuery(Column.Table.CreateContext());
                IQueryable filteredChildren = children.GetQueryFilteredByParent(ParentColumn, filterValue);

                listControl.Items.Clear();
                // The empty value stands for All, the same item shown while the list is disabled.
                listControl.Items.Add(new ListItem(GlobalResource.InventoryResources.All, ""));
                foreach (object row in filteredChildren)
                {
                    listControl.Items.Add(new ListItem(ct.GetDisplayString(row), ct.GetPrimaryKeyString(row)));
                }

                // Re-enable the list control - note we must always re-enable it, 
                // as a previous selection may have disabled it
                listControl.Enabled = true;
            }
        }
    }
}
