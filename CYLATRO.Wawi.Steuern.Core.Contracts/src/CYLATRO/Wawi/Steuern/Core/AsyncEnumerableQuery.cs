/*
 * Wraps rows already in memory in a queryable that EF Core's async operators accept. LINQ
 * operators applied to it go through the nested Provider. The Provider builds a new
 * AsyncEnumerableQuery around each composed expression, so the async interface survives chaining.
 * It hands plain execution to the base EnumerableQuery, which runs the expression over the rows.
 * Async terminal operators are answered synchronously: ExecuteAsync computes the value at once and
 * wraps it in a completed task, and GetAsyncEnumerator steps through the ordinary enumerator.
 */
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Query;

namespace CYLATRO.Wawi.Steuern.Core;

/// <summary>
/// A queryable over rows already loaded, which EF Core's async operators (CountAsync, ToListAsync, ...) can run,
/// so that callers may page, sort and count it as they would a database query.
/// </summary>
internal sealed class AsyncEnumerableQuery<T> : EnumerableQuery<T>, IQueryable, IAsyncEnumerable<T>
{
    public AsyncEnumerableQuery(IEnumerable<T> rows)
        : base(rows)
    {
    }

    public AsyncEnumerableQuery(Expression expression)
        : base(expression)
    {
    }

    /// <summary>
    /// Each access creates a fresh Provider around this instance, because the base EnumerableQuery
    /// is itself the IQueryProvider that does the real work.
    /// </summary>
    IQueryProvider IQueryable.Provider => new Provider(this);

    /// <summary>
    /// Wraps the ordinary enumerator of the rows, or of the expression's result, so `await foreach`
    /// and ToListAsync can walk it.
    /// </summary>
    public IAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default) =>
        new Enumerator(((IEnumerable<T>)this).GetEnumerator());

    private sealed class Enumerator : IAsyncEnumerator<T>
    {
        private readonly IEnumerator<T> _rows;

        public Enumerator(IEnumerator<T> rows)
        {
            _rows = rows;
        }

        public T Current => _rows.Current;

        /// <summary>
        /// MoveNext runs synchronously and its result is put in an already completed ValueTask, so
        /// awaiting never yields.
        /// </summary>
        public ValueTask<bool> MoveNextAsync() => new(_rows.MoveNext());

        public ValueTask DisposeAsync()
        {
            _rows.Dispose();
            return default;
        }
    }

    private sealed class Provider : IAsyncQueryProvider
    {
        /// <summary>
        /// The generic IQueryProvider.Execute&lt;TResult&gt;; the IsGenericMethod test is needed
        /// because the non-generic overload has the same name.
        /// </summary>
        private static readonly MethodInfo ExecuteMethod =
            typeof(IQueryProvider).GetMethods().Single(m => m.Name == nameof(IQueryProvider.Execute) && m.IsGenericMethod);

        private static readonly MethodInfo FromResultMethod = typeof(Task).GetMethod(nameof(Task.FromResult))!;

        private readonly IQueryProvider _rows;

        public Provider(IQueryProvider rows)
        {
            _rows = rows;
        }

        /// <summary>
        /// Non-generic path, for when the element type is known only at run time. The element type
        /// is read from the expression's type, e.g. IQueryable&lt;TaxZone&gt; gives TaxZone, and
        /// the closed AsyncEnumerableQuery is built by reflection.
        /// </summary>
        public IQueryable CreateQuery(Expression expression) =>
            (IQueryable)Activator.CreateInstance(
                typeof(AsyncEnumerableQuery<>).MakeGenericType(GetElementType(expression.Type)),
                expression)!;

        /// <summary>
        /// Composed operators such as Where, OrderBy or Skip come here and keep the async wrapper,
        /// so a later CountAsync still finds an IAsyncQueryProvider.
        /// </summary>
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new AsyncEnumerableQuery<TElement>(expression);

        /// <summary>
        /// Synchronous execution goes to the base EnumerableQuery, which rewrites the expression to
        /// Enumerable calls and runs it over the rows.
        /// </summary>
        public object? Execute(Expression expression) => _rows.Execute(expression);

        public TResult Execute<TResult>(Expression expression) => _rows.Execute<TResult>(expression);

        public TResult ExecuteAsync<TResult>(Expression expression, CancellationToken cancellationToken = default)
        {
            // TResult is Task<X>: the value is computed now and handed back as a finished task.
            var valueType = typeof(TResult).GetGenericArguments()[0];
            // Example: for CountAsync, TResult is Task<int>, so valueType is int and Execute<int>
            // counts the rows here; FromResult<int> then turns that count into the finished
            // Task<int> returned.
            var value = ExecuteMethod.MakeGenericMethod(valueType).Invoke(_rows, [expression]);
            return (TResult)FromResultMethod.MakeGenericMethod(valueType).Invoke(null, [value])!;
        }

        /// <summary>
        /// The type itself is added because an interface such as IEnumerable&lt;T&gt; does not list
        /// itself among its own interfaces; First throws when no IEnumerable&lt;&gt; is found.
        /// </summary>
        private static Type GetElementType(Type sequenceType) =>
            sequenceType.GetInterfaces().Concat([sequenceType])
                        .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                        .GetGenericArguments()[0];
    }
}
