/*
 * Tests the enumerable extensions. FirstOrEmpty on an empty list gives a new default item instead
 * of null. getSortedList hands the keys to a loader in sets of 100 and returns the loaded items in
 * the keys' order. LeftJoin keeps each left element, paired with the first right element whose key
 * matches, or with null. InSetsOf on an exact multiple of 100 ends without an empty set.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace CYLATRO.Framework.Core.Tools.Linq.Tests
{
    [TestFixture]
    public class EnumerableExtensionsTests
    {
        private class Item
        {
            public int Id { get; set; }
        }

        [Test]
        public void FirstOrEmpty_EmptySequence_GivesNewInstance()
        {
            // The item is an instance with default values, so Id reads 0 rather than the call
            // throwing on null.
            var item = new List<Item>().FirstOrEmpty();

            Assert.That(item, Is.Not.Null);
            Assert.That(item.Id, Is.EqualTo(0));
        }

        [Test]
        public void GetSortedList_ReadsInSetsOf100_AndKeepsKeyOrder()
        {
            // The keys run from 250 down to 1, while the loader sorts each set ascending, so the
            // result can only follow the keys' order if getSortedList reorders it.
            var keys = Enumerable.Range(1, 250).Reverse().ToList();
            var setSizes = new List<int>();

            var result = keys.getSortedList(
                set =>
                {
                    setSizes.Add(set.Count());
                    // The loader leaves out key 7, and the expected result skips 7 as well: a key
                    // the loader returns no item for gives no element.
                    return set.OrderBy(key => key).Where(key => key != 7).Select(key => new Item { Id = key }).ToList();
                },
                item => item.Id).ToList();

            // 250 keys in sets of 100 give 100, 100 and a last set of the remaining 50.
            Assert.That(setSizes, Is.EqualTo(new[] { 100, 100, 50 }));
            Assert.That(result.Select(item => item.Id), Is.EqualTo(keys.Where(key => key != 7)));
        }

        [Test]
        public void LeftJoin_KeepsEveryFirstElement_WithFirstMatchOrDefault()
        {
            var first = new[] { 1, 2, 3 };
            // Id 1 occurs twice in second, so result[0] must be the earlier match, second[1]; key
            // 2 has no match and gets null.
            var second = new[] { new Item { Id = 3 }, new Item { Id = 1 }, new Item { Id = 1 } };

            var result = first.LeftJoin(second, key => key, item => item.Id, (key, item) => (key, item)).ToList();

            Assert.That(result.Select(pair => pair.key), Is.EqualTo(first));
            Assert.That(result[0].item, Is.SameAs(second[1]));
            Assert.That(result[1].item, Is.Null);
            Assert.That(result[2].item, Is.SameAs(second[0]));
        }

        [Test]
        public void InSetsOf_ExactMultiple_GivesNoEmptyLastSet()
        {
            var sets = Enumerable.Range(1, 200).InSetsOf().ToList();

            Assert.That(sets.Select(set => set.Count), Is.EqualTo(new[] { 100, 100 }));
        }
    }
}
