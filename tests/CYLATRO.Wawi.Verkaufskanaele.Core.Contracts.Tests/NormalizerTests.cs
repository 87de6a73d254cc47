/*
 * Checks how country and currency codes are normalized: they are trimmed, their case is changed,
 * and length and characters are checked. Anything malformed gives null or false.
 */
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop;
using NUnit.Framework;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Tests
{
    [TestFixture]
    public class NormalizerTests
    {
        /// <summary>
        /// " de " is trimmed and upper-cased; a wrong length, a non-ASCII letter or a digit gives
        /// null.
        /// </summary>
        [TestCase(" de ", 2, "DE")]
        [TestCase("DEU", 2, null)]
        [TestCase("ä", 1, null)]
        [TestCase("E1", 2, null)]
        public void IsoCodeNormalizer_Normalize(string raw, int length, string expected)
        {
            Assert.That(IsoCodeNormalizer.Normalize(raw, length), Is.EqualTo(expected));
        }

        [Test]
        public void CurrencyCodeNormalizer_TryClassify_IsoAndPrivateUseCodes()
        {
            Assert.That(CurrencyCodeNormalizer.TryClassify(" eur ", out var iso, out var isoSource), Is.True);
            Assert.That((iso, isoSource), Is.EqualTo(("EUR", (CurrencyCodeSource?)CurrencyCodeSource.Iso)));

            Assert.That(CurrencyCodeNormalizer.TryClassify(" X-Coin1 ", out var own, out var ownSource), Is.True);
            // A code with the x- prefix is kept in lower case as user-assigned, while three
            // letters count as ISO and are upper-cased.
            Assert.That((own, ownSource), Is.EqualTo(("x-coin1", (CurrencyCodeSource?)CurrencyCodeSource.UserAssigned)));
        }

        /// <summary>
        /// Rejected here are a second hyphen, nothing after x-, a digit among three characters and
        /// four letters; the source is then null.
        /// </summary>
        [TestCase("x-my-coin")]
        [TestCase("x-")]
        [TestCase("A1B")]
        [TestCase("EURO")]
        public void CurrencyCodeNormalizer_TryClassify_RejectsMalformedCodes(string raw)
        {
            Assert.That(CurrencyCodeNormalizer.TryClassify(raw, out _, out var source), Is.False);
            Assert.That(source, Is.Null);
        }
    }
}
