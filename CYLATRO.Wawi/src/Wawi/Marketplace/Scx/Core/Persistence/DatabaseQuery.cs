using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Persistence
{
    /// <summary>
    /// A query over the tables of the Wawi database, run by its <see cref="DatabaseQueryProvider" /> when it is read.
    /// </summary>
    public class DatabaseQuery<T> : IOrderedQueryable<T>
    {
        private readonly DatabaseQueryProvider _provider;

        public DatabaseQuery(DatabaseQueryProvider provider, Expression expression)
        {
            _provider = provider;
            Expression = expression ?? Expression.Constant(this);
        }

        public Type ElementType => typeof(T);

        public Expression Expression { get; }

        public IQueryProvider Provider => _provider;

        public IEnumerator<T> GetEnumerator() => _provider.Execute<IEnumerable<T>>(Expression).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
