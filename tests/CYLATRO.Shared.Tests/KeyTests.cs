/*
 * Pins down the value semantics of identity keys: equality and hash by key type plus identifier,
 * the null-or-new check, and a converter that maps a key to a Guid and back.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Shared.TransferObject.Identity;
using NUnit.Framework;

namespace CYLATRO.Shared.Tests
{
    [TestFixture]
    public class KeyTests
    {
        [Test]
        public void Keys_AreEqualByTypeAndIdentifier()
        {
            Assert.That(new ShopKey(3), Is.EqualTo(new ShopKey(3)));
            Assert.That(new ShopKey(3).GetHashCode(), Is.EqualTo(new ShopKey(3).GetHashCode()));
            Assert.That((IdentityKey)new ShopKey(3) == new ShopKey(3), Is.True);
            // Both keys have identifier 3 but are of different key types, so the IdentityKey
            // operator must compare the type too.
            Assert.That((IdentityKey)new ShopKey(3) == new FirmaKey(3), Is.False);
            Assert.That(new ShopKey(3) != null, Is.True);
        }

        [Test]
        public void IsNullOrNew_OnlyForMissingKeysAndIdentifierZero()
        {
            Assert.That(((ShopKey)null).IsNullOrNew(), Is.True);
            Assert.That(new ShopKey(0).IsNullOrNew(), Is.True);
            // Only identifier 0 counts as new; a negative identifier such as -1 is treated as an
            // existing key.
            Assert.That(new ShopKey(-1).IsNullOrNew(), Is.False);
        }

        [Test]
        public void SimpleIdentityKeyConverter_RoundTripsAKeyThroughItsGuid()
        {
            var converter = new SimpleIdentityKeyConverter();

            var guid = converter.GetBaseGuidValue(new VersandartKey(42));
            var key = converter.CreateKey(guid.ToString(), typeof(VersandartKey));

            Assert.That(key, Is.EqualTo(new VersandartKey(42)));
            Assert.That(converter.GetBaseGuidValue(null), Is.Null);
        }
    }
}
