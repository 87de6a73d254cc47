using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Persistence
{
    /// <summary>
    /// Runs queries over the tables of the Wawi database (SQL Server): the Where conditions laid directly on a table
    /// become the WHERE of its one SELECT (<see cref="SelectQuery{T}" />, values as parameters); a condition SQL can't
    /// take (e.g. a method of a column) and the rest of the query (joins, orderings, projections) run over the rows read.
    /// </summary>
    public class DatabaseQueryProvider : IQueryProvider
    {
        private static readonly MethodInfo ReadMethod = typeof(DatabaseQueryProvider).GetMethod(nameof(Read), BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public DatabaseQueryProvider(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// All rows of the table of <typeparamref name="T" /> as a query.
        /// </summary>
        public IQueryable<T> Table<T>() => new DatabaseQuery<T>(this, null);

        public IQueryable CreateQuery(Expression expression) =>
            (IQueryable)Activator.CreateInstance(typeof(DatabaseQuery<>).MakeGenericType(expression.Type.GetGenericArguments().Last()), this, expression);

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new DatabaseQuery<TElement>(this, expression);

        public object Execute(Expression expression) => Expression.Lambda(new TableReader(this).Visit(expression)).Compile().DynamicInvoke();

        public TResult Execute<TResult>(Expression expression) => (TResult)Execute(expression);

        /// <summary>
        /// The rows of the table of <typeparamref name="T" /> that match the conditions: those that SQL takes go to the
        /// database, the others are applied to the rows read.
        /// </summary>
        private IQueryable<T> Read<T>(IEnumerable<LambdaExpression> conditions)
        {
            var inMemory = new List<Expression<Func<T, bool>>>();
            IList<T> rows;
            using (var connection = _connectionFactory())
            {
                var select = new SelectQuery<T>(connection);
                foreach (var part in conditions.SelectMany(Conjuncts))
                {
                    var condition = Expression.Lambda<Func<T, bool>>(part.Body, part.Parameters);
                    try
                    {
                        select.Where(condition);
                    }
                    catch (Exception e) when (e is NotSupportedException || e is InvalidOperationException)
                    {
                        inMemory.Add(condition);
                    }
                }

                rows = select.FindAll();
            }

            return inMemory.Aggregate(rows.AsQueryable(), (query, condition) => query.Where(condition));
        }

        /// <summary>
        /// The parts of a condition joined by "and", each on its own, with the conditions it invokes (e.g. the filters
        /// a filter manager combines) written out, so that SQL takes each part it can.
        /// </summary>
        private static IEnumerable<LambdaExpression> Conjuncts(LambdaExpression condition)
        {
            return Split(new InvocationInliner().Visit(condition.Body)).Select(part => Expression.Lambda(part, condition.Parameters));
        }

        private static IEnumerable<Expression> Split(Expression expression) =>
            expression is BinaryExpression and && and.NodeType == ExpressionType.AndAlso ? Split(and.Left).Concat(Split(and.Right)) : new[] { expression };

        /// <summary>
        /// Writes out the invocation of a condition given as an expression, its parameters replaced by the arguments.
        /// </summary>
        private sealed class InvocationInliner : ExpressionVisitor
        {
            private readonly Dictionary<ParameterExpression, Expression> _arguments = new Dictionary<ParameterExpression, Expression>();

            protected override Expression VisitInvocation(InvocationExpression node)
            {
                if (!(node.Expression is LambdaExpression lambda))
                {
                    return base.VisitInvocation(node);
                }

                for (var i = 0; i < lambda.Parameters.Count; i++)
                {
                    _arguments[lambda.Parameters[i]] = Visit(node.Arguments[i]);
                }

                return Visit(lambda.Body);
            }

            protected override Expression VisitParameter(ParameterExpression node) =>
                _arguments.TryGetValue(node, out var argument) ? argument : node;
        }

        /// <summary>
        /// Puts the rows read in the place of each table of the query, with the conditions laid directly on it.
        /// </summary>
        private sealed class TableReader : ExpressionVisitor
        {
            private readonly DatabaseQueryProvider _provider;

            public TableReader(DatabaseQueryProvider provider)
            {
                _provider = provider;
            }

            protected override Expression VisitMethodCall(MethodCallExpression node)
            {
                var conditions = new List<LambdaExpression>();
                Expression source = node;
                while (source is MethodCallExpression call && call.Method.DeclaringType == typeof(Queryable) && call.Method.Name == nameof(Queryable.Where)
                       && call.Arguments[1] is UnaryExpression quote && quote.Operand is LambdaExpression condition && condition.Parameters.Count == 1)
                {
                    conditions.Insert(0, condition);
                    source = call.Arguments[0];
                }

                return conditions.Count > 0 && IsTable(source) ? Rows(source, conditions) : base.VisitMethodCall(node);
            }

            protected override Expression VisitConstant(ConstantExpression node) =>
                IsTable(node) ? Rows(node, Enumerable.Empty<LambdaExpression>()) : node;

            private bool IsTable(Expression expression) =>
                expression is ConstantExpression constant && constant.Value is IQueryable query && query.Provider == _provider && query.Expression == constant;

            private Expression Rows(Expression table, IEnumerable<LambdaExpression> conditions)
            {
                var elementType = ((IQueryable)((ConstantExpression)table).Value).ElementType;
                var rows = ReadMethod.MakeGenericMethod(elementType).Invoke(_provider, new object[] { conditions });
                return Expression.Constant(rows, typeof(IQueryable<>).MakeGenericType(elementType));
            }
        }
    }
}
