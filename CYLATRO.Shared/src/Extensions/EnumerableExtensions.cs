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
        /// True for a missing sequence and for one without elements.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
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
