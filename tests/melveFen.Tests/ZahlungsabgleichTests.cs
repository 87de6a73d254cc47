/*
 * Tests the automatic payment matching against an in-memory database. SetUp routes each SELECT on
 * an open-items view to a table of fixed rows, answers the maximum-age option with 30, and
 * registers a substituted payments service in the container. Most tests hand substituted open
 * transactions to one assignment service and record what its substituted factory is asked to
 * create. They then check which item was booked, what the payments service received, and which
 * transactions the service left in its list. The transaction-id test reads its service from the
 * container after starting the core, and the last test applies single scoring rules to one
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Helpers;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment matching (Forms/Zahlungsabgleich): the rules score a transaction against the open invoices, and the
    /// engine books it on the invoice it names and leaves one that two invoices fit alike open.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichTests
    {
        /// <summary>
        /// Answers each query by its SQL prefix; it is created anew for every test in SetUp.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Holds the connection factory in place before SetUp, so TearDown can put it back and
        /// later tests see the original.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;
        private IZahlungenActionService _zahlungen;

        /// <summary>
        /// Created before SetUp changes the static DB settings and reset in TearDown after they are
        /// restored.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The prefix checks must stay in this order, because vOffenerPostenRechnungZahlung
            // also starts with vOffenerPostenRechnung; testing the shorter name first would return
            // the invoice table for the payment query. Incoming invoices carry negative open
            // amounts. Orders 30 and 31 differ in nStorno, and the two invoices of 50 set up the
            // ambiguous case. Any other SQL gets null.
            _fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenEingangsrechnung")
                ? Tabelle(new[] { "kEingangsrechnung", "cFremdbelegnummer", "cStandardWaehrungISO", "fWert", "fWertOffen", "fZahlung", "dErstellt" },
                    new object[] { 20, "LR-77", "EUR", 200.0, -200.0, 0.0, DateTime.Today },
                    new object[] { 21, "LR-770", "EUR", 50.0, -50.0, 0.0, DateTime.Today })
                : sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag")
                ? Tabelle(new[] { "kBestellung", "nStorno", "cBestellNr", "cKundenNr", "cRechnungsadresseName", "cRechnungsadresseVorname", "cWaehrungIso", "fWertOffen", "fSkontoBetrag", "fMahngebuehr", "dErstellt" },
                    new object[] { 30, 0, "AU-500", "K-4", "Wolf", "Dora", "EUR", 80.0, 0.0, 0.0, DateTime.Today },
                    new object[] { 31, 1, "AU-501", "K-5", "Fuchs", "Emil", "EUR", 60.0, 0.0, 0.0, DateTime.Today })
                : sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnungZahlung")
                // Two payments of 119 already booked on Anna Schmidt's invoices by a provider's import, with their transaction ids.
                ? Tabelle(new[] { "kZahlung", "kRechnung", "kAuftrag", "cRechnungsNr", "cKundenNr", "cRechnungsadresseFirma", "cRechnungsadresseName", "cRechnungsadresseVorname", "cWaehrungIso", "cTransactionId", "dDatum", "fBetrag", "fBetragOffen" },
                    new object[] { 40, 13, 0, "RE-1004", "K-1", "", "Schmidt", "Anna", "EUR", "PP-1", DateTime.Today, 119.0, 119.0 },
                    new object[] { 41, 14, 0, "RE-1005", "K-1", "", "Schmidt", "Anna", "EUR", "PP-2", DateTime.Today, 119.0, 119.0 })
                : sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung")
                ? Tabelle(new[] { "kRechnung", "kAuftrag", "cRechnungsnr", "cKundenNr", "cRechnungsadresseFirma", "cRechnungsadresseName", "cRechnungsadresseVorname", "cWaehrungIso", "fWertOffen", "fSkontoBetrag", "fMahngebuehr", "dErstellt" },
                    new object[] { 10, 0, "RE-1001", "K-1", "", "Schmidt", "Anna", "EUR", 119.0, 0.0, 0.0, DateTime.Today },
                    new object[] { 11, 0, "RE-1002", "K-2", "", "Maier", "Bernd", "EUR", 50.0, 0.0, 0.0, DateTime.Today },
                    new object[] { 12, 0, "RE-1003", "K-3", "", "Klein", "Carla", "EUR", 50.0, 0.0, 0.0, DateTime.Today })
                : null);
            // Every DB.Verbindung call now yields this same fake, which is why TearDown puts the
            // standard factory back.
            DB.Verbindung = () => _fake;
            // The global options: open items of the last 30 days are matched.
            var optionen = Substitute.For<IDatabaseConnection>();
            // Only a scalar query whose parameter object's text contains the option name returns
            // 30; other scalar reads keep the substitute's default.
            optionen.ExecuteScalar<string>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("AutomatischeZuweisungMaximalesAlter"))).Returns("30");
            _factory = DB.DatabaseConnectionFactory;
            // Every connection the factory creates is the options substitute, whatever string it
            // is given.
            DB.DatabaseConnectionFactory = _ => optionen;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            _zahlungen = Substitute.For<IZahlungenActionService>();
            // Synchronised payment creation reports success for any arguments, so the services
            // carry on as after a successful booking; the tests later check which arguments
            // arrived.
            _zahlungen.CreateNewZahlungSynchronised(Arg.Any<IVorgangsZahlungModel>(), Arg.Any<VerkaufAuftragKey>(), Arg.Any<decimal?>(), Arg.Any<bool>(), Arg.Any<bool>(), Arg.Any<IDatabaseConnection>())
                      .Returns(new ZahlungenActionResult(true));
            // Loading the module registers the substitute as a singleton, so anything resolving
            // the payments service from the container gets this instance.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new ZahlungenModule(_zahlungen) });
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the standard connection factory rather than a saved value.
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _factory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void CustomTransactionId_IsTheSameForTheSameTransaction_WhateverThePurposesSpacingOrTheAmountsThirdDecimal()
        {
            // Starts the core so the container can resolve the transaction-id service; the cast
            // ties the test to the concrete CustomTransactionIdService.
            WawiKernStartup.Run(0, false);
            var service = (CustomTransactionIdService)DiContainer.Instance.GetInstance<CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen.ICustomTransactionIdService>();
            // Every field except amount and purpose is fixed, so any change in the id comes only
            // from those two.
            prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz Umsatz(decimal betrag, string verwendungszweck) => new prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz
            {
                cKonto = "DE02120300000000202051", cKontozusatz = "BYLADEM1001", cName = "Anna Schmidt", dBuchungsdatum = new DateTime(2024, 3, 1),
                Betrag = betrag, cWaehrungISO = "EUR", cVerwendungszweck = verwendungszweck
            };

            // The id is expected to treat 119.005 as 119.01 and to ignore case, spaces and hyphens
            // in the purpose, while a one-cent change or another invoice number gives a different
            // id.
            var id = service.GenerateTransactionId(Umsatz(119.005m, "Rechnung RE-1001"));

            Assert.That(service.GenerateTransactionId(Umsatz(119.01m, "rechnung re 1001")), Is.EqualTo(id));
            Assert.That(service.GenerateTransactionId(Umsatz(119.02m, "Rechnung RE-1001")), Is.Not.EqualTo(id));
            Assert.That(service.GenerateTransactionId(Umsatz(119.01m, "Rechnung RE-1002")), Is.Not.EqualTo(id));
        }

        [Test]
        public void RechnungZuweisung_BooksTheTransactionOnTheInvoiceItNames_AndLeavesOneThatTwoInvoicesFitOpen()
        {
            var factory = Substitute.For<IZahlungFactory>();
            var gebucht = new List<(int RechnungId, decimal Betrag, IVorgangsZahlungModel Zahlung)>();
            // Records, for each booking the service asks for, the invoice id, the amount and the
            // returned payment substitute; that substitute lets the test follow the payment into
            // the payments service.
            factory.CreateZahlungenZahlungseingangRechnung(Arg.Any<IOffenerPostenRechnung>(), Arg.Any<prireTec.BusinessLayer.Zahlungsabgleich.IZahlungsabgleichUmsatz>(), Arg.Any<decimal>(), Arg.Any<bool>())
                   .Returns(call =>
                   {
                       var zahlung = Substitute.For<IVorgangsZahlungModel>();
                       gebucht.Add((call.Arg<IOffenerPostenRechnung>().RechnungId, call.Arg<decimal>(), zahlung));
                       return zahlung;
                   });
            // The first transaction names RE-1001 as a word of its purpose and pays its full 119
            // under its customer's name. The second names RE-1002 and RE-1003, which both have 50
            // open, equal to its amount, so neither invoice wins.
            var eindeutig = Umsatz(1, "Anna Schmidt", "Rechnung RE-1001 vielen Dank", 119m);
            var mehrdeutig = Umsatz(2, "Max Muster", "RE-1002 RE-1003", 50m);
            var umsätze = new List<IOffenerUmsatz> { eindeutig, mehrdeutig };

            // Run reads the open invoices through the fake connection, scores each transaction,
            // and removes the ones it books from the list it was given.
            new RechnungUmsatzzuordnungServiceZuweisung(Substitute.For<ILogger>(), factory, new PostenScoringServiceZuordnung()).Run(umsätze);

            // Exactly one booking is expected: invoice 10, for 119.
            Assert.That(gebucht.Select(zahlung => (zahlung.RechnungId, zahlung.Betrag)), Is.EqualTo(new[] { (10, 119m) }));
            Assert.That(gebucht[0].Zahlung.Zuweisungstyp, Is.EqualTo(Zuweisungstyp.AutomatischeZuweisung));
            // The assignment info names the rule that decided the match, here the perfect
            // invoice-number rule.
            Assert.That(gebucht[0].Zahlung.Zuweisungsinfo, Does.Contain(nameof(Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules.RechnungsNrPerfectMatchRule)));
            // The created payment is saved synchronously, for 119 and with true as the last flag.
            _zahlungen.Received(1).CreateNewZahlungSynchronised(gebucht[0].Zahlung, Arg.Any<VerkaufAuftragKey>(), 119m, Arg.Any<bool>(), true, Arg.Any<IDatabaseConnection>());
            // BetragOffen drops to zero through the ApplyZahlung callback set up in Umsatz; the
            // ambiguous transaction keeps its 50 and is the only one left in the list.
            Assert.That(eindeutig.BetragOffen, Is.EqualTo(0m));
            Assert.That(mehrdeutig.BetragOffen, Is.EqualTo(50m));
            Assert.That(umsätze, Is.EqualTo(new[] { mehrdeutig }));
        }

        [Test]
        public void RechnungZahlungZuordnung_LinksTheTransactionToTheBookedPaymentWithItsTransactionId_NotToAnotherOfTheSameAmount()
        {
            var factory = Substitute.For<IZahlungFactory>();
            var verknuepft = new List<(int ZahlungId, int UmsatzId)>();
            // Records which booked payment each transaction is linked to and returns one payment
            // model per link for the later save.
            factory.WeiseZahlungZu(Arg.Any<IOffenerPostenZahlung>(), Arg.Any<IOffenerUmsatz>())
                   .Returns(call =>
                   {
                       verknuepft.Add((call.Arg<IOffenerPostenZahlung>().ZahlungId, call.Arg<IOffenerUmsatz>().Id));
                       return new[] { Substitute.For<IVorgangsZahlungModel>() };
                   });
            // Its 119 fits both booked payments, 40 and 41; only the transaction id PP-2 tells
            // them apart, so a link to 41 shows that the id decides.
            var umsatz = Umsatz(10, "Anna Schmidt", "Zahlung", 119m);
            umsatz.TransaktionId.Returns("PP-2");
            umsatz.Buchungsdatum.Returns(DateTime.Today);
            var umsätze = new List<IOffenerUmsatz> { umsatz };

            new RechnungZahlungUmsatzzuordnungService(Substitute.For<ILogger>(), factory, new PostenScoringServiceZuordnung()).Run(umsätze);

            Assert.That(verknuepft, Is.EqualTo(new[] { (41, 10) }));
            // Linking saves through the unsynchronised call with both flags false and a null last
            // argument, unlike a booking on an invoice.
            _zahlungen.Received(1).CreateNewZahlungUnsynchronised(Arg.Any<IEnumerable<IVorgangsZahlungModel>>(), false, false, null);
            // The linked transaction is removed from the list.
            Assert.That(umsätze, Is.Empty);
        }

        [Test]
        public void AuftragZuweisung_BooksTheTransactionOnTheOrderItNames_ButNeverOnACancelledOrder()
        {
            var factory = Substitute.For<IZahlungFactory>();
            var gebucht = new List<(int BestellungId, decimal Betrag)>();
            factory.CreateZahlungenZahlungseingang(Arg.Any<IOffenerPosten>(), Arg.Any<prireTec.BusinessLayer.Zahlungsabgleich.IZahlungsabgleichUmsatz>(), Arg.Any<decimal>(), Arg.Any<bool>())
                   .Returns(call =>
                   {
                       gebucht.Add((call.Arg<IOffenerPosten>().BestellungId, call.Arg<decimal>()));
                       return Substitute.For<IVorgangsZahlungModel>();
                   });
            // AU-500 belongs to order 30. AU-501 belongs to order 31, whose nStorno is 1, so that
            // transaction must stay unbooked although its number and amount fit.
            var bestellung = Umsatz(8, "Dora Wolf", "Bestellung AU-500", 80m);
            var storniert = Umsatz(9, "Emil Fuchs", "Bestellung AU-501", 60m);
            var umsätze = new List<IOffenerUmsatz> { bestellung, storniert };

            new OrdersUmsatzzuordnungServiceZuweisung(Substitute.For<ILogger>(), factory, new PostenScoringServiceZuordnung()).Run(umsätze);

            Assert.That(gebucht, Is.EqualTo(new[] { (30, 80m) }));
            // The order key passed on must identify order 30.
            _zahlungen.Received(1).CreateNewZahlungSynchronised(Arg.Any<IVorgangsZahlungModel>(), Arg.Is<VerkaufAuftragKey>(key => key.GetIdentifier() == 30), 80m, Arg.Any<bool>(), true, Arg.Any<IDatabaseConnection>());
            Assert.That(umsätze, Is.EqualTo(new[] { storniert }));
        }

        [Test]
        public void EingangsrechnungZuordnung_PaysTheIncomingInvoiceWhoseDocumentNumberTheOutgoingTransactionNames()
        {
            var factory = Substitute.For<IZahlungFactory>();
            var bezahlt = new List<(int EingangsrechnungId, decimal Betrag)>();
            factory.CreateZahlungenZahlungsausgangEingangsrechnung(Arg.Any<IOffenerPostenEingangsrechnung>(), Arg.Any<prireTec.BusinessLayer.Zahlungsabgleich.IZahlungsabgleichUmsatz>(), Arg.Any<decimal>())
                   .Returns(call =>
                   {
                       bezahlt.Add((call.Arg<IOffenerPostenEingangsrechnung>().EingangsrechnungId, call.Arg<decimal>()));
                       return Substitute.For<IVorgangsZahlungModel>();
                   });
            // The supplier's number stands as a word of its own; LR-770 does not name LR-77. An incoming amount pays no
            // incoming invoice.
            var ausgang = Umsatz(6, "Lieferant GmbH", "Ihre Rechnung LR-77 vom 1.12.", -200m);
            var eingang = Umsatz(7, "Lieferant GmbH", "Gutschrift LR-770", 30m);
            var umsätze = new List<IOffenerUmsatz> { ausgang, eingang };

            new EingangsrechnungUmsatzzuordnungService(Substitute.For<ILogger>(), factory, new PostenScoringServiceZuordnung()).Run(umsätze);

            // The amount passed on keeps its sign: -200, not 200.
            Assert.That(bezahlt, Is.EqualTo(new[] { (20, -200m) }));
            // Paying an incoming invoice saves through the unsynchronised call, like the payment
            // link.
            _zahlungen.Received(1).CreateNewZahlungUnsynchronised(Arg.Any<IEnumerable<IVorgangsZahlungModel>>(), false, false, null);
            Assert.That(umsätze, Is.EqualTo(new[] { eingang }));
        }

        [Test]
        public void RechnungRules_IdentifyAnInvoiceByItsEsrReference_ButNeverByAmountAndNameAlone()
        {
            var schwellenwert = new SchwellenwertZuweisung();
            var posten = Substitute.For<IOffenerPosten>();
            posten.RechnungNr.Returns(new NormalizedString("RE-1001"));
            posten.BestellNr.Returns(NormalizedString.Empty);
            // Name takes the threshold settings that the name rules compare against.
            posten.Name.Returns(new Name("Anna Schmidt", schwellenwert));
            posten.Waehrung.Returns("EUR");
            posten.BetragOffen.Returns(119m);

            // Amount and name fit, but nothing identifies the invoice: no automatic assignment.
            var ohneNummer = new PostenScoringZuweisung(posten);
            var umsatz = Umsatz(3, "Anna Schmidt", "Danke", 119m);
            // The amount rule and the lazy name rule add their scores to the same scoring in turn.
            new Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules.ZahlungBetragRule(schwellenwert).ApplyToScoring(umsatz, ohneNummer);
            new Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules.NameLazyMatchRule(schwellenwert).ApplyToScoring(umsatz, ohneNummer);
            // Quality is a double, hence the tolerance; 1.25 from amount and name together still
            // leaves IsRelevant false.
            Assert.That(ohneNummer.Quality, Is.EqualTo(1.25).Within(1e-9));
            Assert.That(ohneNummer.IsRelevant, Is.False);

            // The ESR reference carries the invoice number's digits, filled with zeros, before its check digit.
            var esr = new PostenScoringZuweisung(posten);
            new Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules.RechnungsNrEsrPerfectMatch(schwellenwert)
                .ApplyToScoring(Umsatz(4, "A. Schmidt", "ESR 000000000000000000000010017", 119m), esr);
            Assert.That(esr.IsRelevant, Is.True);
            // The expected text formats 2.0 with F1 in the current culture, matching how the rule
            // writes its score.
            Assert.That(esr.Zuweisungsinfo, Is.EqualTo($"RechnungsNrEsrPerfectMatch ({2.0:F1})"));

            var andereRechnung = new PostenScoringZuweisung(posten);
            new Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules.RechnungsNrEsrPerfectMatch(schwellenwert)
                .ApplyToScoring(Umsatz(5, "A. Schmidt", "ESR 000000000000000000000010027", 119m), andereRechnung);
            Assert.That(andereRechnung.Scores, Is.Empty);
        }

        /// <summary>
        /// BetragOffen is a settable property the substitute remembers, and ApplyZahlung subtracts
        /// the applied amount from it, so a paid transaction shows a lower open amount. The
        /// normalized purpose is built from the same text as the raw one.
        /// </summary>
        private static IOffenerUmsatz Umsatz(int id, string name, string verwendungszweck, decimal betrag)
        {
            var umsatz = Substitute.For<IOffenerUmsatz>();
            umsatz.Id.Returns(id);
            umsatz.Name.Returns(name);
            umsatz.Verwendungszweck.Returns(verwendungszweck);
            umsatz.NormalisierterVerwendungszweck.Returns(new NormalizedString(verwendungszweck));
            umsatz.Waehrung.Returns("EUR");
            umsatz.Betrag.Returns(betrag);
            umsatz.BetragOffen = betrag;
            umsatz.Auftraege.Returns(new string[0]);
            umsatz.Rechnungen.Returns(new string[0]);
            umsatz.Gutschriften.Returns(new string[0]);
            umsatz.When(u => u.ApplyZahlung(Arg.Any<decimal>())).Do(call => umsatz.BetragOffen -= call.Arg<decimal>());
            return umsatz;
        }

        /// <summary>
        /// Column types are taken from the first row's values, so at least one row is required, and
        /// every row must give values of those types in column order.
        /// </summary>
        internal static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            for (int i = 0; i < spalten.Length; i++)
                tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        /// <summary>
        /// Registers the given payments service as a singleton, so the container hands out the
        /// test's substitute.
        /// </summary>
        private sealed class ZahlungenModule : ModuleBase
        {
            private readonly IZahlungenActionService _zahlungen;

            public ZahlungenModule(IZahlungenActionService zahlungen) => _zahlungen = zahlungen;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_zahlungen);
            }
        }
    }
}
