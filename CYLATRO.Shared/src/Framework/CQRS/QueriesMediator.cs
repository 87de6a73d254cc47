/*
 * Answers queries by closing IQueryHandler over the query's runtime type and its result type,
 * resolving that handler through MediatorHandlerInvoker and returning the handler's task
 * unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.CQRS.Queries.Abstractions;

namespace CYLATRO.Framework.CQRS
{
    /// <summary>
    /// Answers each query through the <see cref="IQueryHandler{TQuery, TResult}"/> registered for
    /// the query's type.
    /// </summary>
    public class QueriesMediator : IQueriesMediator
    {
        private readonly IServiceProvider _serviceProvider;

        public QueriesMediator(IServiceProvider serviceProvider)
        {
            this._serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        public Task<TResult> QueryAsync<TResult>(IQuery<TResult> query, CancellationToken cancellationToken = default)
        {
            if (query == null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            // A query Bar implementing IQuery<string> needs a registered IQueryHandler<Bar,
            // string>; without one the lookup throws InvalidOperationException.
            var handlerType = typeof(IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
            return (Task<TResult>)MediatorHandlerInvoker.Invoke(this._serviceProvider, handlerType, query, cancellationToken);
        }
    }
}
