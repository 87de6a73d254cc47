/*
 * Checks IsNew, equality and reading of the delivery note number on the network key types. A key
 * counts as new only when none of its parts is set; any set part, or one of the predefined Cylatro
 * keys, makes it not new.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class KeysTests
    {
        [Test]
        public void IsNew_OnlyForUnsetKeys()
        {
            Assert.That(new BildKey().IsNew(), Is.True);
            Assert.That(new WarehouseKey(4).IsNew(), Is.False);
            // The predefined Cylatro warehouse key is never treated as new.
            Assert.That(WarehouseKey.CylatroWarehouseKey.IsNew(), Is.False);
        }

        [Test]
        public void IsNew_CompositeKeysAreNewOnlyWhenEveryPartIsUnset()
        {
            Assert.That(new FulfillmentOrderKey(0).IsNew(), Is.True);
            // A set second part is enough, even when the first part is 0.
            Assert.That(new FulfillmentOrderKey(0, 7).IsNew(), Is.False);
            // A set id string makes the product key not new even with article key 0.
            Assert.That(new FulfillmentProductKey(0, "JFPID").IsNew(), Is.False);
            Assert.That(FulfillmentProductKey.CylatroFulfillmentProductKey.IsNew(), Is.False);
        }

        [Test]
        public void FulfillmentDeliveryKey_ReadsTheDeliveryNoteNumberFromItsId()
        {
            Assert.That(new FulfillmentDeliveryKey(42).GetkLieferschein(), Is.EqualTo(42));
            var foreignId = new FulfillmentDeliveryKey("LS-42");
            // An id that is not a number gives 0 as the delivery note number, yet the key is still
            // not new.
            Assert.That(foreignId.GetkLieferschein(), Is.EqualTo(0));
            Assert.That(foreignId.IsNew(), Is.False);
        }

        [Test]
        public void Keys_WithTheSameValuesAreEqual()
        {
            // Equality compares values, so two separately built keys are equal, and a different id
            // string makes them unequal.
            Assert.That(new FulfillmentProductKey(3, "JFPID"), Is.EqualTo(new FulfillmentProductKey(3, "JFPID")));
            Assert.That(new FulfillmentProductKey(3, "JFPID"), Is.Not.EqualTo(new FulfillmentProductKey(3, "OTHER")));
        }
    }
}
