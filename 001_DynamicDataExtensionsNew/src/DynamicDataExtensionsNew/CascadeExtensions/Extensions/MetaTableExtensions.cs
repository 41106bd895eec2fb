using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Web.UI;

namespace DynamicDataHelpers.Extensions
{
    public static class MetaTableExtensions
    {
        /// <summary>
        /// Returns all rows ordered by the table's SortColumn and direction, or unordered when no
        /// sort column is set.
        /// </summary>
        public static IQueryable GetSortedQuery(this MetaTable table)
        {
            // Start with all rows
            IQueryable query = table.GetQuery();


            MetaColumn sortColumn = table.SortColumn;
            if (sortColumn == null)
            {
                return query;
            }

            // Typed as IEnumerable because one branch yields an in-memory sequence and the other a
            // provider query. Both are wrapped by AsQueryable at the end.
            IEnumerable results;

            // Is the column we're sorting by a method call?
            if (sortColumn.IsCustomProperty)
            {
                // Bring query into memory so we can do the OrderBy in memory
                // rather than trying to go back to the database, as there is no
                // way to translate our method call to a database query.
                var resultsInMemory = query.Cast<object>().AsEnumerable();

                // Read the value of the given column from each row to sort by
                Func<object, object> keySelector = row => DataBinder.GetPropertyValue(row, sortColumn.Name);

                if (table.SortDescending)
                {
                    results = resultsInMemory.OrderByDescending(keySelector);
                }
                else
                {
                    results = resultsInMemory.OrderBy(keySelector);
                }
            }
            else
            {
                // Build the lambda expression we want to sort by 
                ParameterExpression row = Expression.Parameter(table.EntityType, "row");
                LambdaExpression sortExpression;
                if (sortColumn is MetaForeignKeyColumn)
                {
                    //Customer.Country.CountryID
                    var fkc = sortColumn as MetaForeignKeyColumn;

                    //sort column of the parent table, or its display column if none is defined
                    var colName = fkc.ParentTable.SortColumn ?? fkc.ParentTable.DisplayColumn;

                    // For a foreign key, sorts through the navigation property by the parent's
                    // sort column, or else its display column, e.g. row => row.Country.Name.
                    sortExpression = Expression.Lambda(Expression.Property(Expression.Property(row, sortColumn.Name), colName.Name), row);
                }
                else
                {
                    sortExpression = Expression.Lambda(Expression.Property(row, sortColumn.Name), row);
                }


                // Build the actual query in the form of
                // "query.OrderBy(row => row.ColumnName)" and then execute the
                // query by calling CreateQuery
                string methodCall = (table.SortDescending) ? "OrderByDescending" : "OrderBy";

                // The key type comes from the lambda body, as OrderBy<TSource, TKey> needs both
                // generic arguments.
                MethodCallExpression whereExpression = Expression.Call(typeof(Queryable), methodCall,
                    new Type[] { query.ElementType, sortExpression.Body.Type }, query.Expression, sortExpression);

                // Stays a provider query, so the ordering is done by the data source rather than
                // in memory.
                results = query.Provider.CreateQuery(whereExpression);
            }

            // query was of type IQueryable, so we have to return something
            // that implements that interface
            return results.AsQueryable();

        }
        #region ddl filter
        /// <summary>
        /// Filter overload, so the empty "select all" item is always added first.
        /// </summary>
        public static void FillListItemCollection(this MetaTable table, IEnumerable query, ListItemCollection listItemCollection)
        {
            FillListItemCollection(table, query, listItemCollection, true);
        }
        public static void FillListItemCollection(this MetaTable table, IEnumerable query, ListItemCollection listItemCollection, bool isFilter)
        {
            // Existing items are removed first, so repeated calls don't duplicate entries.
            listItemCollection.Clear();

            // When using DropDownLists as a filter in ListDetails.aspx, we want to include an
            // empty list item to represent "All", or "Don't care".
            if (isFilter) listItemCollection.Add(new ListItem(GlobalResource.InventoryResources.SelectAll, ""));

            // Enumerating runs the query. Each row gives its display string as text and its
            // primary key string as value.
            foreach (object row in query)
            {
                string displayString = table.GetDisplayString(row);
                string value = table.GetPrimaryKeyString(row);


                // We need to trim extra whitespace from some number/date formats so
                // the value matches the format in the Calendar.ascx UIHint.
                listItemCollection.Add(new ListItem(displayString, value.TrimEnd()));
            }
        }
        #endregion
    }
}
