/*
 * Tests the payment paths of the sales documents against one FakeConnection that picks its answer
 * by the start of each SQL text and, for several queries, by the order or invoice key. SetUp
 * resets the open order value and the failure switch, forgets the cached tZahlung columns and
 * installs the fake. It then runs the core's start and loads a module registering
 * ZahlungenActionService. Tests that also need DB.DatabaseConnection or DbConnectionManager swap
 * those factories inside try/finally and reset a Verbindungsstand snapshot. Each test asserts on
 * the statements and inserted column values the fake recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Verkauf;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;
using ZahlungModel = melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungModel;
using ZahlungSetzenController = melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungSetzenController;

namespace melveFen.Tests
{
    /// <summary>
    /// The payments of the sales documents: the payment matching's factory builds the payment with the sales core's
    /// builder, and ZahlungSetzenController sets payments on orders; the sales core's ZahlungenActionService (as the core's
    /// start registers it) writes them into tZahlung on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class ZahlungenTests
    {
        /// <summary>
        /// Recreated in each SetUp, so recorded statements never carry over between tests.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// The open amount that every order-value query answers with; SetUp sets it to 0, and tests
        /// change it partway through.
        /// </summary>
        private decimal _offenerAuftragswert;
        /// <summary>
        /// While set, each INSERT INTO tZahlung throws InvalidOperationException, so the tests can
        /// check how a failed save propagates.
        /// </summary>
        private bool _zahlungScheitert;

        /// <summary>
        /// Lets the tests resolve IZahlungenActionService from the container as the concrete
        /// service.
        /// </summary>
        private sealed class ZahlungenModule : ModuleBase
        {
            // As WawiModule registers it: other tests put a fake in its place.
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.RegisterTypeInstance<IZahlungenActionService, ZahlungenActionService>();
        }

        /// <summary>
        /// Places a given voucher cloud service in the container as a singleton. The voucher test
        /// loads it with a substitute and, in finally, with a new VoucherCloudService.
        /// </summary>
        private sealed class VoucherCloudModule : ModuleBase
        {
            private readonly IVoucherCloudService _cloud;

            public VoucherCloudModule(IVoucherCloudService cloud) => _cloud = cloud;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_cloud);
        }

        [SetUp]
        public void SetUp()
        {
            _offenerAuftragswert = 0m;
            _zahlungScheitert = false;
            // Clears the cached columns before the fake exists, so that tZahlung's columns are
            // read again from this fixture's answer.
            VergissZahlungsspalten();
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Order 7 has 30.50 open in the matching's open items; order 8 has none.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag WHERE kBestellung"))
                    return Equals(parameters["@kBestellung"], 7) ? FakeConnection.Row("kBestellung", 7, "cBestellNr", "AU-7", "fWertOffen", 30.50) : null;
                // No payment is booked without its transaction.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnungZahlung"))
                    return null;
                // The matching's open invoices since a date: RE-1001 and two of other customers, of 50 each.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung WHERE dErstellt >="))
                    return ZahlungsabgleichTests.Tabelle(new[] { "kRechnung", "kAuftrag", "cRechnungsnr", "cKundenNr", "cRechnungsadresseFirma", "cRechnungsadresseName", "cRechnungsadresseVorname", "cWaehrungIso", "fWertOffen", "fSkontoBetrag", "fMahngebuehr", "dErstellt" },
                        new object[] { 10, 7, "RE-1001", "K-1", "", "Schmidt", "Anna", "EUR", 119.0, 0.0, 0.0, DateTime.Today },
                        new object[] { 11, 0, "RE-1002", "K-2", "", "Maier", "Bernd", "EUR", 50.0, 0.0, 0.0, DateTime.Today },
                        new object[] { 12, 0, "RE-1003", "K-3", "", "Klein", "Carla", "EUR", 50.0, 0.0, 0.0, DateTime.Today });
                // The matching's open orders since a date: AU-77, cancelled.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenAuftrag WHERE dErstellt >="))
                    return FakeConnection.Row("kBestellung", 77, "nStorno", true, "cBestellNr", "AU-77", "cKundenNr", "K-7", "cRechnungsadresseName", "Wolf", "cWaehrungIso", "EUR",
                        "fWertOffen", 30.0, "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", DateTime.Today);
                // Open transactions of the account: 5 pays 119 naming RE-1001, 6 pays 50 naming
                // both RE-1002 and RE-1003, and 9 pays 50 naming RE-1002.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerUmsatz"))
                    return ZahlungsabgleichTests.Tabelle(new[] { "kZahlungsabgleichUmsatz", "kZahlungsabgleichKonto", "kBenutzer", "dAbgleichszeitpunkt", "dBuchungsdatum", "cName", "cKonto", "cKontozusatz", "fBetrag", "fBetragOffen",
                            "cWaehrungISO", "cTransaktionID", "cReferenzTransaktionID", "cVerwendungszweck", "cInternerKommentar", "cZusatzinformationen", "cReferenz", "cStatusText", "nBuchungstyp", "nStatus", "nSichtbar" },
                        new object[] { 5, 2, 1, DateTime.Today, new DateTime(2024, 3, 1), "Anna Schmidt", "DE02120300000000202051", "", 119m, 119m, "EUR", "TX-1", "", "Rechnung RE-1001 vielen Dank", "", "", "", "", 0, 0, 1 },
                        new object[] { 6, 2, 1, DateTime.Today, new DateTime(2024, 3, 1), "Max Muster", "DE02120300000000202052", "", 50m, 50m, "EUR", "TX-2", "", "RE-1002 RE-1003", "", "", "", "", 0, 0, 1 },
                        new object[] { 9, 2, 1, DateTime.Today, new DateTime(2024, 3, 2), "Bernd Maier", "DE02120300000000202053", "", 50m, 50m, "EUR", "TX-3", "", "Rechnung RE-1002", "", "", "", "", 0, 0, 1 });
                // The invoice numbering, with prefix RE- and number 1003.
                if (sql.StartsWith("SELECT * FROM tLaufendeNummern"))
                    return FakeConnection.Row("kLaufendeNummer", 1, "cName", "Rechnung", "cPrefix", "RE-", "nNummer", 1003L, "cSuffix", "", "kFirma", 0);
                // This prefix also begins the vOffenerPostenRechnungZahlung and dErstellt queries,
                // so those branches must stay above it. Any other open-invoice read gives invoice
                // 10 of order 7, RE-1001, with 119 open.
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung"))
                    return FakeConnection.Row("kRechnung", 10, "kAuftrag", 7, "cRechnungsnr", "RE-1001", "cKundenNr", "K-1", "cRechnungsadresseFirma", "", "cRechnungsadresseName", "Schmidt",
                        "cRechnungsadresseVorname", "Anna", "cWaehrungIso", "EUR", "fWertOffen", 119.0, "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", DateTime.Today);
                // Payment method 3 is named Überweisung, the name the tests expect in cName.
                if (sql.StartsWith("SELECT * FROM tZahlungsart"))
                    return FakeConnection.Row("kZahlungsart", 3, "cName", "Überweisung");
                // An exact match: only the schema read of tZahlung gets these column names, and no
                // rows.
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                    return Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kGutschrift", "kEingangsrechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                        "nAnzahlung", "nKeinExport", "cHinweis", "cSKRManuell", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp", "cZuweisungsinfo", "nZuweisungswertung");
                // New payments get key 501 unless the failure switch is set.
                if (sql.StartsWith("INSERT INTO tZahlung"))
                    return _zahlungScheitert ? throw new InvalidOperationException("Zeitüberschreitung") : FakeConnection.Row("kZahlung", 501);
                if (sql.StartsWith("INSERT INTO [dbo].[tVoucherEinloesungen]"))
                    return FakeConnection.Row("kVoucherEinloesungen", 61);
                // Invoice 20 of order 7 has 30.50 open, invoice 21 is paid.
                if (sql.StartsWith("SELECT ISNULL((SELECT tRechnungEckdaten.fVkBruttoGesamt"))
                    return Equals(parameters["@kRechnung"], 20) ? FakeConnection.Row("fOffen", 30.50m, "kAuftrag", 7) : FakeConnection.Row("fOffen", 0m, "kAuftrag", 8);
                // Every order's open amount comes from _offenerAuftragswert, whatever the key.
                if (sql.StartsWith("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl"))
                    return FakeConnection.Row("fOffen", _offenerAuftragswert);
                // Order 7 holds the payment 501 of the transaction SCX-1.
                if (sql.StartsWith("SELECT TOP 1 kZahlung FROM dbo.tZahlung"))
                    return Equals(parameters["@kBestellung"], 7) && Equals(parameters["@cExternalTransactionId"], "SCX-1") ? FakeConnection.Row("kZahlung", 501) : null;
                // Anything else gets no rows.
                return null;
            });
            // The fake is installed before the core's start runs.
            DB.Verbindung = () => _fake;
            WawiKernStartup.Run(0, false);
            // The module is loaded after the core's start, and the tests resolve the service it
            // registers.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new ZahlungenModule() });
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the static hook and clears the columns this fixture's answer put into the
            // cache.
            DB.Verbindung = DB.ConnectionFactory;
            VergissZahlungsspalten();
        }

        /// <summary>The record layer reads a table's columns once for the whole run: tZahlung's come from this fixture's answer.</summary>
        private static void VergissZahlungsspalten()
        {
            // Reads the private static cache dSpaltenJeTabelle of cylatroObject by reflection,
            // then locks it while removing the entry so that a concurrent reader does not see it
            // mid-change.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
                spalten.Remove("tZahlung");
        }

        /// <summary>
        /// A table with only the given column names and no rows; each column has the DataTable
        /// default type, string.
        /// </summary>
        private static DataTable Spalten(params string[] spalten)
        {
            var tabelle = new DataTable();
            foreach (var spalte in spalten)
                tabelle.Columns.Add(spalte);
            return tabelle;
        }

        [Test]
        public void Zahlungsabgleich_BooksTheMatchedTransactionAsAPaymentOfTheInvoice_AndMarksItsOrderPaid()
        {
            // Invoice 10 as the matching's open item, read through the fake's open-invoice answer.
            var posten = new OffenerPostenRechnung(cylatroVoffenerpostenrechnungList.FindByRechnung(10), new PostenScoringServiceZuordnung());
            // Transaction 5 of 119 with id TX-1, all of it still open.
            var umsatz = Substitute.For<IOffenerUmsatz>();
            umsatz.Id.Returns(5);
            umsatz.Betrag.Returns(119m);
            umsatz.BetragOffen = 119m;
            umsatz.Buchungsdatum.Returns(new DateTime(2024, 3, 1));
            umsatz.TransaktionId.Returns("TX-1");
            // The account's transfer payment method is 3, which the fake names Überweisung.
            var konto = Substitute.For<IZahlungsabgleichKonto>();
            konto.InternerZahlungsartenschluesselUeberweisung.Returns(3);
            konto.Anzeigename.Returns("Hausbank");
            var konten = Substitute.For<IKontoRepository>();
            konten.GetKonto(umsatz).Returns(konto);

            // The callback marks the payment as automatically assigned; betrag receives the amount
            // booked.
            bool gebucht = posten.TryApplyZahlung(umsatz, zahlung => zahlung.Zuweisungstyp = Zuweisungstyp.AutomatischeZuweisung, Substitute.For<ILogger>(), new ZahlungFactory(konten), out decimal betrag);

            // 119 covers the 119 open, so the invoice ends at 0 and its order 7 is marked paid.
            // The payment carries the transaction's key, id and the account's method.
            Assert.That(gebucht, Is.True);
            Assert.That(betrag, Is.EqualTo(119m));
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), CultureInfo.InvariantCulture), Is.EqualTo(119m));
            Assert.That(_fake.Inserted("tZahlung", "kRechnung"), Is.EqualTo(10));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(_fake.Inserted("tZahlung", "kZahlungsart"), Is.EqualTo(3));
            Assert.That(_fake.Inserted("tZahlung", "cName"), Is.EqualTo("Überweisung"));
            Assert.That(_fake.Inserted("tZahlung", "kZahlungsabgleichUmsatz"), Is.EqualTo(5));
            Assert.That(_fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("TX-1"));
            Assert.That(Convert.ToInt32(_fake.Inserted("tZahlung", "nZuweisungstyp")), Is.EqualTo((int)Zuweisungstyp.AutomatischeZuweisung));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung SET dBezahlt").Single()["@kBestellung"], Is.EqualTo(7));
            Assert.That(posten.BetragOffen, Is.EqualTo(0m));
        }

        [Test]
        public void UmsatzzuordnungService_BooksTheChosenTransactionOnTheInvoiceItNames_LeavesTheAmbiguousOneOpen_AndPutsTheFeeOnTheOrdersCosts()
        {
            var konto = Substitute.For<IZahlungsabgleichZahlungseingangKonto>();
            konto.InternerZahlungsartenschluesselUeberweisung.Returns(3);
            konto.Anzeigename.Returns("Hausbank");
            var konten = Substitute.For<IKontoRepository>();
            konten.GetKonto(Arg.Any<int>()).Returns(konto);
            konten.GetKonto(Arg.Any<prireTec.BusinessLayer.Zahlungsabgleich.IZahlungsabgleichUmsatz>()).Returns(konto);
            // The options (open items of the last 30 days) and the fee's order costs go through the connection of DB.DatabaseConnection.
            var verbindung = Substitute.For<IDatabaseConnection>();
            // The substitute hands out this batch, and the fee's costs are created through it.
            var batch = Substitute.For<IDatabaseConnection>();
            verbindung.BeginBatch().Returns(batch);
            // Only a scalar query whose parameters mention AutomatischeZuweisungMaximalesAlter
            // answers 30.
            verbindung.ExecuteScalar<string>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("AutomatischeZuweisungMaximalesAlter"))).Returns("30");
            // Fees are found only by a query naming transaction 8 in its IN list: one fee of -1.80
            // for order 7.
            batch.Query<GebuehrAuftragskostenzuordnungGateway.Fee>(Arg.Is<string>(sql => sql.Contains("IN (8)")), Arg.Any<object>(), Arg.Any<int?>())
                 .Returns(new List<GebuehrAuftragskostenzuordnungGateway.Fee> { new GebuehrAuftragskostenzuordnungGateway.Fee { OrderId = 7, Amount = -1.80m, Description = "Gebühr TX-1", ZahlungsabgleichUmsatzId = 8, Timestamp = DateTime.UtcNow } });
            // The factory is swapped here and restored in finally; the arguments to
            // SetupConnection only configure DB, and the swapped factory supplies the substitute.
            var factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => verbindung;
            var stand = new Verbindungsstand();
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            // As the payment area hands them over: the chosen rows of its transaction list (9 is open too, but not chosen).
            prireTec.BusinessLayer.Zahlungsabgleich.Umsatz Umsatz(int id, decimal betrag, prireTec.BusinessLayer.Zahlungsabgleich.ZahlungsabgleichUmsatzBuchungstyp buchungstyp = default) =>
                new prireTec.BusinessLayer.Zahlungsabgleich.Umsatz { Id = id, ZahlungsabgleichKontoId = 2, Betrag = betrag, Buchungsdatum = new DateTime(2024, 3, 1), Buchungstyp = buchungstyp, Sichtbar = true };
            // Transactions 5 and 6 are chosen as regular ones and 8 as a fee; 9 is open but not
            // passed in. Buchungstyp defaults to the enum's zero value.
            try
            {
                new UmsatzzuordnungService(Substitute.For<melveFen.Forms.Zahlungsabgleich.Logging.IZahlungsabgleichLogger>(), new PostenScoringServiceZuordnung(), konten)
                    .Run(new List<prireTec.BusinessLayer.Zahlungsabgleich.IZahlungsabgleichUmsatz> { Umsatz(5, 119m), Umsatz(6, 50m), Umsatz(8, -1.80m, prireTec.BusinessLayer.Zahlungsabgleich.ZahlungsabgleichUmsatzBuchungstyp.Gebuehr) });
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                stand.Zuruecksetzen();
            }

            // The open transactions are read for account 2.
            Assert.That(_fake.Sent("SELECT * FROM Zahlungsabgleich.vOffenerUmsatz").Single()["@kZahlungsabgleichKonto"], Is.EqualTo(2));
            // Only transaction 5 is booked, on invoice 10 for 119. Transaction 6 names two
            // invoices of 50 and stays open.
            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(_fake.Inserted("tZahlung", "kRechnung"), Is.EqualTo(10));
            Assert.That(_fake.Inserted("tZahlung", "kZahlungsabgleichUmsatz"), Is.EqualTo(5));
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), CultureInfo.InvariantCulture), Is.EqualTo(119m));
            // The fee becomes a single cost of order 7, with cost type 8 and -1.80, linked to
            // transaction 8 and created once through the batch.
            batch.Received(1).Create(Arg.Is<IEnumerable<AuftragkostenEntity>>(kosten => kosten.Single().AuftragId == 7 && kosten.Single().Kostentyp == 8 && kosten.Single().Summe == -1.80m && kosten.Single().ZahlungsabgleichUmsatzId == 8));
        }

        [Test]
        public void Vorschlaege_RankTheInvoicesByHowAlikeTheirNumberIsToTheOneAfterTheKeyword_SuggestACancelledOrderTheKeywordNames_AndNothingForATransactionWithNothingOpen()
        {
            // One scoring service serves both engines and the transactions they score.
            var scoring = new PostenScoringServiceVorschlag();
            var engine = new RechnungUmsatzzuordnungServiceVorschlag(Substitute.For<ILogger>(), Substitute.For<IZahlungFactory>(), scoring);
            // "RE-1O01" (a letter O) is no invoice's number: it is most like RE-1001, less like RE-1002 and RE-1003.
            List<IOffenerUmsatz> Umsatz(decimal offen, string verwendungszweck = "Rechnungsnr. RE-1O01") => new List<IOffenerUmsatz>
            {
                new OffenerUmsatz(new cylatroVoffenerumsatz { kZahlungsabgleichUmsatz = 6, cName = "Max Muster", fBetrag = 70m, fBetragOffen = offen, cVerwendungszweck = verwendungszweck }, scoring, null)
            };

            // Filled inside MitOptionen, because the engines read the option through the swapped
            // connection.
            List<IUmsatzPostenScoring> vorschlaege = null, keine = null, auftraege = null;
            MitOptionen(() =>
            {
                // Ordered best first for the ranking checks.
                vorschlaege = engine.GetScorings(Umsatz(70m)).OrderByDescending(item => item.PostenScoring.Quality).ToList();
                // A transaction with 0 open yields no suggestions.
                keine = engine.GetScorings(Umsatz(0m)).ToList();
                // AU-77 is cancelled, yet the IncludeStorno lookup must still suggest it by the
                // keyword Auftragsnr.
                auftraege = new OrdersUmsatzzuordnungServiceVorschlag(Substitute.For<ILogger>(), Substitute.For<IZahlungFactory>(), scoring).GetScoringsIncludeStorno(Umsatz(70m, "Auftragsnr. AU-77")).ToList();
            });

            // RE-1001 must rank first; either order of RE-1002 and RE-1003 is accepted.
            Assert.That(vorschlaege.Select(item => ((IOffenerPostenRechnung)item.PostenScoring.Posten).RechnungId), Is.EqualTo(new[] { 10, 11, 12 }).Or.EqualTo(new[] { 10, 12, 11 }));
            Assert.That(vorschlaege[0].PostenScoring.Zuweisungsinfo, Does.Contain("RechnungsNrKeywordMatchVorschlagRule"));
            // The best suggestion must score strictly higher than the next.
            Assert.That(vorschlaege[0].PostenScoring.Quality, Is.GreaterThan(vorschlaege[1].PostenScoring.Quality));
            Assert.That(keine, Is.Empty);
            Assert.That(auftraege.Select(item => item.PostenScoring.Posten.BestellungId), Is.EqualTo(new[] { 77 }));
            Assert.That(auftraege[0].PostenScoring.Zuweisungsinfo, Does.Contain("BestellNrKeywordMatchVorschlagRule"));
        }

        /// <summary>Runs the matching with the option of open items of the last 30 days, read through DB.DatabaseConnection.</summary>
        internal static void MitOptionen(Action aktion)
        {
            // Only a scalar query whose parameters mention AutomatischeZuweisungMaximalesAlter
            // answers 30.
            var verbindung = Substitute.For<IDatabaseConnection>();
            verbindung.ExecuteScalar<string>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("AutomatischeZuweisungMaximalesAlter"))).Returns("30");
            // Kept so that finally can restore it even when aktion throws.
            var factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => verbindung;
            var stand = new Verbindungsstand();
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            try
            {
                aktion();
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void KomplettBezahlen_PaysWhatIsOpenOfEachInvoiceWithItsTransactionId_AndNothingOfAPaidOne()
        {
            // As RechnungActionService.Sepa marks the invoices that the SEPA run collected.
            DiContainer.Instance.GetInstance<IZahlungenActionService>().KomplettBezahlen(new[] { 20, 21 }
                .Select(k => (IKomplettBezahlenSetting)new KomplettBezahlenSetting { RechnungKey = new RechnungKey(k), TransaktionsId = "SEPA" }));

            // Only invoice 20 has anything open (30.50, on order 7); invoice 21's 0 leads to no
            // insert.
            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(_fake.Inserted("tZahlung", "kRechnung"), Is.EqualTo(20));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), CultureInfo.InvariantCulture), Is.EqualTo(30.50m));
            Assert.That(_fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("SEPA"));
        }

        [Test]
        public void CreateNewZahlungSynchronised_LeavesAPartlyPaidOrderOpen_AndReadsTheOpenValueWhereTheCallerGivesNone()
        {
            var service = DiContainer.Instance.GetInstance<IZahlungenActionService>();
            // Builds a regular payment of the given amount. The cast reaches Build on the complete
            // builder that WithDatum returns.
            IVorgangsZahlungModel Zahlung(decimal betrag) => ((CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.ICompleteZahlungBuilder)service.GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer).WithBetrag(betrag).WithDatum(new DateTime(2024, 3, 1))).Build();

            // Given 119 as the order's open value, 50 leaves it partly paid: the payment gets key
            // 501 and the order is not updated.
            var teilzahlung = Zahlung(50m);
            Assert.That(service.CreateNewZahlungSynchronised(teilzahlung, new VerkaufAuftragKey(7), 119m).Success, Is.True);
            Assert.That(teilzahlung.ZahlungKey.kZahlung, Is.EqualTo(501));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Is.Empty);

            // With no open value given, the service reads order 7's open amount from the fake,
            // which answers 0, so the order is marked paid once.
            _offenerAuftragswert = 0m;
            Assert.That(service.CreateNewZahlungSynchronised(Zahlung(69m), new VerkaufAuftragKey(7)).Success, Is.True);
            Assert.That(_fake.Sent("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl").Single()["@kBestellung"], Is.EqualTo(7));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Has.Count.EqualTo(1));
        }
        [Test]
        public void ZahlungSetzen_SavesTheNewPaymentAndTheVoucherItRedeemsOnce_LeavesThePartlyPaidOrderOpen_AndThrowsWhereThePaymentCannotBeSaved()
        {
            // As the point of sale's sync sets a voucher payment of 20 on order 7 (30.50 open).
            var zahlung = new ZahlungModel(new cylatroZahlung { kBestellung = 7, fBetrag = 20m, kZahlungsart = 3, cName = "Gutschein", dDatum = new DateTime(2024, 3, 1) })
            {
                // The redemption of voucher G-100 for 20 on order 7.
                VoucherEinloesung = new CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity { AuftragId = 7, Amount = 20m, VoucherId = "G-100", UsageId = "U-1", Eingeloest = new DateTime(2024, 3, 1) }
            };
            // ZahlungSetzenController works through DbConnectionManager, whose factory is pointed
            // at the same fake and restored in finally.
            var factory = DbConnectionManager.ConnectionFactory;
            var stand = new Verbindungsstand();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionManager.ConnectionFactory = _ => _fake;
            try
            {
                // The same payment is set alone and then in a list; only one insert is expected in
                // total, so the second call must not save it again.
                ZahlungSetzenController.ZahlungSetzen(zahlung, ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
                ZahlungSetzenController.ZahlungSetzen(new List<ZahlungModel> { zahlung }, ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = factory;
                stand.Zuruecksetzen();
            }

            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(_fake.Inserted("tZahlung", "kZahlungsart"), Is.EqualTo(3));
            // Single: the voucher redemption is saved once.
            var einloesung = _fake.Sent("INSERT INTO [dbo].[tVoucherEinloesungen]").Single();
            // The redemption insert must contain the usage U-1 and the value 3.
            Assert.That(einloesung.Values, Does.Contain("U-1").And.Contain(3));
            // 20 of the 30.50 leaves order 7 open.
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Is.Empty);

            // The failing insert surfaces as the exception, and order 7 is not marked paid.
            _zahlungScheitert = true;
            Assert.Throws<InvalidOperationException>(() => ZahlungSetzenController.ZahlungSetzen(new ZahlungModel(new cylatroZahlung { kBestellung = 7, fBetrag = 10.50m }),
                ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Is.Empty);
        }

        [Test]
        public void AuftraegeKomplettBezahlen_PaysWhatIsOpenOfEachOrderWithTheTransactionId_MarksItPaid_AndPaysNothingOfAnOrderWithNothingOpen()
        {
            // As the VAT invoice run pays its reloaded orders in full again.
            ZahlungSetzenController.AufträgeKomplettBezahlen(new List<cylatroBestellung> { new cylatroBestellung { kBestellung = 7 }, new cylatroBestellung { kBestellung = 8 } }, "VCS");

            // Order 7 pays its 30.50 from the open-items answer. Order 8 gets no row there, so
            // nothing is paid for it.
            Assert.That(_fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(Convert.ToDecimal(_fake.Inserted("tZahlung", "fBetrag"), CultureInfo.InvariantCulture), Is.EqualTo(30.50m));
            Assert.That(_fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("VCS"));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung SET dBezahlt").Single()["@kBestellung"], Is.EqualTo(7));
        }

        [Test]
        public void SyncFacade_CreateZahlung_SavesTheSyncsPaymentOnTheOrder_CheckZahlungExistsFindsItByItsTransaction_AndAFailedSaveIsThrown()
        {
            // As the sync core books a channel's payment of the whole open 30.50 on order 7 through the facade the start registers.
            var facade = DiContainer.Instance.GetInstance<ISyncCoreService>();
            // A channel payment carrying transaction SCX-1.
            var zahlung = new cylatroZahlung { fBetrag = 30.50m, kZahlungsart = 3, cName = "Überweisung", dDatum = new DateTime(2024, 3, 1), cExternalTransactionId = "SCX-1" };

            // CreateZahlung returns the new key 501; with the whole 30.50 paid, order 7 is marked
            // paid.
            Assert.That(facade.CreateZahlung(zahlung, 7, 30.50m, null), Is.EqualTo(501));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(_fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("SCX-1"));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung SET dBezahlt").Single()["@kBestellung"], Is.EqualTo(7));

            // The lookup finds payment 501 for SCX-1 on order 7, and offen reports the order's
            // open amount from the fake, 12.5.
            _offenerAuftragswert = 12.5m;
            Assert.That(facade.CheckZahlungExists("SCX-1", 7, out decimal offen, out ZahlungKey zahlungKey), Is.True);
            Assert.That((zahlungKey.kZahlung, offen), Is.EqualTo((501, 12.5m)));
            // Any other transaction finds nothing and leaves the key null.
            Assert.That(facade.CheckZahlungExists("SCX-2", 7, out offen, out zahlungKey), Is.False);
            Assert.That(zahlungKey, Is.Null);

            // With the switch set, the failed insert reaches the caller as the exception.
            _zahlungScheitert = true;
            Assert.Throws<InvalidOperationException>(() => facade.CreateZahlung(zahlung, 7, 30.50m, null));
        }

        [Test]
        public void SyncFacade_TryGetVoucherZahlungsdaten_GivesThePaymentMethodTheVoucherCloudNames_AndNoneWhereItNamesNone()
        {
            // A substitute cloud with no payment method configured yet.
            var cloud = Substitute.For<IVoucherCloudService>();
            DiContainer.Instance.LoadModules(new ModuleBase[] { new VoucherCloudModule(cloud) });
            try
            {
                var facade = DiContainer.Instance.GetInstance<ISyncCoreService>();
                // Before any answer is set up, the facade reports none, with 0 and null.
                Assert.That(facade.TryGetVoucherZahlungsdaten(out int zahlungsartId, out string zahlungsartName), Is.False);
                Assert.That((zahlungsartId, zahlungsartName), Is.EqualTo((0, (string)null)));

                // The cloud now names payment method 3, which the fake calls Überweisung.
                cloud.GetZahlungsartKeyFromClient().Returns(new ZahlungsartKey(3));
                Assert.That(facade.TryGetVoucherZahlungsdaten(out zahlungsartId, out zahlungsartName), Is.True);
                Assert.That((zahlungsartId, zahlungsartName), Is.EqualTo((3, "Überweisung")));
            }
            finally
            {
                // Puts a new VoucherCloudService back in the container for later tests.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new VoucherCloudModule(new VoucherCloud.VoucherCloudService()) });
            }
        }
    }
}
