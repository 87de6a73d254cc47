using System.Linq.Expressions;
using System.Reflection;

namespace CYLATRO.Framework.Api.FastEndpoints
{
    /// <summary>
    /// Extension methods for sorting queryables by field names given in a request.
    /// </summary>
    public static class QueryableExtensions
    {
        /// <summary>
        /// Sorts the query by the comma-separated property names in <paramref name="sortBy"/>, the first with
        /// OrderBy and the others with ThenBy. Names are matched ignoring case; unknown names are skipped.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="query">The query to sort.</param>
        /// <param name="sortBy">The comma-separated property names; empty leaves the query unsorted.</param>
        /// <param name="descending"><c>True</c> to sort every field descending.</param>
        /// <returns>The sorted query.</returns>
        public static IQueryable<T> ApplyOrderBy<T>(this IQueryable<T> query, string sortBy, bool descending)
        {
            ArgumentNullException.ThrowIfNull(query);

            var ordered = false;
            foreach (var name in (sortBy ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var property = typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property is null)
                {
                    continue;
                }

                var parameter = Expression.Parameter(typeof(T), "x");
                var keySelector = Expression.Lambda(Expression.Property(parameter, property), parameter);
                var method = (ordered ? "ThenBy" : "OrderBy") + (descending ? "Descending" : string.Empty);

                query = query.Provider.CreateQuery<T>(Expression.Call(
                    typeof(Queryable),
                    method,
                    [typeof(T), property.PropertyType],
                    query.Expression,
                    Expression.Quote(keySelector)));
                ordered = true;
            }

            return query;
        }
    }
}
