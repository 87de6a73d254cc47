/*
 * Checks sales channel ids. Each factory yields a fixed hyphenated text, and Parse turns that text
 * back into an equal id. Bad text, or keys outside the allowed range, throw.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Rest.Contracts.Models;
using NUnit.Framework;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Tests
{
    [TestFixture]
    public class SalesChannelIdTests
    {
        [Test]
        public void ScxId_RoundTripsThroughItsText()
        {
            var id = SalesChannelId.FromScx(new ScxChannelKey(12), new ShopKey(4));

            var parsed = SalesChannelId.Parse(id.GetString());

            // The last two parts are the channel key 12 and the shop key 4.
            Assert.That(id.GetString(), Is.EqualTo("11-8-12-4"));
            Assert.That(parsed, Is.EqualTo(id));
            Assert.That(parsed.ChannelKey.GetIdentifier(), Is.EqualTo(12));
            Assert.That(parsed.ShopKey.kShop, Is.EqualTo(4));
        }

        [Test]
        public void PosIdWithoutSubshop_RoundTripsThroughItsText()
        {
            var id = SalesChannelId.FromPos(new ShopKey(3));

            var parsed = SalesChannelId.Parse(id.GetString());

            // Without a subshop the text still has four parts, the last one 0, and parsing gives
            // subshop key 0.
            Assert.That(id.GetString(), Is.EqualTo("9-7-3-0"));
            Assert.That(parsed, Is.EqualTo(id));
            Assert.That(parsed.SubshopKey.kShopSubshop, Is.EqualTo(0));
        }

        /// <summary>
        /// Texts with a 0 key, a single part, or only blank space fail to parse.
        /// </summary>
        [TestCase("2-2-0")]
        [TestCase("9-7-0-1")]
        [TestCase("11-8-5-0")]
        [TestCase("1")]
        [TestCase(" ")]
        public void Parse_InvalidText_ThrowsFormatException(string text)
        {
            Assert.Throws<FormatException>(() => SalesChannelId.Parse(text));
        }

        [Test]
        public void WawiId_WithoutCompany_IsTheGlobalCompany()
        {
            // Without a company the text has two parts; company 2 adds a third part, and company
            // key 0 is refused.
            Assert.That(SalesChannelId.FromWawi().GetString(), Is.EqualTo("1-1"));
            Assert.That(SalesChannelId.FromWawi(new FirmaKey(2)).GetString(), Is.EqualTo("1-1-2"));
            Assert.Throws<ArgumentException>(() => SalesChannelId.FromWawi(new FirmaKey(0)));
        }

        [Test]
        public void DeepClone_IsEqualButHoldsNewKeys()
        {
            var id = SalesChannelId.FromEbay(new EbayUserKey(9), new PlattformKey(30));

            // The clone is equal and has an equal hash, but its user key is a new instance.
            var clone = id.DeepClone();

            Assert.That(clone, Is.EqualTo(id));
            Assert.That(clone.GetHashCode(), Is.EqualTo(id.GetHashCode()));
            Assert.That(clone.EbayUserKey, Is.Not.SameAs(id.EbayUserKey));
            Assert.That(clone.EbayUserKey, Is.EqualTo(id.EbayUserKey));
        }

        [Test]
        public void FromEbay_PlatformOutsideEbay_Throws()
        {
            // Platform key 48 is outside the range this factory allows, while 30 above passes.
            Assert.Throws<ArgumentOutOfRangeException>(() => SalesChannelId.FromEbay(new EbayUserKey(9), new PlattformKey(48)));
        }
    }
}
