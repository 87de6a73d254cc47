/*
 * Checks the parser that turns sales channel id text into ids and reports each failure as
 * EntityNotFoundException.
 */
using System;
using CYLATRO.Data.Contracts.Exceptions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;
using NUnit.Framework;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Tests
{
    [TestFixture]
    public class SalesChannelIdParameterParserTests
    {
        [Test]
        public void ParseCanonical_CanonicalId_GivesTheId()
        {
            // The third part of 2-2-5 becomes the shop key.
            Assert.That(SalesChannelIdParameterParser.ParseCanonical("2-2-5").ShopKey.kShop, Is.EqualTo(5));
        }

        [Test]
        public void Parse_BadOrMissingId_ThrowsEntityNotFound()
        {
            var bad = Assert.Throws<EntityNotFoundException>(() => SalesChannelIdParameterParser.Parse("2-x"));
            // The format error from parsing stays reachable as the inner exception.
            Assert.That(bad.InnerException, Is.InstanceOf<FormatException>());
            Assert.Throws<EntityNotFoundException>(() => SalesChannelIdParameterParser.Parse(""));
        }

        [Test]
        public void ParseCanonical_NonCanonicalSpelling_ThrowsEntityNotFound()
        {
            // Parse accepts 4-6-9 but reads it back as 4-6; ParseCanonical rejects it because that
            // text differs from the input.
            Assert.That(SalesChannelIdParameterParser.Parse("4-6-9").GetString(), Is.EqualTo("4-6"));
            Assert.Throws<EntityNotFoundException>(() => SalesChannelIdParameterParser.ParseCanonical("4-6-9"));
        }
    }
}
