using System;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The outgoing payments of the payment matching (Forms/Zahlungsabgleich): what the provider answers to an outgoing
    /// payment sent to it, which the gateway then books (UpdateAfterSending).
    /// </summary>
    [TestFixture]
    public class ZahlungsausgangTests
    {
        [Test]
        public void Request_ApprovedByTheProvider_CarriesItsTransactionId_ARefusedOneTheCauseOnly()
        {
            var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            zahlungsausgang.Id.Returns(42);

            var request = new ZahlungsabgleichZahlungsausgangRequest(zahlungsausgang);

            Assert.That(request.UniqueId, Is.EqualTo("QuadeDor_42"));
            Assert.That(request.Type, Is.EqualTo(ZahlungsausgangRequestType.Refund));
            Assert.That(request.Result.Success, Is.False);

            // Refused: the message of the cause, not of its wrapper, at most 200 characters, and no transaction id.
            request.Result.SetSuccess("TX-0");
            request.Result.SetError(new AggregateException(new InvalidOperationException("IBAN ungültig " + new string('x', 250))));
            Assert.That(request.Result.Success, Is.False);
            Assert.That(request.Result.ErrorText, Does.StartWith("IBAN ungültig").And.Length.EqualTo(200));
            Assert.That(request.Result.TransactionId, Is.Null);

            // Approved after all: the transaction id the provider booked it under, and the earlier error gone.
            request.Result.SetSuccess("TX-4711");
            Assert.That(request.Result.Success, Is.True);
            Assert.That(request.Result.TransactionId, Is.EqualTo("TX-4711"));
            Assert.That(request.Result.ErrorText, Is.Null);
        }
    }
}
