/*
 * Checks that May<T> tells an explicitly assigned null, which has a value, apart from
 * default(May<T>), which has none and throws when its Value is read.
 */
using System;
using CYLATRO.Shared.Patterns.Maybe;
using NUnit.Framework;

namespace CYLATRO.Shared.Tests
{
    [TestFixture]
    public class MayTests
    {
        [Test]
        public void May_TellsAGivenNullApartFromNoValue()
        {
            May<string> givenNull = (string)null;
            var notGiven = default(May<string>);

            Assert.That(givenNull.HasValue, Is.True);
            Assert.That(givenNull.Value, Is.Null);
            Assert.That(notGiven.HasValue, Is.False);
            Assert.That(May<int>.NoValue.HasValue, Is.False);
            Assert.Throws<InvalidOperationException>(() => _ = notGiven.Value);
        }
    }
}
