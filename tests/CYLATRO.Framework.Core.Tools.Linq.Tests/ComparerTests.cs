/*
 * Tests two LINQ helpers: a comparer that judges equality by one property named as a string, with
 * two nulls counting as equal, and an OrderBy overload that takes a comparison delegate and keeps
 * equal items in input order.
 */
using System.Linq;
using NUnit.Framework;

namespace CYLATRO.Framework.Core.Tools.Linq.Tests
{
    [TestFixture]
    public class ComparerTests
    {
        private class Item
        {
            public string Name { get; set; }
        }

        [Test]
        public void PropertyEqualityComparer_DistinctByProperty_TreatsNullsAsEqual()
        {
            var items = new[] { new Item { Name = "a" }, new Item { Name = "a" }, new Item(), new Item() };

            // Distinct keeps the first item of each name: items[0] for "a", items[2] for the null
            // names.
            var distinct = items.Distinct(new PropertyEqualityComparer<Item>(nameof(Item.Name))).ToList();

            Assert.That(distinct, Is.EqualTo(new[] { items[0], items[2] }));
        }

        [Test]
        public void OrderBy_Comparison_SortsStably()
        {
            var items = new[] { "bb", "a", "cc", "d" };

            // "a" and "d" share length 1, so they keep their input order, as do "bb" and "cc".
            var sorted = items.OrderBy((x, y) => x.Length.CompareTo(y.Length)).ToList();

            Assert.That(sorted, Is.EqualTo(new[] { "a", "d", "bb", "cc" }));
        }
    }
}
