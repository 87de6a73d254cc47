/*
 * Builds and runs a SELECT over the columns of the entity T as EntityMap lists them. Where and
 * OrderBy calls append to lists in the instance, and lambda conditions are translated to SQL text
 * on the spot. Every value a lambda holds becomes a numbered parameter in one shared
 * DynamicParameters set. The Find methods then render the text with ToSql and run it through the
 * connection, with conditions joined by AND and orderings by commas in the order they were added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;

namespace CYLATRO.Database
{
    /// <summary>
    /// A SELECT on the table of the entity <typeparamref name="T"/>, built from conditions and orderings and run by
    /// one of the Find methods. Values in the conditions go to the database as parameters.
    /// </summary>
    public class SelectQuery<T>
    {
        private readonly IDatabaseConnection _connection;
        private readonly EntityMap _map = EntityMap.Get(typeof(T));
        private readonly List<string> _conditions = new List<string>();
        private readonly List<string> _orderings = new List<string>();
        private readonly DynamicParameters _parameters = new DynamicParameters();
        /// <summary>
        /// This counter supplies the names p0, p1 and so on; it only grows, so every generated name
        /// in one query is distinct.
        /// </summary>
        private int _parameterCount;
        /// <summary>
        /// The table stays null until From is called, and ToSql then falls back to the entity's own
        /// table.
        /// </summary>
        private string _table;

        public SelectQuery(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>Adds a condition written as a lambda over the entity's properties.</summary>
        public SelectQuery<T> Where(Expression<Func<T, bool>> condition)
        {
            _conditions.Add(Condition(condition.Body));
            return this;
        }

        /// <summary>Adds a condition written in SQL with its parameters.</summary>
        public SelectQuery<T> Where(string condition, object parameters = null)
        {
            // The parentheses keep an OR inside the text from binding across the AND that joins
            // the conditions.
            _conditions.Add("(" + condition + ")");
            if (parameters != null)
            {
                _parameters.AddDynamicParams(parameters);
            }

            return this;
        }

        /// <summary>Reads from the given table (written as in SQL) instead of the entity's own.</summary>
        public SelectQuery<T> From(string table)
        {
            _table = table;
            return this;
        }

        public SelectQuery<T> OrderBy<TValue>(Expression<Func<T, TValue>> property)
        {
            _orderings.Add(Translate(property.Body));
            return this;
        }

        public SelectQuery<T> OrderByDesc<TValue>(Expression<Func<T, TValue>> property)
        {
            _orderings.Add(Translate(property.Body) + " DESC");
            return this;
        }

        public IList<T> FindAll() => Run(null).ToList();

        public T FindFirstOrDefault() => Run(1).FirstOrDefault();

        /// <summary>The one matching row; throws when there is none or more than one.</summary>
        public T FindSingle() => Run(2).Single();

        /// <summary>The one matching row, or the default where there is none; throws when there are more.</summary>
        public T FindSingleOrDefault() => Run(2).SingleOrDefault();

        /// <summary>The SQL text that the Find methods run.</summary>
        public string ToSql(int? top = null) =>
            "SELECT " + (top.HasValue ? $"TOP ({top.Value}) " : "")
            + string.Join(", ", _map.Properties.Select(p => $"[{EntityMap.Column(p)}]"))
            + " FROM " + (_table ?? _map.Table)
            + (_conditions.Count > 0 ? " WHERE " + string.Join(" AND ", _conditions) : "")
            + (_orderings.Count > 0 ? " ORDER BY " + string.Join(", ", _orderings) : "");

        /// <summary>
        /// Each Find call renders the SQL afresh and sends the whole parameter set, so one query
        /// object can run more than once.
        /// </summary>
        private IEnumerable<T> Run(int? top) => _connection.Query<T>(ToSql(top), _parameters);

        private string Translate(Expression expression)
        {
            // Example: x => x.Count > 3 && !x.Aktiv becomes ([count] > @p0 AND NOT ([aktiv] = 1))
            // with p0 = 3, where the bracketed names are whatever EntityMap maps the properties
            // to.
            switch (expression)
            {
                case UnaryExpression unary when unary.NodeType == ExpressionType.Not:
                    return "NOT (" + Condition(unary.Operand) + ")";
                // Conversions, such as the one around a nullable or enum operand, are dropped so
                // that the column itself is compared.
                case UnaryExpression unary when unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked:
                    return Translate(unary.Operand);
                case BinaryExpression binary when binary.NodeType == ExpressionType.AndAlso || binary.NodeType == ExpressionType.OrElse:
                    return "(" + Condition(binary.Left) + (binary.NodeType == ExpressionType.AndAlso ? " AND " : " OR ") + Condition(binary.Right) + ")";
                case BinaryExpression binary:
                    return Comparison(binary);
                case MemberExpression member when IsColumn(member):
                    return $"[{EntityMap.Column((PropertyInfo)member.Member)}]";
                case MethodCallExpression call:
                    return Call(call);
                default:
                    // Anything else, such as a captured local, is evaluated in C# and sent as a
                    // parameter.
                    return Parameter(Evaluate(expression));
            }
        }

        /// <summary>A boolean column standing alone is a condition on its value.</summary>
        private string Condition(Expression expression) =>
            expression is MemberExpression member && IsColumn(member) ? Translate(expression) + " = 1" : Translate(expression);

        private string Comparison(BinaryExpression binary)
        {
            // A side that uses no column and evaluates to null turns == into IS NULL and != into
            // IS NOT NULL, because = NULL never matches in SQL. Any other operator with a null
            // falls through to a plain comparison.
            bool leftNull = IsNull(binary.Left), rightNull = IsNull(binary.Right);
            if (leftNull || rightNull)
            {
                var operand = Translate(leftNull ? binary.Right : binary.Left);
                switch (binary.NodeType)
                {
                    case ExpressionType.Equal: return operand + " IS NULL";
                    case ExpressionType.NotEqual: return operand + " IS NOT NULL";
                }
            }

            string op;
            switch (binary.NodeType)
            {
                case ExpressionType.Equal: op = " = "; break;
                case ExpressionType.NotEqual: op = " <> "; break;
                case ExpressionType.LessThan: op = " < "; break;
                case ExpressionType.LessThanOrEqual: op = " <= "; break;
                case ExpressionType.GreaterThan: op = " > "; break;
                case ExpressionType.GreaterThanOrEqual: op = " >= "; break;
                // Any other binary node, such as arithmetic, cannot be translated and throws.
                default: throw new NotSupportedException($"Operator {binary.NodeType} in a condition on {typeof(T).Name}.");
            }

            return Translate(binary.Left) + op + Translate(binary.Right);
        }

        private string Call(MethodCallExpression call)
        {
            // Among string methods whose single argument uses a column, only IsNullOrEmpty and
            // IsNullOrWhiteSpace are mapped; IsNullOrWhiteSpace trims both ends to find blank
            // text.
            if (call.Method.DeclaringType == typeof(string) && call.Arguments.Count == 1 && UsesColumn(call.Arguments[0]))
            {
                var column = Translate(call.Arguments[0]);
                switch (call.Method.Name)
                {
                    case nameof(string.IsNullOrEmpty): return $"({column} IS NULL OR {column} = '')";
                    case nameof(string.IsNullOrWhiteSpace): return $"({column} IS NULL OR LTRIM(RTRIM({column})) = '')";
                }
            }

            if (call.Method.Name == nameof(Enumerable.Contains) && UsesColumn(call))
            {
                // List.Contains carries the list as its object, while Enumerable.Contains takes
                // the list as its first argument and the item as its second.
                var values = call.Object ?? call.Arguments[0];
                var item = call.Object == null ? call.Arguments[1] : call.Arguments[0];
                var list = ((IEnumerable)Evaluate(values) ?? new object[0]).Cast<object>().ToList();
                // An empty or null list gives 1 = 0, which matches nothing, since IN () is not
                // valid SQL. Otherwise the list goes as a single parameter, which Dapper expands
                // into one value each.
                return list.Count == 0 ? "1 = 0" : Translate(item) + " IN " + Parameter(list);
            }

            if (UsesColumn(call))
            {
                throw new NotSupportedException($"Method {call.Method.Name} in a condition on {typeof(T).Name}.");
            }

            // A call that uses no column, such as DateTime.Today.AddDays(-7), is run here and its
            // result is sent as a value.
            return Parameter(Evaluate(call));
        }

        private string Parameter(object value)
        {
            var name = "p" + _parameterCount++;
            _parameters.Add(name, value);
            return "@" + name;
        }

        /// <summary>
        /// x.Name is a column, but a field of a captured object is not, because its expression is a
        /// constant, so it is evaluated instead.
        /// </summary>
        private static bool IsColumn(MemberExpression member) =>
            member.Expression is ParameterExpression && member.Member is PropertyInfo;

        /// <summary>
        /// Returns true where any part of the tree refers to the lambda's parameter.
        /// </summary>
        private static bool UsesColumn(Expression expression)
        {
            var finder = new ParameterFinder();
            finder.Visit(expression);
            return finder.Found;
        }

        private static bool IsNull(Expression expression) =>
            !UsesColumn(expression) && Evaluate(expression) == null;

        /// <summary>
        /// Wraps the expression in a parameterless lambda and compiles it anew on each call.
        /// </summary>
        private static object Evaluate(Expression expression) =>
            Expression.Lambda(expression).Compile().DynamicInvoke();

        private sealed class ParameterFinder : ExpressionVisitor
        {
            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }
        }
    }
}
