/*
 * Checks the sign-up id: a new one wraps a version 7 GUID and survives a round trip through text,
 * while text that is no GUID is refused.
 */
using System;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;
using NUnit.Framework;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Tests
{
    [TestFixture]
    public class ScxSignUpIdTests
    {
        [Test]
        public void New_IsVersion7_AndRoundTripsThroughItsText()
        {
            var id = ScxSignUpId.New();

            Assert.That(id.Value.Version, Is.EqualTo(7));
            Assert.That(ScxSignUpId.Parse(id.ToString()), Is.EqualTo(id));
        }

        [Test]
        public void Parse_NoGuid_ThrowsFormatException()
        {
            // TryParse returns false for non-GUID text, and Parse throws FormatException on null.
            Assert.That(ScxSignUpId.TryParse("nope", out var id), Is.False);
            Assert.That(id.Value, Is.EqualTo(Guid.Empty));
            Assert.Throws<FormatException>(() => ScxSignUpId.Parse(null));
        }
    }
}
