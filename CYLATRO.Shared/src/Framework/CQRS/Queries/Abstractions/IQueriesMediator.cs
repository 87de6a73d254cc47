using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.CQRS.Queries.Abstractions
{
    /// <summary>
    /// Hands a query to the handler registered for its type.
    /// </summary>
    public interface IQueriesMediator
    {
        Task<TResult> QueryAsync<TResult>(IQuery<TResult> query, CancellationToken cancellationToken = default);
    }
}
