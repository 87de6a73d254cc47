using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.CQRS.Queries.Abstractions
{
    /// <summary>
    /// Answers the queries of one type.
    /// </summary>
    public interface IQueryHandler<in TQuery, TResult>
        where TQuery : IQuery<TResult>
    {
        Task<TResult> HandleAsync(TQuery query, CancellationToken cancellationToken);
    }
}
