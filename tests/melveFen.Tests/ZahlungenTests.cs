using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The payments of the sales documents: the payment matching's factory builds the payment with the sales core's
    /// builder and the sales core's ZahlungenActionService (as the core's start registers it) writes it into tZahlung on
    /// the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class ZahlungenTests
    {
        private FakeConnection _fake;
        private decimal _offenerAuftragswert;

        private sealed class ZahlungenModule : ModuleBase
        {
            // As WawiModule registers it: other tests put a fake in its place.
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.RegisterTypeInstance<IZahlungenActionService, ZahlungenActionService>();
        }

        [SetUp]
        public void SetUp()
        {
            _offenerAuftragswert = 0m;
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM Zahlungsabgleich.vOffenerPostenRechnung"))
                    return FakeConnection.Row("kRechnung", 10, "kAuftrag", 7, "cRechnungsnr", "RE-1001", "cKundenNr", "K-1", "cRechnungsadresseFirma", "", "cRechnungsadresseName", "Schmidt",
                        "cRechnungsadresseVorname", "Anna", "cWaehrungIso", "EUR", "fWertOffen", 119.0, "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", DateTime.Today);
                if (sql.StartsWith("SELECT * FROM tZahlungsart"))
                    return FakeConnection.Row("kZahlungsart", 3, "cName", "Überweisung");
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                    return Spalten("kZahlung", "cName", "dDatum", "fBetrag", "kBestellung", "kRechnung", "kGutschrift", "kEingangsrechnung", "kBenutzer", "kZahlungsart", "kZahlungsabgleichUmsatz",
                        "nAnzahlung", "nKeinExport", "cHinweis", "cSKRManuell", "cExternalTransactionId", "nZahlungstyp", "nZuweisungstyp", "cZuweisungsinfo", "nZuweisungswertung");
                if (sql.StartsWith("INSERT INTO tZahlung"))
                    return FakeConnection.Row("kZahlung", 501);
                if (sql.StartsWith("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl"))
                    return FakeConnection.Row("fOffen", _offenerAuftragswert);
                return null;
            });
            DB.Verbindung = () => _fake;
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new ModuleBase[] { new ZahlungenModule() });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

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
            var posten = new OffenerPostenRechnung(cylatroVoffenerpostenrechnungList.FindByRechnung(10), new PostenScoringServiceZuordnung());
            var umsatz = Substitute.For<IOffenerUmsatz>();
            umsatz.Id.Returns(5);
            umsatz.Betrag.Returns(119m);
            umsatz.BetragOffen = 119m;
            umsatz.Buchungsdatum.Returns(new DateTime(2024, 3, 1));
            umsatz.TransaktionId.Returns("TX-1");
            var konto = Substitute.For<IZahlungsabgleichKonto>();
            konto.InternerZahlungsartenschluesselUeberweisung.Returns(3);
            konto.Anzeigename.Returns("Hausbank");
            var konten = Substitute.For<IKontoRepository>();
            konten.GetKonto(umsatz).Returns(konto);

            bool gebucht = posten.TryApplyZahlung(umsatz, zahlung => zahlung.Zuweisungstyp = Zuweisungstyp.AutomatischeZuweisung, Substitute.For<ILogger>(), new ZahlungFactory(konten), out decimal betrag);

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
        public void CreateNewZahlungSynchronised_LeavesAPartlyPaidOrderOpen_AndReadsTheOpenValueWhereTheCallerGivesNone()
        {
            var service = DiContainer.Instance.GetInstance<IZahlungenActionService>();
            IVorgangsZahlungModel Zahlung(decimal betrag) => ((CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.ICompleteZahlungBuilder)service.GetZahlungBuilder()
                .CreateNew(Zahlungstyp.Regulaer).WithBetrag(betrag).WithDatum(new DateTime(2024, 3, 1))).Build();

            var teilzahlung = Zahlung(50m);
            Assert.That(service.CreateNewZahlungSynchronised(teilzahlung, new VerkaufAuftragKey(7), 119m).Success, Is.True);
            Assert.That(teilzahlung.ZahlungKey.kZahlung, Is.EqualTo(501));
            Assert.That(_fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(7));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Is.Empty);

            _offenerAuftragswert = 0m;
            Assert.That(service.CreateNewZahlungSynchronised(Zahlung(69m), new VerkaufAuftragKey(7)).Success, Is.True);
            Assert.That(_fake.Sent("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl").Single()["@kBestellung"], Is.EqualTo(7));
            Assert.That(_fake.Sent("UPDATE dbo.tBestellung"), Has.Count.EqualTo(1));
        }
    }
}
