// Stand-in for SQL Server's EF support (the SqlClient EF provider), running the model on PostgreSQL:
// writes PostgreSQL from EF's command trees.
using System;
using System.Collections.Generic;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace PostgreSqlEntityProvider
{
    /// <summary>
    /// Turns Entity Framework command trees into PostgreSQL text, recording the CLR types of the
    /// flattened result columns in columnTypes. Query trees go through Rel, which builds Select
    /// objects that Render turns into SELECT statements; insert, update and delete trees go through
    /// Modification. Rel folds filters, projections, sorts and paging into one Select while that
    /// Select's flags allow it, and otherwise Seal wraps it as a derived table so the next step
    /// applies outside it. Structured values travel as Row trees whose leaves are SQL text. The
    /// vars dictionary maps each binding variable to its Row, so an input must be bound before any
    /// expression that references its variable is translated. Aliases come from a per-instance
    /// counter, and Generate starts a fresh generator for each tree.
    /// </summary>
    internal sealed class SqlGenerator
    {
        // The value of a structured expression: member name -> SQL text (string) or a nested Row.
        private sealed class Row : List<KeyValuePair<string, object>>
        {
            public object this[string name] { get { return this.First(m => m.Key == name).Value; } }
            public void Add(string name, object value) { Add(new KeyValuePair<string, object>(name, value)); }
        }

        // One SELECT being built; Row is its output in terms of the FROM clause.
        private sealed class Select
        {
            public string From, GroupBy, Limit, Offset;
            public object Row;
            public bool Projected, Distinct, Grouped, Joined, WithTies;
            public readonly List<string> Where = new List<string>();
            public List<KeyValuePair<string, string>> OrderBy = new List<KeyValuePair<string, string>>(); // expression, direction

            public bool CanFilter { get { return !Projected && CanProject && Limit == null && Offset == null; } }
            public bool CanProject { get { return !Distinct && !Grouped; } }
            public bool IsPlain { get { return CanFilter && Where.Count == 0; } }
        }

        private readonly Dictionary<string, object> vars = new Dictionary<string, object>();
        private int aliasCount;

        internal static string Generate(DbCommandTree tree, List<Type> columnTypes)
        {
            var g = new SqlGenerator();
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                AddClrTypes(query.Query.ResultType, columnTypes);
                return g.Render(g.Rel(query.Query), new List<string>(), null, true);
            }
            var dml = tree as DbModificationCommandTree;
            // Only query and modification trees are handled here, so a function command tree
            // throws NotSupportedException; SQL Server's provider turns such a tree into a stored
            // procedure call instead.
            if (dml == null) throw new NotSupportedException(tree.GetType().Name + " is not supported.");
            return g.Modification(dml, columnTypes);
        }

        // The CLR types of the flattened columns of a result type, in column order.
        private static void AddClrTypes(TypeUsage type, List<Type> types)
        {
            var collection = type.EdmType as CollectionType;
            if (collection != null) { AddClrTypes(collection.TypeUsage, types); return; }
            var primitive = type.EdmType as PrimitiveType;
            if (primitive != null) { types.Add(primitive.ClrEquivalentType); return; }
            foreach (EdmMember member in ((StructuralType)type.EdmType).Members)
                if (member is EdmProperty) AddClrTypes(member.TypeUsage, types);
        }

        #region Statements

        private string Modification(DbModificationCommandTree tree, List<Type> columnTypes)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            string alias = NewAlias(), sql;
            vars[tree.Target.VariableName] = TableRow(set, alias);
            string target = TableName(set) + " AS " + alias;
            Func<DbModificationClause, string> column = c => Quote(((DbPropertyExpression)((DbSetClause)c).Property).Property.Name);
            Func<DbModificationClause, string> value = c => Scalar(((DbSetClause)c).Value);
            DbExpression returning;
            var insert = tree as DbInsertCommandTree;
            var update = tree as DbUpdateCommandTree;
            if (insert != null)
            {
                sql = "INSERT INTO " + target + (insert.SetClauses.Count == 0 ? " DEFAULT VALUES"
                    : " (" + string.Join(", ", insert.SetClauses.Select(column)) + ") VALUES (" + string.Join(", ", insert.SetClauses.Select(value)) + ")");
                returning = insert.Returning;
            }
            else if (update != null)
            {
                string key = Quote(((EntityType)set.ElementType).KeyMembers[0].Name);
                string sets = update.SetClauses.Count == 0 ? key + " = " + alias + "." + key
                    : string.Join(", ", update.SetClauses.Select(c => column(c) + " = " + value(c)));
                sql = "UPDATE " + target + " SET " + sets + " WHERE " + Scalar(update.Predicate);
                returning = update.Returning;
            }
            else
            {
                sql = "DELETE FROM " + target + " WHERE " + Scalar(((DbDeleteCommandTree)tree).Predicate);
                returning = null;
            }
            if (returning != null)
            {
                AddClrTypes(returning.ResultType, columnTypes);
                sql += " RETURNING " + string.Join(", ", ((Row)Value(returning)).Select(m => m.Value + " AS " + Quote(m.Key)));
            }
            return sql;
        }

        // SELECT text for s; names receives the output column names. With orderColumns, the sort keys
        // become extra columns (so that an outer query can keep the order).
        private string Render(Select s, List<string> names, List<string> orderColumns, bool withOrder)
        {
            var columns = new List<string>();
            var leaves = new List<KeyValuePair<string, string>>();
            Leaves(s.Row, "C1", leaves);
            var taken = new HashSet<string>();
            Func<string, string, string> column = (expression, baseName) =>
            {
                string name = baseName;
                for (int i = 1; !taken.Add(name); i++) name = baseName + "_" + i;
                columns.Add(expression + " AS " + Quote(name));
                return name;
            };
            foreach (var leaf in leaves) names.Add(column(leaf.Value, leaf.Key));
            if (orderColumns != null) foreach (var key in s.OrderBy) orderColumns.Add(column(key.Key, "o"));
            string sql = "SELECT " + (s.Distinct ? "DISTINCT " : "") + (columns.Count == 0 ? "1" : string.Join(", ", columns));
            if (s.From != null) sql += " FROM " + s.From;
            if (s.Where.Count > 0) sql += " WHERE " + string.Join(" AND ", s.Where);
            if (s.GroupBy != null) sql += " GROUP BY " + s.GroupBy;
            if (s.OrderBy.Count > 0 && (withOrder || s.Limit != null || s.Offset != null)) sql += " ORDER BY " + string.Join(", ", s.OrderBy.Select(k => k.Key + k.Value));
            if (s.WithTies) return sql + (s.Offset != null ? " OFFSET " + s.Offset + " ROWS" : "") + " FETCH FIRST (" + s.Limit + ") ROWS WITH TIES";
            if (s.Limit != null) sql += " LIMIT " + s.Limit;
            if (s.Offset != null) sql += " OFFSET " + s.Offset;
            return sql;
        }

        private static void Leaves(object value, string name, List<KeyValuePair<string, string>> leaves)
        {
            var row = value as Row;
            if (row == null) leaves.Add(new KeyValuePair<string, string>(name, (string)value));
            else foreach (var member in row) Leaves(member.Value, member.Key, leaves);
        }

        // The same shape as value, each leaf (in column order) replaced by leaf(index).
        private static object Remap(object value, Func<int, string> leaf, ref int index)
        {
            var row = value as Row;
            if (row == null) return leaf(index++);
            var result = new Row();
            foreach (var member in row) result.Add(member.Key, Remap(member.Value, leaf, ref index));
            return result;
        }

        // Wraps s as a derived table; with keepOrder its sort order moves to the outer query.
        private Select Seal(Select s, bool keepOrder)
        {
            var names = new List<string>();
            var orderColumns = keepOrder ? new List<string>() : null;
            string alias = NewAlias();
            var sealedSelect = new Select { From = "(" + Render(s, names, orderColumns, false) + ") AS " + alias };
            int index = 0;
            sealedSelect.Row = Remap(s.Row, i => alias + "." + Quote(names[i]), ref index);
            if (keepOrder)
                for (int i = 0; i < orderColumns.Count; i++)
                    sealedSelect.OrderBy.Add(new KeyValuePair<string, string>(alias + "." + Quote(orderColumns[i]), s.OrderBy[i].Value));
            return sealedSelect;
        }

        #endregion

        #region Relational expressions

        private Select Rel(DbExpression e)
        {
            Select s;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    string alias = NewAlias();
                    return new Select { From = TableName(set) + " AS " + alias, Row = TableRow(set, alias) };
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    s = Input(filter.Input, x => x.CanFilter, true);
                    s.Where.Add(Scalar(filter.Predicate));
                    return s;
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    s = Input(project.Input, x => !x.Projected && x.CanProject, true);
                    s.Row = Value(project.Projection);
                    s.Projected = true;
                    return s;
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    s = Input(sort.Input, x => x.CanFilter, false);
                    s.OrderBy = SortKeys(sort.SortOrder);
                    return s;
                case DbExpressionKind.Skip:
                    var skip = (DbSkipExpression)e;
                    s = Input(skip.Input, x => x.CanFilter, false);
                    s.OrderBy = SortKeys(skip.SortOrder);
                    s.Offset = Scalar(skip.Count);
                    return s;
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    s = Rel(limit.Argument);
                    if (s.Limit != null) s = Seal(s, true);
                    s.Limit = Scalar(limit.Limit);
                    s.WithTies = limit.WithTies;
                    return s;
                case DbExpressionKind.Distinct:
                    s = Rel(((DbDistinctExpression)e).Argument);
                    if (s.Limit != null || s.Offset != null) s = Seal(s, false);
                    s.Distinct = s.Projected = true;
                    s.OrderBy.Clear();
                    return s;
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    var join = (DbJoinExpression)e;
                    string left = FromItem(join.Left), right = FromItem(join.Right);
                    string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    return Joined(left + kind + right + " ON " + Scalar(join.JoinCondition), join.Left, join.Right);
                case DbExpressionKind.CrossJoin:
                    var cross = (DbCrossJoinExpression)e;
                    return Joined(string.Join(" CROSS JOIN ", cross.Inputs.Select(FromItem)), cross.Inputs.ToArray());
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    var apply = (DbApplyExpression)e;
                    string input = FromItem(apply.Input);
                    s = Seal(Rel(apply.Apply.Expression), false);
                    vars[apply.Apply.VariableName] = s.Row;
                    return Joined(input + (e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + s.From : " LEFT OUTER JOIN LATERAL " + s.From + " ON TRUE"), apply.Input, apply.Apply);
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    var binary = (DbBinaryExpression)e;
                    string op = e.ExpressionKind == DbExpressionKind.UnionAll ? "UNION ALL" : e.ExpressionKind == DbExpressionKind.Intersect ? "INTERSECT" : "EXCEPT";
                    s = Rel(binary.Left);
                    var names = new List<string>();
                    return Derived("(" + Render(s, names, null, false) + ") " + op + " (" + Render(Rel(binary.Right), new List<string>(), null, false) + ")", s.Row, names);
                case DbExpressionKind.NewInstance:
                    var only = ((DbNewInstanceExpression)e).Arguments.Count == 1 ? ((DbNewInstanceExpression)e).Arguments[0] as DbElementExpression : null;
                    if (only != null)
                    {
                        s = Rel(only.Argument);
                        if (s.Limit != null) s = Seal(s, true);
                        s.Limit = "1";
                        return s;
                    }
                    var elementType = ((CollectionType)e.ResultType.EdmType).TypeUsage;
                    var rows = ((DbNewInstanceExpression)e).Arguments.Select(Value).ToList();
                    if (rows.Count == 0) rows.Add(NullValue(elementType));
                    names = new List<string>();
                    string sql = string.Join(" UNION ALL ", rows.Select((r, i) => Render(new Select { Row = r }, i == 0 ? names : new List<string>(), null, false)));
                    return Derived(((DbNewInstanceExpression)e).Arguments.Count == 0 ? sql + " WHERE FALSE" : sql, rows[0], names);
                default:
                    throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported as a relational input.");
            }
        }

        private Select Input(DbExpressionBinding binding, Func<Select, bool> fits, bool keepOrder)
        {
            var s = Rel(binding.Expression);
            if (!fits(s)) s = Seal(s, keepOrder);
            vars[binding.VariableName] = s.Row;
            return s;
        }

        // A FROM item for a join or apply input, with its variable bound.
        private string FromItem(DbExpressionBinding binding)
        {
            var s = Rel(binding.Expression);
            if (!s.IsPlain) s = Seal(s, false);
            vars[binding.VariableName] = s.Row;
            return s.Joined ? "(" + s.From + ")" : s.From;
        }

        private Select Joined(string from, params DbExpressionBinding[] inputs)
        {
            var row = new Row();
            foreach (var input in inputs) row.Add(input.VariableName, vars[input.VariableName]);
            return new Select { From = from, Row = row, Joined = true };
        }

        private Select Derived(string sql, object shape, List<string> names)
        {
            string alias = NewAlias();
            int index = 0;
            return new Select { From = "(" + sql + ") AS " + alias, Row = Remap(shape, i => alias + "." + Quote(names[i]), ref index) };
        }

        // SELECT keys, aggregates FROM (SELECT key and argument columns FROM input) GROUP BY keys.
        private Select GroupBy(DbGroupByExpression e)
        {
            var s = Rel(e.Input.Expression);
            if (!s.CanProject) s = Seal(s, false);
            vars[e.Input.VariableName] = vars[e.Input.GroupVariableName] = s.Row;
            var properties = ((RowType)((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType).Properties;
            string alias = NewAlias();
            var inner = new Row();
            var row = new Row();
            var keys = new List<string>();
            int i = 0;
            foreach (var key in e.Keys)
            {
                inner.Add("k" + i, Scalar(key));
                keys.Add(alias + "." + Quote("k" + i));
                row.Add(properties[i].Name, keys[keys.Count - 1]);
                i++;
            }
            foreach (var aggregate in e.Aggregates)
            {
                inner.Add("a" + i, Scalar(aggregate.Arguments[0]));
                row.Add(properties[i].Name, Aggregate(aggregate, alias + "." + Quote("a" + i)));
                i++;
            }
            s.Row = inner;
            s.Projected = true;
            return new Select
            {
                From = "(" + Render(s, new List<string>(), null, false) + ") AS " + alias,
                Row = row, Projected = true, Grouped = true,
                GroupBy = keys.Count == 0 ? null : string.Join(", ", keys)
            };
        }

        private static string Aggregate(DbAggregate aggregate, string argument)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null) throw new NotSupportedException("Group aggregates are not supported.");
            string name = function.Function.Name, sql;
            switch (function.Function.NamespaceName == "Edm" ? name : "")
            {
                case "Count": case "BigCount": sql = "COUNT"; break;
                case "Sum": case "Avg": case "Min": case "Max": sql = name.ToUpperInvariant(); break;
                case "StDev": sql = "STDDEV_SAMP"; break;
                case "StDevP": sql = "STDDEV_POP"; break;
                case "Var": sql = "VAR_SAMP"; break;
                case "VarP": sql = "VAR_POP"; break;
                default: sql = name; break;
            }
            sql += "(" + (function.Distinct ? "DISTINCT " : "") + argument + ")";
            if (name == "Avg" && IsIntegral(aggregate.ResultType)) sql = "TRUNC(" + sql + ")";
            return "CAST(" + sql + " AS " + PgType(aggregate.ResultType) + ")";
        }

        // SQL Server sorts NULLs first. A constant key orders nothing (and PostgreSQL would read it as a column number).
        private List<KeyValuePair<string, string>> SortKeys(IEnumerable<DbSortClause> keys)
        {
            return keys.Where(k => !(k.Expression is DbConstantExpression)).Select(k => new KeyValuePair<string, string>(Scalar(k.Expression), k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")).ToList();
        }

        #endregion

        #region Scalar expressions

        // A scalar as SQL text, or a Row for structured values.
        private object Value(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    return vars[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return ((Row)Value(property.Instance))[property.Property.Name];
                case DbExpressionKind.Null:
                    return NullValue(e.ResultType);
                case DbExpressionKind.NewInstance:
                    if (e.ResultType.EdmType is CollectionType) break;
                    var row = new Row();
                    var arguments = ((DbNewInstanceExpression)e).Arguments;
                    var members = ((StructuralType)e.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
                    for (int i = 0; i < arguments.Count; i++) row.Add(members[i].Name, Value(arguments[i]));
                    return row;
                case DbExpressionKind.Element:
                    var s = Rel(((DbElementExpression)e).Argument);
                    var names = new List<string>();
                    string sql = Render(s, names, null, true);
                    if (e.ResultType.EdmType is PrimitiveType) return "(" + sql + ")"; // a one-column row read as its value
                    int index = 0;
                    return Remap(s.Row, i => names.Count == 1 ? "(" + sql + ")" : "(SELECT e." + Quote(names[i]) + " FROM (" + sql + ") AS e)", ref index);
            }
            return Scalar(e);
        }

        private object NullValue(TypeUsage type)
        {
            if (type.EdmType is PrimitiveType) return "CAST(NULL AS " + PgType(type) + ")";
            var row = new Row();
            foreach (var member in ((StructuralType)type.EdmType).Members.OfType<EdmProperty>()) row.Add(member.Name, NullValue(member.TypeUsage));
            return row;
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant: return Literal(((DbConstantExpression)e).Value);
                case DbExpressionKind.ParameterReference: return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Equals: return Binary(e, "=");
                case DbExpressionKind.NotEquals: return Binary(e, "<>");
                case DbExpressionKind.LessThan: return Binary(e, "<");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, "<=");
                case DbExpressionKind.GreaterThan: return Binary(e, ">");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, ">=");
                case DbExpressionKind.And: return Binary(e, "AND");
                case DbExpressionKind.Or: return Binary(e, "OR");
                case DbExpressionKind.Plus: return Binary(e, PrimitiveKind(e.ResultType) == PrimitiveTypeKind.String ? "||" : "+");
                case DbExpressionKind.Minus: return Binary(e, "-");
                case DbExpressionKind.Multiply: return Binary(e, "*");
                case DbExpressionKind.Divide: return Binary(e, "/");
                case DbExpressionKind.Modulo: return Binary(e, "%");
                case DbExpressionKind.Not: return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.UnaryMinus: return "(- " + Scalar(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.IsNull:
                    var operand = ((DbIsNullExpression)e).Argument;
                    string sql = Scalar(operand);
                    return "(" + (operand is DbParameterReferenceExpression ? "CAST(" + sql + " AS " + PgType(operand.ResultType) + ")" : sql) + " IS NULL)";
                case DbExpressionKind.Cast:
                    // SQL Server truncates where PostgreSQL rounds to an integer.
                    var argument = ((DbCastExpression)e).Argument;
                    var from = PrimitiveKind(argument.ResultType);
                    bool truncate = IsIntegral(e.ResultType) && (from == PrimitiveTypeKind.Decimal || from == PrimitiveTypeKind.Double || from == PrimitiveTypeKind.Single);
                    return "CAST(" + (truncate ? "trunc(" + Scalar(argument) + ")" : Scalar(argument)) + " AS " + PgType(e.ResultType) + ")";
                case DbExpressionKind.Like:
                    var like = (DbLikeExpression)e;
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern) + " ESCAPE " + (like.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : Scalar(like.Escape)) + ")";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[i]))) + " ELSE " + Scalar(c.Else) + " END";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Render(Rel(((DbIsEmptyExpression)e).Argument), new List<string>(), null, false) + "))";
                case DbExpressionKind.Any:
                case DbExpressionKind.All:
                    var quantifier = (DbQuantifierExpression)e;
                    var s = Input(quantifier.Input, x => x.CanFilter, false);
                    string predicate = Scalar(quantifier.Predicate);
                    s.Where.Add(e.ExpressionKind == DbExpressionKind.Any ? predicate : "(NOT " + predicate + ")");
                    return "(" + (e.ExpressionKind == DbExpressionKind.Any ? "" : "NOT ") + "EXISTS (" + Render(s, new List<string>(), null, false) + "))";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                case DbExpressionKind.VariableReference:
                case DbExpressionKind.Property:
                case DbExpressionKind.Null:
                case DbExpressionKind.NewInstance:
                case DbExpressionKind.Element:
                    var value = Value(e) as string;
                    if (value != null) return value;
                    break;
            }
            throw new NotSupportedException("Expression " + e.ExpressionKind + " is not supported.");
        }

        private string Binary(DbExpression e, string op)
        {
            var b = e as DbBinaryExpression;
            var arguments = b != null ? new[] { b.Left, b.Right } : ((DbArithmeticExpression)e).Arguments.ToArray();
            return "(" + Scalar(arguments[0]) + " " + op + " " + Scalar(arguments[1]) + ")";
        }

        private string Function(DbFunctionExpression e)
        {
            var a = e.Arguments.Select(Scalar).ToList();
            var f = e.Function;
            if (f.NamespaceName != "Edm")
            {
                MetadataProperty builtIn;
                bool isBuiltIn = f.MetadataProperties.TryGetValue("BuiltInAttribute", false, out builtIn) && true.Equals(builtIn.Value);
                return (isBuiltIn ? f.Name : Quote(f.Name)) + "(" + string.Join(", ", a) + ")";
            }
            switch (f.Name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                // SQL Server's default collation compares text case-insensitively
                case "Contains": return Match(e, a, "%", "%", "(strpos(lower(" + a[0] + "), lower(" + a[1] + ")) > 0)");
                case "StartsWith": return Match(e, a, "", "%", "(strpos(lower(" + a[0] + "), lower(" + a[1] + ")) = 1)");
                case "EndsWith": return Match(e, a, "%", "", "(lower(right(" + a[0] + ", length(" + a[1] + "))) = lower(" + a[1] + "))");
                case "IndexOf": return "strpos(lower(" + a[1] + "), lower(" + a[0] + "))";
                case "Length": return "length(rtrim(" + a[0] + "))";
                case "Substring": return "substr(" + a[0] + ", CAST(" + a[1] + " AS int4), CAST(" + a[2] + " AS int4))";
                case "Left": case "Right": return f.Name.ToLowerInvariant() + "(" + a[0] + ", CAST(" + a[1] + " AS int4))";
                case "LTrim": case "RTrim": case "Reverse": case "Replace":
                case "Abs": case "Ceiling": case "Floor": case "Power":
                    return f.Name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Year": case "Month": case "Day": case "Hour": case "Minute":
                    return "CAST(EXTRACT(" + f.Name.ToUpperInvariant() + " FROM " + a[0] + ") AS int4)";
                case "Second": return "CAST(FLOOR(EXTRACT(SECOND FROM " + a[0] + ")) AS int4)";
                case "Millisecond": return "(CAST(FLOOR(EXTRACT(MILLISECONDS FROM " + a[0] + ")) AS int4) % 1000)";
                case "DayOfYear": return "CAST(EXTRACT(DOY FROM " + a[0] + ") AS int4)";
                case "GetTotalOffsetMinutes": return "CAST(EXTRACT(TIMEZONE FROM " + a[0] + ") / 60 AS int4)";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(NOW() AT TIME ZONE 'UTC')";
                case "CurrentDateTimeOffset": return "NOW()";
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "CreateDateTime": return "make_timestamp(" + string.Join(", ", a) + ")";
                case "CreateTime": return "make_time(" + string.Join(", ", a) + ")";
                case "AddYears": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 year')";
                case "AddMonths": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 month')";
                case "AddDays": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 day')";
                case "AddHours": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 hour')";
                case "AddMinutes": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 minute')";
                case "AddSeconds": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 second')";
                case "AddMilliseconds": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 millisecond')";
                case "AddMicroseconds": return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 microsecond')";
                case "AddNanoseconds": return "(" + a[0] + " + " + a[1] + " / 1000 * INTERVAL '1 microsecond')";
                case "DiffYears": return "CAST(EXTRACT(YEAR FROM " + a[1] + ") - EXTRACT(YEAR FROM " + a[0] + ") AS int4)";
                case "DiffMonths": return "CAST((EXTRACT(YEAR FROM " + a[1] + ") - EXTRACT(YEAR FROM " + a[0] + ")) * 12 + EXTRACT(MONTH FROM " + a[1] + ") - EXTRACT(MONTH FROM " + a[0] + ") AS int4)";
                case "DiffDays": return Diff(a, "day", "/ 86400");
                case "DiffHours": return Diff(a, "hour", "/ 3600");
                case "DiffMinutes": return Diff(a, "minute", "/ 60");
                case "DiffSeconds": return Diff(a, "second", "");
                case "DiffMilliseconds": return Diff(a, "milliseconds", "* 1000");
                case "DiffMicroseconds": return Diff(a, "microseconds", "* 1000000");
                case "DiffNanoseconds": return Diff(a, "microseconds", "* 1000000000");
                case "Round": return "CAST(round(CAST(" + a[0] + " AS numeric)" + (a.Count > 1 ? ", " + a[1] : "") + ") AS " + PgType(e.ResultType) + ")";
                case "Truncate": return "CAST(trunc(CAST(" + a[0] + " AS numeric), " + a[1] + ") AS " + PgType(e.ResultType) + ")";
                case "NewGuid": return "gen_random_uuid()";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor": return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot": return "(~ " + a[0] + ")";
            }
            throw new NotSupportedException("The function Edm." + f.Name + " is not supported.");
        }

        // Contains, StartsWith and EndsWith: LIKE for a constant, otherwise the fallback.
        private static string Match(DbFunctionExpression e, List<string> a, string before, string after, string fallback)
        {
            var constant = e.Arguments[1] as DbConstantExpression;
            if (constant == null) return fallback;
            return "(" + a[0] + " ILIKE " + Literal(before + PostgreSqlProviderManifest.EscapeLike((string)constant.Value) + after) + " ESCAPE '~')";
        }

        // Counts unit boundaries crossed between the two arguments, as SQL Server's DATEDIFF does.
        private static string Diff(List<string> a, string unit, string scale)
        {
            return "CAST((EXTRACT(EPOCH FROM date_trunc('" + unit + "', " + a[1] + ")) - EXTRACT(EPOCH FROM date_trunc('" + unit + "', " + a[0] + "))) " + scale + " AS int4)";
        }

        #endregion

        #region Names, literals, types

        private string NewAlias() { return Quote("t" + ++aliasCount); }

        /// <summary>
        /// Identifiers are wrapped in double quotes, with any inner quote doubled, whereas SQL
        /// Server's provider wraps them in square brackets.
        /// </summary>
        internal static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        private static string TableName(EntitySetBase set)
        {
            string definingQuery = Metadata(set, "DefiningQuery");
            if (definingQuery != null) return "(" + definingQuery + ")";
            return Quote(Metadata(set, "Schema") ?? set.EntityContainer.Name) + "." + Quote(Metadata(set, "Table") ?? set.Name);
        }

        private static string Metadata(MetadataItem item, string name)
        {
            MetadataProperty property;
            return item.MetadataProperties.TryGetValue(name, false, out property) ? property.Value as string : null;
        }

        private static Row TableRow(EntitySetBase set, string alias)
        {
            var row = new Row();
            foreach (var property in ((EntityType)set.ElementType).Properties) row.Add(property.Name, alias + "." + Quote(property.Name));
            return row;
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case null: return "NULL";
                // Strings become plain quoted literals, whereas SQL Server's provider writes
                // Unicode strings with the N prefix.
                case string s: return "'" + s.Replace("'", "''") + "'";
                // Booleans become TRUE and FALSE, whereas SQL Server's provider writes 1 or 0 cast
                // to bit.
                case bool b: return b ? "TRUE" : "FALSE";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                case long l: return "CAST(" + l.ToString(CultureInfo.InvariantCulture) + " AS int8)";
                case short h: return "CAST(" + h.ToString(CultureInfo.InvariantCulture) + " AS int2)";
                case byte y: return "CAST(" + y.ToString(CultureInfo.InvariantCulture) + " AS int2)";
                case sbyte y: return "CAST(" + y.ToString(CultureInfo.InvariantCulture) + " AS int2)";
                case decimal m: return "CAST(" + m.ToString(CultureInfo.InvariantCulture) + " AS numeric)";
                case double d: return "CAST('" + d.ToString("R", CultureInfo.InvariantCulture) + "' AS float8)";
                case float f: return "CAST('" + f.ToString("R", CultureInfo.InvariantCulture) + "' AS float4)";
                case DateTime t: return "TIMESTAMP '" + t.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case DateTimeOffset o: return "TIMESTAMPTZ '" + o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture) + "'";
                case TimeSpan t: return "TIME '" + t.ToString(@"hh\:mm\:ss\.ffffff", CultureInfo.InvariantCulture) + "'";
                case Guid g: return "CAST('" + g.ToString() + "' AS uuid)";
                // Byte arrays become a hex string cast to bytea, whereas SQL Server's provider
                // writes a 0x binary literal.
                case byte[] bytes: return "CAST('\\x" + BitConverter.ToString(bytes).Replace("-", "") + "' AS bytea)";
            }
            throw new NotSupportedException("Constants of type " + value.GetType() + " are not supported.");
        }

        private static PrimitiveTypeKind PrimitiveKind(TypeUsage type) { return ((PrimitiveType)type.EdmType).PrimitiveTypeKind; }

        private static bool IsIntegral(TypeUsage type)
        {
            var kind = PrimitiveKind(type);
            return kind == PrimitiveTypeKind.Int32 || kind == PrimitiveTypeKind.Int64 || kind == PrimitiveTypeKind.Int16 || kind == PrimitiveTypeKind.Byte || kind == PrimitiveTypeKind.SByte;
        }

        // The PostgreSQL type for casts and typed NULLs (strings as text, also for citext columns).
        internal static string PgType(TypeUsage type)
        {
            switch (PrimitiveKind(type))
            {
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Guid: return "uuid";
            }
            throw new NotSupportedException("The type " + type.EdmType.Name + " is not supported.");
        }

        #endregion
    }
}
