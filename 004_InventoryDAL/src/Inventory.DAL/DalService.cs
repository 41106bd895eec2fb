/*
 * Provides static helpers over the entity model: building warehouse-prefixed codes, walking lazily
 * loaded references from issue and receiving records to their project warehouse, and producing
 * filters either as condition text or as LINQ expression trees. The two Load overloads fetch a
 * reference or collection from the store only when it is not yet loaded, and the lookup methods
 * chain them one link at a time. The expression builders turn sets of candidate values into one
 * predicate of equality tests joined with Or.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Objects.DataClasses;

[assembly: CLSCompliant(true)]
namespace Inventory.DAL
{
    public static class DalService
    {
        /// <summary>
        /// Uses the given project warehouse if there is one, otherwise loads it through the
        /// reference, which must then be non-null; the warehouse code found becomes the prefix, so
        /// code 42 with warehouse code "W1" gives "W1-000042".
        /// </summary>
        public static string GetFullCode(int code, ProjectWarehouse projectWarehouse, EntityReference<ProjectWarehouse> projectWarehouseReference)
        {
            Warehouse warehouse = null;
            EntityReference<Warehouse> warehouseReference = null;

            string prefix = "";

            if (projectWarehouse == null)
            {
                // Load runs only for a reference not loaded yet; a loaded one is read as it
                // stands.
                if (!projectWarehouseReference.IsLoaded)
                    projectWarehouseReference.Load();
                warehouse = projectWarehouseReference.Value.Warehouse;
                warehouseReference = projectWarehouseReference.Value.WarehouseReference;
            }
            else
            {
                warehouse = projectWarehouse.Warehouse;
                warehouseReference = projectWarehouse.WarehouseReference;
            }

            // A null navigation value means the warehouse is not in memory, so it is fetched
            // through its reference before Code is read.
            if (warehouse == null)
            {
                if (!warehouseReference.IsLoaded)
                    warehouseReference.Load();
                prefix = warehouseReference.Value.Code;
            }
            else
            {
                prefix = warehouse.Code;
            }

            // The six-digit zero padding happens here: 42 becomes "000042", while a number with
            // more digits keeps all of them.
            return DalService.GetFullCode(code.ToString("000000"), prefix);
        }

        public static string GetFullCode(string code, string warehouseCode)
        {
            // The format item leaves a string argument unchanged, so "42" with "W1" gives "W1-42";
            // padding comes only from the int overload.
            return warehouseCode + "-" + string.Format("{0:000000}", code);
        }

        /// <summary>
        /// Returns null for a null reference; otherwise the referenced issue record must exist
        /// after loading, because its project warehouse reference is read directly.
        /// </summary>
        public static ProjectWarehouse GetProjectWarehouse(EntityReference<IssuetoCC> entityReference)
        {
            if (entityReference == null)
                return null;

            IssuetoCC issuetoCC = entityReference.Value;
            if (issuetoCC == null)
            {
                if (!entityReference.IsLoaded)
                    entityReference.Load();

                issuetoCC = entityReference.Value;
            }

            // Loads the project warehouse link so the navigation property read next returns it
            // instead of null.
            Load(issuetoCC.ProjectWarehouseReference);

            return issuetoCC.ProjectWarehouse;
        }

        /// <summary>
        /// Queries the store only when the value is still null and the reference is not loaded, so
        /// a value already set in memory comes back without a round trip; a null reference gives
        /// null.
        /// </summary>
        public static T Load<T>(EntityReference<T> entityReference)
            where T : class, IEntityWithRelationships
        {
            if (entityReference == null)
                return null;

            if (entityReference.Value == null && !entityReference.IsLoaded)
                entityReference.Load();


            return entityReference.Value;
        }

        public static EntityCollection<T> Load<T>(EntityCollection<T> collection)
            where T : class, IEntityWithRelationships
        {
            // A null collection is returned as null; a loaded one is returned without reloading.
            if (collection != null && !collection.IsLoaded)
                collection.Load();

            return collection;
        }

        /// <summary>
        /// Follows receiving record to purchase order to project warehouse, loading each link as
        /// needed; the first missing link makes the result null.
        /// </summary>
        public static ProjectWarehouse GetProjectWarehouse(EntityReference<PORecieving> entityReference)
        {
            PORecieving poReceiving = Load(entityReference);

            PurchaseOrder purchaseOrder = null;
            ProjectWarehouse projectWarehouse = null;
            if (poReceiving != null)
            {
                purchaseOrder = Load(poReceiving.PurchaseOrderReference);
            }

            if (purchaseOrder != null)
            {
                projectWarehouse = Load(purchaseOrder.ProjectWarehouseReference);
            }
            return projectWarehouse;
        }

        public static string ConstructConditions(string feildName, List<string> values)
        {
            return ConstructConditions(feildName, values.ToArray());
        }

        /// <summary>
        /// Joins one equality per value with "or": field "ID" with values "3" and "5" gives "(ID =
        /// 3 or ID = 5)". Values are inserted as given.
        /// </summary>
        public static string ConstructConditions(string feildName, string[] values)
        {
            // An empty value list yields a condition that is never true, so the filter matches
            // nothing rather than everything.
            if (values.Length == 0)
                return "(1==2)";

            StringBuilder sb = new StringBuilder();
            sb.Append("(");
            for (int i = 0; i < values.Length; i++)
            {
                sb.AppendFormat("{0} = {1} or ", feildName, values[i]);
            }
            // Drops the four characters of the trailing " or " left after the last value.
            sb.Length -= 4;
            sb.Append(")");
            return sb.ToString();
        }

        #region BuildSecondContainsExpression
        /// <summary>
        /// The selector body must be an array initializer such as e =&gt; new int?[] { e.A, e.B },
        /// and values[i] holds the accepted values for array item i; values {1} and {2,3} give e
        /// =&gt; e.A == 1 | e.B == 2 | e.B == 3. Value sets beyond the array length are ignored.
        /// </summary>
        public static Expression<Func<TElement, bool>> BuildSecondContainsExpression<TElement>(Expression<Func<TElement, int?[]>> valueSelector, IEnumerable<int?>[] values)
        {
            if (null == valueSelector)
            {
                throw new ArgumentNullException("valueSelector");
            }
            if (null == values)
            {
                throw new ArgumentNullException("values");
            }
            ParameterExpression p = valueSelector.Parameters.Single();

            // With no value sets the predicate is constant false, built on a fresh parameter since
            // the selector's parameter is not referenced.
            if (!values.Any())
            {
                ParameterExpression q = Expression.Parameter(typeof(TElement), "e");
                var falsExpression = Expression.Constant(false, typeof(bool));

                return Expression.Lambda<Func<TElement, bool>>(falsExpression, q);
            }


            IEnumerable<Expression> equals = values[0].Select(value => (Expression)Expression.Equal(((NewArrayExpression)valueSelector.Body).Expressions[0], Expression.Constant(value, typeof(int?))));

            for (int i = 1; i <= (((NewArrayExpression)valueSelector.Body).Expressions.Count - 1); i++)
            {
                // The copy is needed because each Select runs only when Aggregate enumerates it;
                // capturing the loop variable would make every set compare against the array item
                // the loop ended on.
                int index = i;
                equals = equals.Union(values[i].Select(value => (Expression)Expression.Equal(((NewArrayExpression)valueSelector.Body).Expressions[index], Expression.Constant(value, typeof(int?)))));

                if (((NewArrayExpression)valueSelector.Body).Expressions.Count - 1 == i)
                {
                    break;
                }
            }

            // Combines the tests with non-short-circuit Or; if every value set is empty there is
            // nothing to combine and Aggregate throws.
            Expression body = equals.Aggregate<Expression>((accumulate, equal) => Expression.Or(accumulate, equal));
            return Expression.Lambda<Func<TElement, bool>>(body, p);
        }
        #endregion

        /// <summary>
        /// For selector x =&gt; x.ID and values 1 and 2 the result is x =&gt; (x.ID == 1) | (x.ID
        /// == 2).
        /// </summary>
        public static Expression<Func<TElement, bool>> BuildContainsExpression<TElement, TValue>(Expression<Func<TElement, TValue>> valueSelector, IEnumerable<TValue> values)
        {
            if (null == valueSelector)
            {
                throw new ArgumentNullException("valueSelector");
            }
            if (null == values)
            {
                throw new ArgumentNullException("values");
            }
            ParameterExpression p = valueSelector.Parameters.Single();

            // No values gives a constant false predicate, so a filter built from it matches
            // nothing.
            if (!values.Any())
            {
                ParameterExpression q = Expression.Parameter(typeof(TElement), "e");
                var falsExpression = Expression.Constant(false, typeof(bool));

                return Expression.Lambda<Func<TElement, bool>>(falsExpression, q);
            }

            IEnumerable<Expression> equals = values.Select(value => (Expression)Expression.Equal(valueSelector.Body, Expression.Constant(value, typeof(TValue))));
            Expression body = equals.Aggregate<Expression>((accumulate, equal) => Expression.Or(accumulate, equal));
            // Reuses the selector's own parameter because the selector body refers to it; a new
            // parameter would leave the body unbound.
            return Expression.Lambda<Func<TElement, bool>>(body, p);
        }

        /// <summary>
        /// Same construction for nullable int keys; the constants are typed int? so
        /// Expression.Equal gets operands of one type.
        /// </summary>
        public static Expression<Func<TElement, bool>> BuildContainsExpression<TElement>(Expression<Func<TElement, int?>> valueSelector, IEnumerable<int?> values)
        {
            if (null == valueSelector)
            {
                throw new ArgumentNullException("valueSelector");
            }
            if (null == values)
            {
                throw new ArgumentNullException("values");
            }
            ParameterExpression p = valueSelector.Parameters.Single();

            if (!values.Any())
            {
                ParameterExpression q = Expression.Parameter(typeof(TElement), "e");
                var falsExpression = Expression.Constant(false, typeof(bool));

                return Expression.Lambda<Func<TElement, bool>>(falsExpression, q);
            }

            IEnumerable<Expression> equals = values.Select(value => (Expression)Expression.Equal(valueSelector.Body, Expression.Constant(value, typeof(int?))));
            Expression body = equals.Aggregate<Expression>((accumulate, equal) => Expression.Or(accumulate, equal));
            return Expression.Lambda<Func<TElement, bool>>(body, p);
        }
    }
}
