using System;
using System.Web;
using System.Web.DynamicData;
using System.Web.UI;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;

namespace DynamicDataHelpers.CascadeExtensions
{
	static public partial class HelperExtansionMethods
	{

        // Given a query and a parent-child relationship, build a query that 
        // applies a Where clause to retrieve the filtered children for that parent 
        public static IQueryable GetQueryFilteredByParent(this IQueryable query, MetaForeignKeyColumn ParentForeignKeyColumn, string filterValue)
        {
            // For a cascading filter, the child query is the filtered set, 
            // and the parent query is the column we want to filter from 
            // Build the lambda expression we want to where by. 
            // The following code effectively creates the query 
            // query.where(j => j.column == value) 
            ParameterExpression parameter = Expression.Parameter(query.ElementType, "j");
            // Only the first foreign key name is used, so a composite key is matched on its first
            // part alone.
            Expression left = Expression.Property(parameter, ParentForeignKeyColumn.ForeignKeyNames[0]);
            // The text is converted to the property's type so both operands of Equal match. Text
            // that cannot be converted throws here.
            Expression right = Expression.Constant(Convert.ChangeType(filterValue, left.Type));
            Expression filter = Expression.Equal(left, right);

            LambdaExpression lambda = Expression.Lambda(filter, parameter);
            // Built on the query's own expression so the provider applies the Where, rather than
            // filtering rows in memory.
            Expression methodCallExpression = Expression.Call(typeof(Queryable), "Where", new Type[] { query.ElementType }, query.Expression, lambda);
            IQueryable query2 = query.Provider.CreateQuery(methodCallExpression);

            return query2;
        }

        // Finds the control in control.Parent.Controls or the parent control whose name is "parentColumn" 
        public static T GetParentControl<T>(Control control, string parentColumn) where T : Control
        {
            Control parentControl;
            if (control is FilterRepeaterExtender)
            {
                // Sibling filter controls are searched by ID three levels above the extender.
                parentControl = ((FilterRepeaterExtender)control).Parent.Parent.Parent; //filterrepeater is under datacontrol which is under div. too many hardcoded
            }
            else
            {
                parentControl = control.Parent;
            }
            // Returns null when no control with that ID exists or it is not a T.
            return parentControl.FindControl(parentColumn) as T;
        }
        /// <summary>
        /// Walks up from the control's parent, not the control itself. Returns the nearest ancestor
        /// of type T, or null at the root.
        /// </summary>
        public static T GetParentControl<T>(Control control) where T : Control
        {
            Control parentControl = control.Parent;
            while (parentControl != null)
            {
                T result = parentControl as T;
                if (result != null)
                {
                    return result;
                }

                parentControl = parentControl.Parent;
            }
            return null;
        }

        /// <summary>
        /// An empty or matching tableName looks in this table. Otherwise it returns the first
        /// column with that name in the default model's table of that name, or null.
        /// </summary>
        public static MetaColumn GetColumn(this MetaTable table, string tableName, string columnName)
        {
            if (string.IsNullOrEmpty(tableName) || table.Name == tableName)
                return table.GetColumn(columnName);
            else
                foreach (var t in MetaModel.Default.Tables.Where(i => i.Name == tableName))
                    foreach (var c in t.Columns.Where(i => i.Name == columnName))
                        return c;

            return null;

        }


	}
}
