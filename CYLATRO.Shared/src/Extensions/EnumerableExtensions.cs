using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Shared.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The elements, taken at once, as a list that cannot be changed.
        /// </summary>
        public static IReadOnlyList<T> ToReadOnly<T>(this IEnumerable<T> source)
        {
            return source.ToList().AsReadOnly();
        }

        /// <summary>
        /// Leaves out the elements that are of type <typeparamref name="TExclude"/>.
        /// </summary>
        public static IEnumerable<T> NotOfType<T, TExclude>(this IEnumerable<T> source)
        {
            return source.Where(item => !(item is TExclude));
        }

        /// <summary>
        /// Runs <paramref name="action"/> for each element, in their order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, System.Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs <paramref name="action"/> for each element, in their order, at once, and gives the sequence back.
        /// </summary>
        public static IEnumerable<T> Do<T>(this IEnumerable<T> source, System.Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }

            return source;
        }

        /// <summary>
        /// True for a missing sequence and for one without elements.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// True for a sequence without elements.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        /// <summary>
        /// The one element of the sequence, or null when it has none; more than one element throws.
        /// </summary>
        public static T SingleOrNull<T>(this IEnumerable<T> source) where T : class
        {
            return source.SingleOrDefault();
        }

        /// <summary>
        /// The elements whose key (<paramref name="keySelector"/>) has not come before, in their order.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, System.Func<T, TKey> keySelector)
        {
            var keys = new HashSet<TKey>();
            foreach (T item in source)
            {
                if (keys.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// The first element with the smallest key; the default (null) for a sequence without elements.
        /// </summary>
        public static T MinBy<T, TKey>(this IEnumerable<T> source, System.Func<T, TKey> keySelector)
        {
            var comparer = Comparer<TKey>.Default;
            T min = default(T);
            TKey minKey = default(TKey);
            bool found = false;
            foreach (T item in source)
            {
                TKey key = keySelector(item);
                if (!found || comparer.Compare(key, minKey) < 0)
                {
                    min = item;
                    minKey = key;
                    found = true;
                }
            }

            return min;
        }

        /// <summary>
        /// The first element with the largest key; the default for a sequence without elements.
        /// </summary>
        public static T MaxBy<T, TKey>(this IEnumerable<T> source, System.Func<T, TKey> keySelector)
        {
            var comparer = Comparer<TKey>.Default;
            T max = default(T);
            TKey maxKey = default(TKey);
            bool found = false;
            foreach (T item in source)
            {
                TKey key = keySelector(item);
                if (!found || comparer.Compare(key, maxKey) > 0)
                {
                    max = item;
                    maxKey = key;
                    found = true;
                }
            }

            return max;
        }

        /// <summary>
        /// The first element, or a new empty one for a sequence without elements.
        /// </summary>
        public static T FirstOrEmpty<T>(this IEnumerable<T> source) where T : class, new()
        {
            return source.FirstOrDefault() ?? new T();
        }

        /// <summary>
        /// The first element that satisfies the condition, or a new empty one where none does.
        /// </summary>
        public static T FirstOrEmpty<T>(this IEnumerable<T> source, Func<T, bool> predicate) where T : class, new()
        {
            return source.FirstOrDefault(predicate) ?? new T();
        }

        /// <summary>
        /// The largest value of the selector over the elements, or the type's default for a sequence without elements.
        /// </summary>
        public static TResult MaxOrDefault<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            List<TResult> values = source.Select(selector).ToList();
            return values.Count == 0 ? default(TResult) : values.Max();
        }

        /// <summary>
        /// The elements in consecutive batches of at most <paramref name="size"/> elements each.
        /// </summary>
        public static IEnumerable<IList<T>> InSetsOf<T>(this IEnumerable<T> source, int size)
        {
            var batch = new List<T>(size);
            foreach (T item in source)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    batch = new List<T>(size);
                }
            }

            if (batch.Count > 0)
            {
                yield return batch;
            }
        }

        /// <summary>
        /// A sequence that holds only the item.
        /// </summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// A sequence that holds only the item, or an empty one when it is null.
        /// </summary>
        public static IEnumerable<T> YieldIfNotNull<T>(this T item)
        {
            if (item != null)
            {
                yield return item;
            }
        }

        /// <summary>
        /// An array that holds only the item.
        /// </summary>
        public static T[] YieldToArray<T>(this T item)
        {
            return new[] { item };
        }

        /// <summary>
        /// Runs the action on each item as the sequence is read, and hands the item on unchanged.
        /// </summary>
        public static IEnumerable<T> Tap<T>(this IEnumerable<T> source, System.Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
                yield return item;
            }
        }

        private static readonly System.Random Randomizer = new System.Random();

        /// <summary>
        /// Up to <paramref name="count"/> elements of the sequence, chosen at random, each at most once.
        /// </summary>
        public static IEnumerable<T> PickRandom<T>(this IEnumerable<T> source, int count)
        {
            lock (Randomizer)
            {
                return source.OrderBy(item => Randomizer.Next()).Take(count).ToList();
            }
        }
    }
}
