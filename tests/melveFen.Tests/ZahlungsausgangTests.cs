using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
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
        public void PaymentRecipientManager_OffersTheSuppliersBankDetailsWithAnIban_AndWritesBackWhatTheUserChanged()
        {
            var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            zahlungsausgang.LieferantId.Returns(7);
            zahlungsausgang.KundeId.Returns(9);
            var connection = Substitute.For<IDatabaseConnection>();
            connection.Select<KontodatenEntity>().Returns(_ => new SelectQuery<KontodatenEntity>(connection));
            connection.Query<KontodatenEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<KontodatenEntity>
            {
                new() { Id = 1, LieferantId = 7, Inhaber = "Lieferant GmbH", IBAN = "DE89370400440532013000", BIC = "COBADEFFXXX" },
                new() { Id = 2, LieferantId = 7, Inhaber = "Lieferant GmbH", IBAN = " " },
                new() { Id = 3, LieferantId = 7, Inhaber = "Lieferant GmbH", IBAN = "DE02120300000000202051" },
            });
            var manager = new PaymentRecipientManager(connection, zahlungsausgang);

            var recipients = manager.GetSEPARecipients();

            // The supplier comes before the customer; bank details without an IBAN are no recipient.
            connection.Received().Query<KontodatenEntity>(Arg.Is<string>(sql => sql.EndsWith("WHERE [kLieferant] = @p0")), Arg.Any<object>(), Arg.Any<int?>());
            Assert.That(recipients.Select(r => r.Id), Is.EqualTo(new[] { 1, 3 }));

            recipients[0].IBAN = "DE44500105175407324931";
            recipients.RemoveAt(1);
            recipients.Add(new SEPAPaymentRecipient(0, "Lieferant GmbH", "DE75512108001245126199", null, "Bank"));
            manager.CommitSEPARecipients();

            connection.Received(1).Delete(Arg.Is<IEnumerable<KontodatenEntity>>(l => l.Single().Id == 3));
            connection.Received(1).Update(Arg.Is<IEnumerable<KontodatenEntity.ForUpdate>>(l => l.Single().Id == 1 && l.Single().IBAN == "DE44500105175407324931"));
            connection.Received(1).Create(Arg.Is<IEnumerable<KontodatenEntity>>(l => l.Single().IBAN == "DE75512108001245126199"));
        }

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

        [Test]
        public void UpdateAfterSending_WritesTheApprovalsBookingAndTheRefusalsError_OnlyInTheirColumns_AndTheTransactionIdOnThePayment()
        {
            ZahlungsabgleichZahlungsausgangRequest Request(int id, int? zahlungId)
            {
                var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
                zahlungsausgang.Id.Returns(id);
                zahlungsausgang.ZahlungAusgangId.Returns(zahlungId);
                return new ZahlungsabgleichZahlungsausgangRequest(zahlungsausgang);
            }
            var genehmigt = Request(5, 77);
            genehmigt.Result.SetSuccess("TX-4711");
            var abgelehnt = Request(6, 78);
            abgelehnt.Result.SetError(new InvalidOperationException("IBAN ungültig"));
            var datenbank = Substitute.For<IDatabaseConnection>();
            var ausgaenge = new List<ZahlungsabgleichAusgangEntity.ForUpdate>();
            datenbank.Update(Arg.Do<IEnumerable<ZahlungsabgleichAusgangEntity.ForUpdate>>(e => ausgaenge.AddRange(e)));
            var zahlungen = new List<ZahlungEntity.ForUpdate>();
            datenbank.Update(Arg.Do<IEnumerable<ZahlungEntity.ForUpdate>>(e => zahlungen.AddRange(e)));

            new ZahlungsabgleichZahlungsausgangGateway(datenbank, new CYLATRO.Data.Contracts.Keys.BenutzerKey(2))
                .UpdateAfterSending(new List<IZahlungsabgleichZahlungsausgangRequest> { genehmigt, abgelehnt });

            Assert.That(ausgaenge.Select(a => (a.Id, a.Buchungsdatum.HasValue, a.BuchungsbenutzerId, a.TransaktionID, a.Fehler, a.Fehlerdatum.HasValue)),
                Is.EqualTo(new[] { (5, true, 2, "TX-4711", (string)null, false), (6, false, 0, "", "IBAN ungültig", true) }));
            // The update writes the send's columns only: amount, recipient and purpose stay as they were.
            Assert.That(ausgaenge[0], Is.InstanceOf<IPartialUpdate>());
            Assert.That(ausgaenge[0].AssignedProperties, Is.EquivalentTo(new[] { "Id", "Buchungsdatum", "BuchungsbenutzerId", "TransaktionID", "Fehler", "Fehlerdatum" }));
            Assert.That(zahlungen.Select(z => (z.Id, z.ExternalTransactionId)), Is.EqualTo(new[] { (77, "TX-4711") }));
        }
    }
}
