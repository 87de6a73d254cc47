namespace CYLATRO.Framework.Core.Tools.Linq
{
    using CYLATRO.Shared.Extensions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contains conresponding extension methods for the IEnumerable interface.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns the first element of a sequence or a new instance of the <typeparamref name="T"/> type if the sequence contains no elements.
        /// </summary>
        /// <typeparam name="T">The type of the source sequence.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <returns>The first element of the source sequence or a new instance of the <typeparamref name="T"/> type if the sequence contains no elements.</returns>
        public static T FirstOrEmpty<T>(this IEnumerable<T> source) where T : class, new()
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));

            // A sequence whose first element is null also yields a new instance, not null, because
            // the class constraint lets null elements pass through FirstOrDefault.
            return source.FirstOrDefault() ?? new T();
        }

        /// <summary>
        /// Returns the first element of the sequence that satisfies a specified condition or a new instance of the <typeparamref name="T"/> type if no such element is found.
        /// </summary>
        /// <typeparam name="T">The type of the source sequence.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <param name="predicate">A function to test each element for a condition.</param>
        /// <returns>The first element of the source sequence that satisfies a specified condition or a new instance of the <typeparamref name="T"/> type if no such element is found.</returns>
        public static T FirstOrEmpty<T>(this IEnumerable<T> source, Func<T, bool> predicate) where T : class, new()
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(predicate, nameof(predicate));

            // A matching element that is itself null is indistinguishable from no match here; both
            // produce a new T.
            return source.FirstOrDefault(predicate) ?? new T();
        }

        /// <summary>
        /// Returns the last element of a sequence or a new instance of the <typeparamref name="T"/> type if the sequence contains no elements.
        /// </summary>
        /// <typeparam name="T">The type of the source sequence.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <returns>The last element of the source sequence or a new instance of the <typeparamref name="T"/> type if the sequence contains no elements.</returns>
        public static T LastOrEmpty<T>(this IEnumerable<T> source) where T : class, new()
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));

            // LastOrDefault enumerates the whole sequence unless the source is a list, so an
            // infinite source never returns.
            return source.LastOrDefault() ?? new T();
        }

        /// <summary>
        /// Returns the last element of the sequence that satisfies a specified condition or a new instance of the <typeparamref name="T"/> type if no such element is found.
        /// </summary>
        /// <typeparam name="T">The type of the source sequence.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <param name="predicate">A function to test each element for a condition.</param>
        /// <returns>The last element of the source sequence that satisfies a specified condition or a new instance of the <typeparamref name="T"/> type if no such element is found.</returns>
        public static T LastOrEmpty<T>(this IEnumerable<T> source, Func<T, bool> predicate) where T : class, new()
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(predicate, nameof(predicate));

            // As with FirstOrEmpty, a null last match is replaced by a new instance rather than
            // returned.
            return source.LastOrDefault(predicate) ?? new T();
        }

        #region InSetsOf

        /// <summary>
        /// Teilt den Input in Sets einer bestimmten Größe auf.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="max">Die Größe der einzelnen Teile.</param>
        /// <returns></returns>
        public static IEnumerable<List<T>> InSetsOf<T>(this IEnumerable<T> source, int max = 100)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));

            // The max argument is not validated: a negative value throws from the List
            // constructor, and zero lets the first list grow without ever being yielded until the
            // end, so the whole source comes back as one set.
            var ltemp = new List<T>(max);
            foreach (var item in source)
            {
                ltemp.Add(item);
                // The check runs after Add, so each yielded set holds exactly max items; with max
                // 100 and 250 items the sets are 100, 100 and 50.
                if (ltemp.Count != max) continue;
                // This method is an iterator, so the null guard above only fires when enumeration
                // starts, not when InSetsOf is called.
                yield return ltemp;
                // A fresh list is allocated after every yield so callers that keep a reference to
                // an earlier set never see it refilled.
                ltemp = new List<T>(max);
            }

            // The final partial set is yielded only when it holds items, so an empty source yields
            // no sets at all and a source of exactly 200 items yields two sets, not three.
            if (ltemp.Any())
            {
                yield return ltemp;
            }
        }

        /// <summary>
        /// Teilt den Input in Sets einer Größe von 100 auf, führt sie durch die Factory und aggregiert das Ergebnis.
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <param name="fFactory"></param>
        /// <returns></returns>
        public static IEnumerable<TResult> FactorizeInSetsOf<TInput, TResult>(
            this IEnumerable<TInput> source,
            Func<IEnumerable<TInput>, IEnumerable<TResult>> fFactory)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(fFactory, nameof(fFactory));

            // Sets are produced lazily, so fFactory is called once per set only as the result is
            // enumerated, and enumerating the result twice calls it again for every set.
            return source.InSetsOf().SelectMany(set => fFactory(set));
        }

        /// <summary>
        /// Teilt den Input in Sets einer bestimmten Größe auf, führt sie durch die Factory und aggregiert das Ergebnis.
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <param name="fFactory"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static IEnumerable<TResult> FactorizeInSetsOf<TInput, TResult>(
            this IEnumerable<TInput> source,
            Func<IEnumerable<TInput>, IEnumerable<TResult>> fFactory,
            int max)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(fFactory, nameof(fFactory));

            // Same as the overload above but with a caller-chosen set size; max is passed
            // unchecked to InSetsOf.
            return source.InSetsOf(max).SelectMany(set => fFactory(set));
        }

        /// <summary>
        /// Gibt ein Enumerable aller Objekt zurück.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<TSource> Flatten<TSource>(this IEnumerable<IEnumerable<TSource>> source)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));

            // Deferred: inner sequences are enumerated only when the result is enumerated, and a
            // null inner sequence throws at that point.
            return source.SelectMany(item => item);
        }

        /// <summary>
        /// Führt eine Action in einem Sets zu einer Größe von 100 für ein Enumerable aus.
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ExecuteInSetsOf<TInput>(this IEnumerable<TInput> source, Action<List<TInput>> action)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(action, nameof(action));

            // The Any filter never removes anything because InSetsOf never yields an empty set; it
            // only adds a check per set.
            foreach (var part in source.InSetsOf().Where(keys => keys.Any()))
            {
                action(part);
            }
        }

        /// <summary>
        /// Führt eine Action in einem Sets für ein Enumerable aus.
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        /// <param name="max">Die Größe der einzelnen Sets.</param>
        public static void ExecuteInSetsOf<TInput>(this IEnumerable<TInput> source, Action<List<TInput>> action, int max)
        {
            CodeGuard.ArgumentNotNull(source, nameof(source));
            CodeGuard.ArgumentNotNull(action, nameof(action));

            // Unlike the method itself, which runs eagerly, the action is invoked for each set in
            // order as it is produced, with at most max items per call.
            foreach (var part in source.InSetsOf(max).Where(keys => keys.Any()))
            {
                action(part);
            }
        }

        /// <summary>
        /// Führt einen Getter in InSetsOf aus und gibt die Ergebnisse in der Sortierung der lSortierteKeys zurück.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lSortierteKeys"></param>
        /// <param name="getter"></param>
        /// <param name="fSortGetter"></param>
        /// <returns></returns>
        public static IEnumerable<T> getSortedList<T>(
            this IEnumerable<int> lSortierteKeys,
            Func<IEnumerable<int>, IEnumerable<T>> getter,
            Func<T, int> fSortGetter)
        {
            CodeGuard.ArgumentNotNull(lSortierteKeys, nameof(lSortierteKeys));
            CodeGuard.ArgumentNotNull(getter, nameof(getter));
            CodeGuard.ArgumentNotNull(fSortGetter, nameof(fSortGetter));

            // Join keeps the outer order, so results follow lSortierteKeys within each set of 100
            // and sets follow each other in key order. A key with no match from getter is dropped,
            // and a key matched by several results yields all of them.
            return lSortierteKeys.FactorizeInSetsOf(keys => keys.Join(getter(keys),
                keyValue => keyValue,
                fSortGetter,
                (keyValue, printObject) => printObject));
        }

        #endregion InSetsOf

        #region OrderBy

        /// <summary>
        /// Sorts the elements of a sequence in ascending order by using a specified comparison.
        /// </summary>
        /// <typeparam name="T">The type of the elements of source.</typeparam>
        /// <param name="list">A sequence of values to order.</param>
        /// <param name="comparison">A function that compares two values.</param>
        /// <returns>An System.Collections.Generic.IEnumerable&lt;T&gt; whose elements are sorted according to a key.</returns>
        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> list, Comparison<T> comparison)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(comparison, nameof(comparison));

            // Delegates to the built-in OrderBy with an IComparer wrapper, so the sort is stable
            // and deferred like any LINQ ordering.
            return list.OrderBy(t => t, new ComparisonComparer<T>(comparison));
        }

        #endregion OrderBy

        /// <summary>
        /// Creates a <see cref="List{T}"/> from an <see cref="IEnumerable{T}"/>.
        /// </summary>
        /// <typeparam name="T">The type of the elements of <paramref name="list"/>.</typeparam>
        /// <param name="list">The <see cref="IEnumerable{T}"/> to be converted.</param>
        /// <returns><paramref name="list"/> as <see cref="List{T}"/>.</returns>
        /// <remarks>If <paramref name="list"/> is already a <see cref="List{T}"/> it will be cast instead of new <see cref="List{T}"/> being created.</remarks>
        public static List<T> AsList<T>(this IEnumerable<T> list)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            // ReSharper disable once PossibleMultipleEnumeration
            return list as List<T> ?? list.ToList();
        }

        /// <summary>
        /// Creates a <see cref="IList{T}"/> from an <see cref="IEnumerable{T}"/>.
        /// </summary>
        /// <typeparam name="T">The type of the elements of <paramref name="list"/>.</typeparam>
        /// <param name="list">The <see cref="IEnumerable{T}"/> to be converted.</param>
        /// <returns><paramref name="list"/> as <see cref="IList{T}"/>.</returns>
        /// <remarks>If <paramref name="list"/> is already a <see cref="IList{T}"/> it will be cast instead of new <see cref="List{T}"/> being created.</remarks>
        public static IList<T> AsIList<T>(this IEnumerable<T> list)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            // ReSharper disable once PossibleMultipleEnumeration
            return list as IList<T> ?? list.ToList();
        }

        /// <summary>
        /// Correlates the elements of two sequences based on equality of keys. A specified <see cref="IEqualityComparer{TKey}"/> or, if none is given, the default equality comparer is used to compare keys.
        /// </summary>
        /// <typeparam name="TFirst">The type of the elements of the first sequence.</typeparam>
        /// <typeparam name="TSecond">The type of the elements of the second sequence.</typeparam>
        /// <typeparam name="TResult">The type of the result elements.</typeparam>
        /// <typeparam name="TKey">The type of the keys returned by the key selector functions.</typeparam>
        /// <param name="first">The first sequence to join.</param>
        /// <param name="second">The sequence to join to the first sequence.</param>
        /// <param name="keySelectorFirst">A function to extract the join key from each element of the first sequence.</param>
        /// <param name="keySelectorSecond">A function to extract the join key from each element of the second sequence.</param>
        /// <param name="resultFactory">A function to create a result element from two matching elements.</param>
        /// <param name="comparer">An <see cref="IEqualityComparer{TKey}"/> to compare keys.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> that contains one result per element of the first sequence, created by <paramref name="resultFactory"/> from that element and the first matching element of type <typeparamref name="TSecond"/> (if no matching element in the second sequence exists the default value of the type will be used).</returns>
        /// <remarks>
        /// <para>This method is implemented by using deferred execution for <paramref name="first"/>. The query represented by this method is not executed until the object is enumerated either by calling its <see cref="IEnumerable{T}.GetEnumerator"/> method directly or by using the <see langword="foreach"/> statement.</para>
        /// <para><paramref name="second"/> is converted to a <see cref="List{T}"/> when this method is called.</para>
        /// </remarks>
        /// <exception cref="ArgumentNullException"><paramref name="first"/> is <see langword="null"/>.<br/>-or-<br/><paramref name="second"/> is <see langword="null"/>.<br/>-or-<br/><paramref name="keySelectorFirst"/> is <see langword="null"/>.<br/>-or-<br/><paramref name="keySelectorSecond"/> is <see langword="null"/>.<br/>-or-<br/><paramref name="resultFactory"/> is <see langword="null"/>.</exception>
        public static IEnumerable<TResult> LeftJoin<TFirst, TSecond, TResult, TKey>(
            this IEnumerable<TFirst> first,
            IEnumerable<TSecond> second,
            Func<TFirst, TKey> keySelectorFirst,
            Func<TSecond, TKey> keySelectorSecond,
            Func<TFirst, TSecond, TResult> resultFactory,
            IEqualityComparer<TKey> comparer = null)
        {
            CodeGuard.ArgumentNotNull(first, nameof(first));
            CodeGuard.ArgumentNotNull(second, nameof(second));
            CodeGuard.ArgumentNotNull(keySelectorFirst, nameof(keySelectorFirst));
            CodeGuard.ArgumentNotNull(keySelectorSecond, nameof(keySelectorSecond));
            CodeGuard.ArgumentNotNull(resultFactory, nameof(resultFactory));
            // A null comparer falls back to default equality of TKey.
            comparer ??= EqualityComparer<TKey>.Default;

            // second is materialised once here, at call time, so later changes to it are not seen
            // by the deferred query; first is only read when the result is enumerated.
            var secondAsList = second.AsList();
            return first.Select(firstItem =>
            {
                // Linear scan per element of first, so the cost is first count times second count.
                // The first key is recomputed for every candidate, and only the first match is
                // used, so further duplicates in second are ignored.
                var secondItem = secondAsList.FirstOrDefault(item => comparer.Equals(keySelectorFirst.Invoke(firstItem),
                    keySelectorSecond.Invoke(item)));
                // With no match, secondItem is default(TSecond), so resultFactory must accept null
                // for reference types.
                return resultFactory(firstItem, secondItem);
            });
        }
    }
}
