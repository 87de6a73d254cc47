/*
 * Checks the messages of two shop exceptions. One lists the customer group keys still in use; the
 * other maps a connection test status to a fixed text.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Enums;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;
using NUnit.Framework;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Tests
{
    [TestFixture]
    public class ExceptionTests
    {
        [Test]
        public void ShopCustomerGroupsStillInUse_NamesTheGroups()
        {
            var exception = new ShopCustomerGroupsStillInUseException(new[] { new KundenGruppeKey(3), new KundenGruppeKey(7) });

            // The keys appear in the given order after a colon, joined by a comma and a space.
            Assert.That(exception.Message, Does.EndWith(": 3, 7."));
        }

        [TestCase(ShopConnectionTestStatus.AuthenticationFailed, "The shop rejected the sync user or the sync password.")]
        [TestCase(ShopConnectionTestStatus.Succeeded, "The connection test to the shop failed.")]
        public void ShopConnectionTestFailed_FixedTextPerStatus(ShopConnectionTestStatus status, string message)
        {
            var exception = new ShopConnectionTestFailedException(status);

            Assert.That(exception.Message, Is.EqualTo(message));
            Assert.That(exception.Status, Is.EqualTo(status));
        }
    }
}
