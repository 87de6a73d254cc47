/*
 * Tests the IList extensions. RemoveAll suspends a list's notifications around its removals when
 * the list implements INotificationsSuspendable. AddOrUpdate appends a new value, and Swap
 * exchanges two values by looking them up. Sort runs on a list that implements only the generic
 * IList<T> as well as on an ObservableCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Framework.Core.Tools.Linq.Tests
{
    [TestFixture]
    public class IListExtensionsTests
    {
        /// <summary>
        /// Joins IList&lt;int&gt; and INotificationsSuspendable into one interface, so that a
        /// single NSubstitute substitute records both the removals and the suspend and resume
        /// calls.
        /// </summary>
        public interface ISuspendableList : IList<int>, INotificationsSuspendable
        {
        }

        /// <summary>
        /// A list that implements only the generic <see cref="IList{T}"/>.
        /// </summary>
        private sealed class PlainList<T> : IList<T>
        {
            private readonly List<T> _items;

            public PlainList(params T[] items) => _items = new List<T>(items);

            public T this[int index] { get => _items[index]; set => _items[index] = value; }
            public int Count => _items.Count;
            public bool IsReadOnly => false;
            public void Add(T item) => _items.Add(item);
            public void Clear() => _items.Clear();
            public bool Contains(T item) => _items.Contains(item);
            public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
            public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
            public int IndexOf(T item) => _items.IndexOf(item);
            public void Insert(int index, T item) => _items.Insert(index, item);
            public bool Remove(T item) => _items.Remove(item);
            public void RemoveAt(int index) => _items.RemoveAt(index);
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        [Test]
        public void RemoveAll_Predicate_RemovesMatches_WhileNotificationsAreSuspended()
        {
            var items = new List<int> { 1, 2, 3, 4 };
            var list = Substitute.For<ISuspendableList>();
            // Each GetEnumerator call builds a fresh enumerator over the real list, so every
            // enumeration sees its current contents.
            list.GetEnumerator().Returns(_ => items.GetEnumerator());
            // Remove is forwarded to the real list and returns its result, so the assertions on
            // count and items reflect actual removals.
            list.Remove(Arg.Any<int>()).Returns(call => items.Remove(call.Arg<int>()));

            var count = list.RemoveAll(item => item % 2 == 0);

            Assert.That(count, Is.EqualTo(2));
            Assert.That(items, Is.EqualTo(new[] { 1, 3 }));
            // InOrder requires SuspendNotifications before both removals and ResumeNotifications
            // after them.
            Received.InOrder(() =>
            {
                list.SuspendNotifications();
                list.Remove(2);
                list.Remove(4);
                list.ResumeNotifications();
            });
        }

        [Test]
        public void AddOrUpdate_NewValue_IsAdded_AndAZeroInTheListStays()
        {
            // The list already holds 0, the default of int; adding 7 must append it and leave the
            // 0 where it is.
            var list = new List<int> { 0, 5 };

            list.AddOrUpdate(7);

            Assert.That(list, Is.EqualTo(new[] { 0, 5, 7 }));
        }

        [Test]
        public void Swap_AbsentValue_ThrowsAndLeavesListUnchanged()
        {
            var list = new List<string> { "a", "b", "c" };

            // "x" is not in the list, so Swap throws ArgumentOutOfRangeException, and the list
            // afterwards still reads a, b, c.
            Assert.Throws<ArgumentOutOfRangeException>(() => list.Swap("x", "b"));
            Assert.That(list, Is.EqualTo(new[] { "a", "b", "c" }));
        }

        [Test]
        public void Swap_Values_ExchangesTheirPlaces()
        {
            var list = new List<string> { "a", "b", "c" };

            // "a" and "c" trade their places and "b" stays in the middle.
            list.Swap("a", "c");

            Assert.That(list, Is.EqualTo(new[] { "c", "b", "a" }));
        }

        [Test]
        public void Sort_ListWithoutNonGenericIList_IsSorted()
        {
            IList<int> list = new PlainList<int>(3, 1, 2);

            list.Sort((x, y) => x.CompareTo(y));
            // The second sort uses the IComparer overload on the now ascending list. The
            // descending 3, 2, 1 result shows that this comparer was applied.
            list.Sort(Comparer<int>.Create((x, y) => y.CompareTo(x)));

            Assert.That(list, Is.EqualTo(new[] { 3, 2, 1 }));
        }

        [Test]
        public void Sort_OtherIList_IsSortedInPlace()
        {
            // Unlike PlainList, ObservableCollection also implements the non-generic IList. The
            // test checks that the same instance ends up sorted.
            var list = new ObservableCollection<int> { 3, 1, 2 };

            list.Sort((x, y) => x.CompareTo(y));

            Assert.That(list, Is.EqualTo(new[] { 1, 2, 3 }));
        }
    }
}
