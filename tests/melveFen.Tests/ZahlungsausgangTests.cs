/*
 * Tests outgoing payments and refunds of the payment matching against NSubstitute database
 * connections. Datenbank gives a connection whose sessions and batches are itself, so all reads
 * and writes meet one substitute; reads through Select build real SelectQuery objects whose SQL
 * reaches Query, where tests match its text to pick an answer. Tests cover recipients' bank
 * details, a request's result, the gateway's partial update after sending, how refund sources
 * spread an amount over incoming transactions, the refund preview and history written on Create.
 * Tests needing a user right run inside MitRecht, which swaps the record layer's connection for a
 * FakeConnection and restores it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Shared.Obfuscation;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using privaNix;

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
            // Both ids are set; the query checked below shows that the supplier wins.
            zahlungsausgang.LieferantId.Returns(7);
            zahlungsausgang.KundeId.Returns(9);
            var connection = Substitute.For<IDatabaseConnection>();
            // Select returns a real query builder over the substitute, so the SQL it builds
            // arrives at Query and can be matched.
            connection.Select<KontodatenEntity>().Returns(_ => new SelectQuery<KontodatenEntity>(connection));
            // Row 2's IBAN is only a space, which counts as none.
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

            // Changes after loading: row 1 gets a new IBAN, row 3 is removed, and an unsaved
            // recipient with id 0 is added.
            recipients[0].IBAN = "DE44500105175407324931";
            recipients.RemoveAt(1);
            recipients.Add(new SEPAPaymentRecipient(0, "Lieferant GmbH", "DE75512108001245126199", null, "Bank"));
            // Commit compares the list with what was loaded and writes each kind of change in one
            // call: a delete of 3, an update of 1 and a create of the new entry.
            manager.CommitSEPARecipients();

            connection.Received(1).Delete(Arg.Is<IEnumerable<KontodatenEntity>>(l => l.Single().Id == 3));
            // The update goes through the ForUpdate type and carries the new IBAN.
            connection.Received(1).Update(Arg.Is<IEnumerable<KontodatenEntity.ForUpdate>>(l => l.Single().Id == 1 && l.Single().IBAN == "DE44500105175407324931"));
            connection.Received(1).Create(Arg.Is<IEnumerable<KontodatenEntity>>(l => l.Single().IBAN == "DE75512108001245126199"));
        }

        [Test]
        public void PaymentRecipientManager_ANewRecipientOfACustomer_IsSavedForTheCustomerWithItsHolder()
        {
            var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            // Only the customer id is configured; the supplier id stays unset, so saving falls to
            // the customer.
            zahlungsausgang.KundeId.Returns(9);
            var connection = Substitute.For<IDatabaseConnection>();
            connection.Select<KontodatenEntity>().Returns(_ => new SelectQuery<KontodatenEntity>(connection));
            // No stored bank details, so the new recipient is the only change.
            connection.Query<KontodatenEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<KontodatenEntity>());
            var manager = new PaymentRecipientManager(connection, zahlungsausgang);

            manager.GetSEPARecipients().Add(new SEPAPaymentRecipient(0, "Eva Muster", "DE75512108001245126199", null, "Bank"));
            manager.CommitSEPARecipients();

            // The new entry gets KundeId 9, no LieferantId, and the recipient's name as holder.
            connection.Received(1).Create(Arg.Is<IEnumerable<KontodatenEntity>>(l => l.Single().KundeId == 9 && l.Single().LieferantId == null && l.Single().Inhaber == "Eva Muster"));
        }

        [Test]
        public void Request_ApprovedByTheProvider_CarriesItsTransactionId_ARefusedOneTheCauseOnly()
        {
            var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            zahlungsausgang.Id.Returns(42);

            var request = new ZahlungsabgleichZahlungsausgangRequest(zahlungsausgang);

            // UniqueId joins a fixed prefix with the payment's Id, 42 here.
            Assert.That(request.UniqueId, Is.EqualTo("QuadeDor_42"));
            Assert.That(request.Type, Is.EqualTo(ZahlungsausgangRequestType.Refund));
            Assert.That(request.Result.Success, Is.False);

            // Refused: the message of the cause, not of its wrapper, at most 200 characters, and no transaction id.
            request.Result.SetSuccess("TX-0");
            // The AggregateException is unwrapped to its inner message, which at 14 + 250 = 264
            // characters is cut to 200.
            request.Result.SetError(new AggregateException(new InvalidOperationException("IBAN ungültig " + new string('x', 250))));
            Assert.That(request.Result.Success, Is.False);
            Assert.That(request.Result.ErrorText, Does.StartWith("IBAN ungültig").And.Length.EqualTo(200));
            // The error also drops the transaction id set just before.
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
            // Builds a request over a payment with its own id and its linked ZahlungAusgangId.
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
            // Arg.Do records every list passed to Update; the two overloads differ by entity type,
            // so each list lands in its own collection.
            datenbank.Update(Arg.Do<IEnumerable<ZahlungsabgleichAusgangEntity.ForUpdate>>(e => ausgaenge.AddRange(e)));
            var zahlungen = new List<ZahlungEntity.ForUpdate>();
            datenbank.Update(Arg.Do<IEnumerable<ZahlungEntity.ForUpdate>>(e => zahlungen.AddRange(e)));

            // User 2 is the one an approval records as BuchungsbenutzerId.
            new ZahlungsabgleichZahlungsausgangGateway(datenbank, new CYLATRO.Data.Contracts.Keys.BenutzerKey(2))
                .UpdateAfterSending(new List<IZahlungsabgleichZahlungsausgangRequest> { genehmigt, abgelehnt });

            // Approved: booking date, user 2, transaction id, no error and no error date. Refused:
            // no booking, user 0, an empty transaction id, the error text and its date.
            Assert.That(ausgaenge.Select(a => (a.Id, a.Buchungsdatum.HasValue, a.BuchungsbenutzerId, a.TransaktionID, a.Fehler, a.Fehlerdatum.HasValue)),
                Is.EqualTo(new[] { (5, true, 2, "TX-4711", (string)null, false), (6, false, 0, "", "IBAN ungültig", true) }));
            // The update writes the send's columns only: amount, recipient and purpose stay as they were.
            Assert.That(ausgaenge[0], Is.InstanceOf<IPartialUpdate>());
            // Checked on the approved entry; the list is compared without regard to order.
            Assert.That(ausgaenge[0].AssignedProperties, Is.EquivalentTo(new[] { "Id", "Buchungsdatum", "BuchungsbenutzerId", "TransaktionID", "Fehler", "Fehlerdatum" }));
            // Only the approved request updates its payment, 77; the refused one's 78 is not
            // written.
            Assert.That(zahlungen.Select(z => (z.Id, z.ExternalTransactionId)), Is.EqualTo(new[] { (77, "TX-4711") }));
        }

        [Test]
        public void Refund_OfACreditNote_ThePreviewListsItsOpenAmount_AndSavingWithoutAProviderNamesTheEntry()
        {
            var datenbank = Gutschrift(betrag: 100m, erstattet: 40m);
            string[] zeile = null;
            // Runs on each idle event of the preview's message loop; it reads the single refund
            // row once, then clicks save.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<ZahlungsausgangVorschauForm>().FirstOrDefault(f => f.Visible);
                // Null until a visible preview exists; getButton finds the footer's save button.
                var speichern = form?.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.Speichern);
                // The footer is joined to the form once it is shown.
                if (speichern?.DialogResult != DialogResult.OK || zeile != null)
                    return;
                // Single: the preview holds one refund.
                var refund = form.DataSource.Items.Single();
                // The amount is formatted with the invariant culture so the comparison does not
                // depend on the machine's culture.
                zeile = new[] { refund.Zahlungsart.ToString(), refund.EmpfaengerName, refund.Verwendungszweck, refund.Zahlungsausgang.Betrag.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), refund.StatusText };
                // Saving starts the check that throws inside Refund.
                speichern.PerformClick();
            };

            Application.Idle += idle;
            try
            {
                MitRecht(BenutzerRecht.ZahlungsabgleichAuszahlung, datenbank, () =>
                {
                    // BenutzerKey 2 is the acting user and GutschriftKey 5 the credit note that
                    // Gutschrift sets up.
                    var fehler = Assert.Throws<SolvableException>(() => new RefundInteractiveService(datenbank, new BenutzerKey(2)).Refund(new GutschriftKey(5)));
                    // No provider is chosen, so nothing is written.
                    Assert.That(fehler.Description, Does.Contain("Eintrag #1: Kein Zahlungsanbieter"));
                });
            }
            finally
            {
                Application.Idle -= idle;
            }

            // The credit note's open 60.00 (100.00 less 40.00 paid back) is one refund to the customer, with no provider yet.
            Assert.That(zeile, Is.EqualTo(new[] { "<kein Anbieter>", "Eva Muster", "Rückzahlung wegen Gutschrift GU-5 vom " + new DateTime(2026, 12, 1).ToString("d"), "60.00", "Kein Zahlungsanbieter" }));
            // No outgoing payment entity was created.
            datenbank.DidNotReceive().Create(Arg.Any<IEnumerable<ZahlungsabgleichAusgangEntity>>());
        }

        [Test]
        public void Refund_OfACreditNotePaidBackInFull_ThrowsNoRefundsPossible_BeforeAnyDialogOpens()
        {
            // Worked: 100 less 99.999 leaves 0.001, under a cent, which the test expects to count
            // as nothing to refund.
            var datenbank = Gutschrift(betrag: 100m, erstattet: 99.999m);
            // A preview that opens all the same is closed, so that the test fails instead of waiting on it.
            bool geoeffnet = false;
            EventHandler idle = (sender, e) =>
            {
                // ToList first, since Close changes OpenForms while it is being enumerated.
                foreach (var form in Application.OpenForms.OfType<ZahlungsausgangVorschauForm>().Where(f => f.Visible).ToList())
                {
                    geoeffnet = true;
                    form.Close();
                }
            };

            Application.Idle += idle;
            try
            {
                MitRecht(BenutzerRecht.ZahlungsabgleichAuszahlung, datenbank, () =>
                    Assert.Throws<NoRefundsPossibleException>(() => new RefundInteractiveService(datenbank, new BenutzerKey(2)).Refund(new GutschriftKey(5))));
            }
            finally
            {
                Application.Idle -= idle;
            }

            // The exception came before any preview was shown.
            Assert.That(geoeffnet, Is.False);
        }

        [Test]
        public void InvoiceCorrectionRefund_IsSpreadOverTheInvoicesIncomingTransactions_LargestRefundableFirst_UpToTheOpenAmount()
        {
            // The invoice RE-8 was paid twice: 30.00 on transaction 1, 80.00 on transaction 2 (which brought 90.00, of
            // which 10.00 went back already); a payment without a transaction has nothing to pay back through.
            var zahlungen = new List<ZahlungEntity>
            {
                new() { Id = 11, Betrag = 30m, RechnungId = 8, ZahlungsabgleichUmsatzId = 1 },
                new() { Id = 12, Betrag = 80m, RechnungId = 8, ZahlungsabgleichUmsatzId = 2 },
                new() { Id = 13, Betrag = 15m, RechnungId = 8 },
            };
            var datenbank = Datenbank();
            // A correction of 100.00 for invoice 8, the amount to spread.
            datenbank.Query<RefundInvoiceCorrectionInfoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RefundInvoiceCorrectionInfoEntity>
            {
                new() { Amount = 100m, ReceiptNo = "GU-7", InvoiceId = 8, CustomerId = 9, CurrencyIso = "EUR", CustomerInfo = "Eva Muster", CreatedAt = new DateTime(2026, 12, 1) },
            });
            datenbank.Select<ZahlungEntity>().Returns(_ => new SelectQuery<ZahlungEntity>(datenbank));
            // The invoice's payments are matched by the query's ending.
            datenbank.Query<ZahlungEntity>(Arg.Is<string>(sql => sql.EndsWith("[kRechnung] = @p0")), Arg.Any<object>(), Arg.Any<int?>()).Returns(zahlungen);
            // The per-transaction query reads the transaction id from Dapper's DynamicParameters
            // under p0 and returns that transaction's payments.
            datenbank.Query<ZahlungEntity>(Arg.Is<string>(sql => sql.EndsWith("[kZahlungsabgleichUmsatz] = @p0")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => zahlungen.Where(z => z.ZahlungsabgleichUmsatzId == ((Dapper.DynamicParameters)call[1]).Get<int>("p0")).ToList());
            datenbank.Select<RefundBookingEntity>().Returns(_ => new SelectQuery<RefundBookingEntity>(datenbank));
            // The incoming transactions: 30.00 and 90.00 received on account 5.
            datenbank.Query<RefundBookingEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RefundBookingEntity>
            {
                new() { Id = 1, Betrag = 30m, ZahlungsabgleichKontoId = 5, Name = "Eva Muster" },
                new() { Id = 2, Betrag = 90m, ZahlungsabgleichKontoId = 5, Name = "Eva Muster" },
            });
            datenbank.Select<ZahlungsabgleichAusgangEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichAusgangEntity>(datenbank));
            // The 10.00 already sent back out of transaction 2.
            datenbank.Query<ZahlungsabgleichAusgangEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichAusgangEntity>
            {
                new() { Id = 3, Betrag = 10m, ZahlungsabgleichUmsatzEingangId = 2 },
            });

            // Traced: transaction 2 holds 80.00 of this invoice with 80.00 (90.00 − 10.00) not yet
            // sent back, and transaction 1 holds 30.00; largest first, 80.00 goes through 2, and
            // 20.00 of the 100.00 remains for 1, leaving nothing for payment 13.
            var refunds = new InvoiceCorrectionRefundsSource(new GutschriftKey(7), new BenutzerKey(2)).GetRefunds(datenbank);

            // 80.00 back through transaction 2, the rest of the 100.00 (20.00) through transaction 1, none on its own.
            Assert.That(refunds.Select(r => (r.Betrag, r.ZahlungsabgleichUmsatzEingangId, r.ZahlungEingangId, r.ZahlungsabgleichKontoId, r.GutschriftId)),
                Is.EqualTo(new[] { (80m, (int?)2, (int?)12, 5, (int?)7), (20m, (int?)1, (int?)11, 5, (int?)7) }));
            // The purpose names the correction's receipt number.
            Assert.That(refunds.First().Verwendungszweck, Does.StartWith("Rückzahlung wegen Rechnungskorrektur GU-7"));
        }

        [Test]
        public void OrderCancellationRefund_LeavesOutAPaymentWhoseTransactionIsGoneOrHasNothingLeft_AndRefundsWhatWasPaidOnItsOwn()
        {
            // Order 6 was paid 100.00: 40.00 on transaction 1 (which brought 100.00, 60.00 of it for order 7, and of which
            // 70.00 went back already), 60.00 on transaction 2, which is no longer stored.
            var zahlungen = new List<ZahlungEntity>
            {
                new() { Id = 11, Betrag = 40m, BestellungId = 6, ZahlungsabgleichUmsatzId = 1 },
                new() { Id = 12, Betrag = 60m, BestellungId = 6, ZahlungsabgleichUmsatzId = 2 },
                new() { Id = 13, Betrag = 60m, BestellungId = 7, ZahlungsabgleichUmsatzId = 1 },
            };
            var datenbank = Datenbank();
            // The order's paid 100.00, the amount to refund.
            datenbank.Query<RefundOrderInfoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RefundOrderInfoEntity>
            {
                new() { PaidAmount = 100m, ReceiptNo = "AU-6", CustomerId = 9, CurrencyIso = "EUR", CustomerInfo = "Eva Muster", CreatedAt = new DateTime(2026, 12, 1) },
            });
            datenbank.Select<ZahlungEntity>().Returns(_ => new SelectQuery<ZahlungEntity>(datenbank));
            // The order's own payments are the first two; payment 13 of order 7 only comes back
            // through the per-transaction query.
            datenbank.Query<ZahlungEntity>(Arg.Is<string>(sql => sql.EndsWith("[kBestellung] = @p0")), Arg.Any<object>(), Arg.Any<int?>()).Returns(zahlungen.Take(2).ToList());
            datenbank.Query<ZahlungEntity>(Arg.Is<string>(sql => sql.EndsWith("[kZahlungsabgleichUmsatz] = @p0")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => zahlungen.Where(z => z.ZahlungsabgleichUmsatzId == ((Dapper.DynamicParameters)call[1]).Get<int>("p0")).ToList());
            datenbank.Select<RefundBookingEntity>().Returns(_ => new SelectQuery<RefundBookingEntity>(datenbank));
            // Only transaction 1 is stored; transaction 2 is not found.
            datenbank.Query<RefundBookingEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RefundBookingEntity>
            {
                new() { Id = 1, Betrag = 100m, ZahlungsabgleichKontoId = 5, Name = "Eva Muster" },
            });
            datenbank.Select<ZahlungsabgleichAusgangEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichAusgangEntity>(datenbank));
            datenbank.Query<ZahlungsabgleichAusgangEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichAusgangEntity>
            {
                new() { Id = 3, Betrag = 70m, ZahlungsabgleichUmsatzEingangId = 1 },
            });

            // Traced: of transaction 1's 100.00, 70.00 went back and 60.00 belongs to order 7,
            // leaving nothing for order 6, and transaction 2 is missing, so the whole 100.00
            // becomes one refund without a transaction.
            var refunds = new OrderCancellationRefundsSource(new VerkaufAuftragKey(6), new BenutzerKey(2)).GetRefunds(datenbank);

            // Neither transaction can pay anything of it back, so the 100.00 is one refund without a transaction.
            Assert.That(refunds.Select(r => (r.Betrag, r.ZahlungEingangId)), Is.EqualTo(new[] { (100m, (int?)null) }));
        }

        [Test]
        public void Create_AnOutgoingPaymentOfTheWholeReferenceAmountToACustomer_WritesAFullRollbackIntoTheCustomersHistory()
        {
            var datenbank = Datenbank();
            // Account 30 belongs to module 3, the module MitRecht registers.
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>
            {
                new() { Id = 30, ZahlungsabgleichModulId = 3, KontoIdentifikation = "api1.shop.example.com", Name = "PayPal Shop", Sichtbar = true },
            });
            var historie = new List<prireTec.classes.solsaTec.Kunde.cylatroHistorie>();
            // Arg.Do collects every history entry passed to Create.
            datenbank.Create(Arg.Do<IEnumerable<prireTec.classes.solsaTec.Kunde.cylatroHistorie>>(e => historie.AddRange(e)));
            // All 25.00 of the transaction go back to customer 9 from the PayPal account.
            var zahlungsausgang = Substitute.For<IZahlungsabgleichZahlungsausgang>();
            zahlungsausgang.ZahlungsabgleichKontoId.Returns(30);
            zahlungsausgang.KundeId.Returns(9);
            zahlungsausgang.Betrag.Returns(25m);
            // Equal amounts of 25.00 select the full rollback job checked below.
            zahlungsausgang.ReferenzBetrag.Returns(25m);

            // Create runs under the payout right.
            MitRecht(BenutzerRecht.ZahlungsabgleichAuszahlung, datenbank,
                () => new ZahlungsabgleichZahlungsausgangGateway(datenbank, new BenutzerKey(2)).Create(zahlungsausgang));

            // Exactly one history entry, for customer 9.
            Assert.That(historie.Select(h => (h.kKunde, h.kVorgang)),
                Is.EqualTo(new[] { (9, (int)prireTec.classes.solsaTec.Kunde.EHistoryJob.ZAHLUNGABLEICH_VOLLRUECKBUCHUNG) }));
        }

        /// <summary>A credit note GU-5 without an invoice and without payments, of the amount, of which the sum is paid back.</summary>
        private static IDatabaseConnection Gutschrift(decimal betrag, decimal erstattet)
        {
            // No payments, so no incoming transaction can carry the refund.
            var datenbank = Datenbank();
            datenbank.Select<ZahlungEntity>().Returns(_ => new SelectQuery<ZahlungEntity>(datenbank));
            datenbank.Query<ZahlungEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungEntity>());
            // Matched on the credit note table in the SQL text.
            datenbank.Query<RefundInvoiceCorrectionInfoEntity>(Arg.Is<string>(sql => sql.Contains("FROM dbo.tgutschrift")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RefundInvoiceCorrectionInfoEntity>
            {
                new() { Amount = betrag, RefundedAmount = erstattet, ReceiptNo = "GU-5", CustomerId = 9, CurrencyIso = "EUR", CustomerInfo = "Eva Muster", CreatedAt = new DateTime(2026, 12, 1) },
            });
            return datenbank;
        }

        /// <summary>A connection whose sessions and batches are itself, without payment accounts.</summary>
        internal static IDatabaseConnection Datenbank()
        {
            var datenbank = Substitute.For<IDatabaseConnection>();
            // Sessions and batches return the same substitute, so writes made in them are seen by
            // Received and Arg.Do on it.
            datenbank.BeginSession().Returns(datenbank);
            datenbank.BeginBatch().Returns(datenbank);
            // No payment accounts unless a test adds its own Query answer.
            datenbank.Select<ZahlungsabgleichKontoEntity>().Returns(_ => new SelectQuery<ZahlungsabgleichKontoEntity>(datenbank));
            datenbank.Query<ZahlungsabgleichKontoEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ZahlungsabgleichKontoEntity>());
            return datenbank;
        }

        /// <summary>
        /// Runs <paramref name="lauf"/> for a user who holds <paramref name="recht"/>, on the record layer's faked connection
        /// (its other answers from <paramref name="antwort"/>); the account repository holds one PayPal module without
        /// accounts (none again afterwards).
        /// </summary>
        internal static FakeConnection MitRecht(BenutzerRecht recht, IDatabaseConnection datenbank, Action lauf, Func<string, DataTable> antwort = null)
        {
            // The module table the account repository reads, with one row under id 3.
            var module = new DataTable();
            module.Columns.Add("kZahlungsabgleichModul", typeof(int));
            module.Columns.Add("cModulID", typeof(string));
            module.Columns.Add("cEinstellungen", typeof(string));
            // Module id 3, which the account in the Create test refers to.
            module.Rows.Add(3, "9634B03C-46FD-470D-BF85-5F640BB26F52", DefaultObfuscator.Instance.Obfuscate("{\"Username\":\"api1.shop.example.com\",\"Signature\":\"AFcW\"}"));
            // Answers by SQL text: the rights query gets one row with the right's number, a query
            // on the module table gets the table, and anything else goes to antwort, or gets null
            // without it.
            var verbindung = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)recht)
                : sql.Contains("tZahlungsabgleichModul") ? module
                : antwort?.Invoke(sql));
            WawiKernStartup.Run(0, false);
            // The record layer now opens the fake connection.
            DB.Verbindung = () => verbindung;
            // Clears the rights so they are read again, now from the fake connection.
            Rechte.Instance.ClearRechte();
            try
            {
                // Loads the module row into the account repository.
                KontoRepository.Instance.Refresh(datenbank);
                lauf();
            }
            finally
            {
                // Emptying the table and refreshing again leaves the repository without modules
                // for later tests.
                module.Rows.Clear();
                KontoRepository.Instance.Refresh(datenbank);
                Rechte.Instance.ClearRechte();
                // Restores the normal connection factory.
                DB.Verbindung = DB.ConnectionFactory;
            }
            // Returned so a caller can inspect the fake connection.
            return verbindung;
        }
    }
}
