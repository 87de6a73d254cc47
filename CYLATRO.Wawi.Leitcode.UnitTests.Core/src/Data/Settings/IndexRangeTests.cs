/*
 * Covers IndexRange, the from:to column range used by the import settings. The tests check
 * constructor validation, the round trip between Parse and ToString, and the FormatException
 * raised for malformed text.
 */
using System;

using CYLATRO.Wawi.Leitcode.Core.Data.Settings;

using NUnit.Framework;

namespace CYLATRO.Wawi.Leitcode.UnitTests.Core.Data.Settings {
    [TestFixture]
    public class IndexRangeTests {
        [Test]
        public void Validates_arguments() {
            // Each case breaks one rule: a negative start, a negative end, or a start after the
            // end. Equal bounds are allowed, as the one-column ranges in the settings tests show.
            Assert.Throws<ArgumentException>(() => new IndexRange(-1, 0));
            Assert.Throws<ArgumentException>(() => new IndexRange(0, -1));
            Assert.Throws<ArgumentException>(() => new IndexRange(2, 1));
        }

        [TestCase("1:2", 1, 2)]
        [TestCase("42:666", 42, 666)]
        public void Can_be_serialized(string str, int from, int to) {
            // Parsing and then formatting must give back the same text, because the settings XML
            // stores ranges in exactly this form.
            var range = IndexRange.Parse(str);

            Assert.That(range.From, Is.EqualTo(from));
            Assert.That(range.To, Is.EqualTo(to));

            Assert.That(new IndexRange(from, to).ToString(), Is.EqualTo(str));
        }

        /// <summary>
        /// A missing bound on either side and a non-integer bound must all be rejected by Parse
        /// with FormatException.
        /// </summary>
        [TestCase("asdf")]
        [TestCase("1:")]
        [TestCase(":2")]
        [TestCase("2.4:4")]
        public void Throws_on_invalid_format(string str) {
            Assert.Throws<FormatException>(() => IndexRange.Parse(str));
        }
    }
}
