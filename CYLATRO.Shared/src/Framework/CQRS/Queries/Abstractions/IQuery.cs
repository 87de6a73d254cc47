namespace CYLATRO.Framework.CQRS.Queries.Abstractions
{
    /// <summary>
    /// A query, answered by its <see cref="IQueryHandler{TQuery, TResult}"/>.
    /// </summary>
    /// <typeparam name="TResult">The type of the answer.</typeparam>
    public interface IQuery<TResult>
    {
    }
}
