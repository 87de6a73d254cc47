using System.Collections.Generic;
using System.Linq;

namespace lanvaFen.Linq
{
    public static class EnumerableExtensions
    {
        /// <summary>Das erste Element, oder ein neues leeres, wenn es keins gibt.</summary>
        public static T FirstOrEmpty<T>(this IEnumerable<T> source) where T : class, new()
        {
            return source.FirstOrDefault() ?? new T();
        }

        /// <summary>Eine Folge, die nur das Element enthält.</summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }
    }
}
