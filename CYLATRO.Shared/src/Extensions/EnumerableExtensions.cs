using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Shared.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Leaves out the elements that are of type <typeparamref name="TExclude"/>.
        /// </summary>
        public static IEnumerable<T> NotOfType<T, TExclude>(this IEnumerable<T> source)
        {
            return source.Where(item => !(item is TExclude));
        }

        /// <summary>
        /// A sequence that holds only the item.
        /// </summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }
    }
}
