using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CYLATRO.Wawi.Marktplatz.UI.ViewModels
{
    /// <summary>
    /// Named filters of a list; the combined filter holds where all of them hold.
    /// </summary>
    public class FilterManager<T>
    {
        private readonly Dictionary<string, Expression<Func<T, bool>>> _filters = new Dictionary<string, Expression<Func<T, bool>>>();

        /// <summary>
        /// Sets the filter <paramref name="key"/>; null removes it.
        /// </summary>
        public void SetFilter(string key, Expression<Func<T, bool>> filter)
        {
            if (filter == null)
                _filters.Remove(key);
            else
                _filters[key] = filter;
        }

        /// <summary>
        /// All filters joined by "and"; null when none is set.
        /// </summary>
        public Expression<Func<T, bool>> GetCombineFilter()
        {
            if (_filters.Count == 0)
            {
                return null;
            }

            var parameter = Expression.Parameter(typeof(T), "x");
            var body = _filters.Values
                .Select(f => Expression.Invoke(f, parameter))
                .Cast<Expression>()
                .Aggregate(Expression.AndAlso);
            return Expression.Lambda<Func<T, bool>>(body, parameter);
        }
    }
}
