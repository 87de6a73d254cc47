using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.Retouren.Business;
using NUnit.Framework;
using prireTec;
using WMS.Core;
using WMS.Retouren;
using WMS.Retouren.ViewModels;

namespace WMS.Tests
{
    /// <summary>
    /// Returns at the packing station: the scanned article is found through the WMS's returns repository (faked
    /// connection) and booked in through 001's return service, on a new return, on its open position, or as a new position.
    /// </summary>
    [TestFixture]
    public class RetourenTests
    {
        private FakeConnection fake;
        private int kRMStatusDerPosition;

        [SetUp]
        public void Database()
        {
            kRMStatusDerPosition = 1;
            fake = new FakeConnection(Answer);
            DB.Verbindung = () => fake;
            GlobalWMS.Instance.LoadWarenlager(1);
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        private static readonly Dictionary<string, string[]> Spalten = new Dictionary<string, string[]>
        {
            ["tRMRetoure"] = new[] { "kRMRetoure", "cRetoureNr", "kKunde", "kFirma", "kWarenlager", "kBestellung", "kRMRetoureAbholAdresse", "nHerkunft", "dErstellt" },
            ["tRMRetourePos"] = new[] { "kRMRetourePos", "kRMRetoure", "kArtikel", "kLieferscheinPos", "fAnzahl", "kRMGrund", "kZustand", "kRMStatus", "cKommentar", "cZustandKommentar" },
            ["tRMRetoureAbholAdresse"] = new[] { "kRMRetoureAbholAdresse", "kKunde", "cName" },
        };

        /// <summary>Order 6 of customer 2 delivered article 42 on delivery note position 31; return 5 holds it as position 11.</summary>
        private DataTable Answer(string sql, IDictionary<string, object> p)
        {
            if (sql.Contains("FROM tWarenLager "))
                return FakeConnection.Row("kWarenLager", 1, "cName", "Lager");
            if (sql.StartsWith("SELECT TOP 0 * FROM "))
            {
                var table = new DataTable();
                foreach (string column in Spalten[sql.Substring(20)])
                    table.Columns.Add(column, column.StartsWith("c") ? typeof(string) : column.StartsWith("d") ? typeof(DateTime) : typeof(int));
                return table;
            }
            if (sql.Contains("tLieferschein.kBestellung = @kBestellung AND (tArtikel.cArtNr = @cSuche") && (string)p["@cSuche"] == "A-42")
                return FakeConnection.Row("kLieferscheinPos", 31, "fMenge", 2m, "kFirma", 1, "kArtikel", 42, "cArtNr", "A-42", "kZustand", 1, "cLagerAktiv", "Y");
            if (sql.Contains("WHERE tRMRetourePos.kRMRetoure = @kRMRetoure AND (tArtikel.cArtNr = @cSuche"))
                return FakeConnection.Row("kRMRetoure", 5, "kRMRetourePos", 11, "kLieferscheinPos", 31, "fMenge", 1m, "kRMGrund", 4, "kRMStatus", kRMStatusDerPosition,
                    "kFirma", 1, "kArtikel", 42, "cArtNr", "A-42", "kZustand", 1, "cLagerAktiv", "Y");
            if (sql.StartsWith("SELECT TOP 1 kRMRetoure FROM tRMRetoure WHERE cRetoureNr") && (string)p["@cNummer"] == "R-5")
                return FakeConnection.Row("kRMRetoure", 5);
            if (sql.Contains("WHERE tRMRetoure.kRMRetoure = @kRMRetoure"))
                return FakeConnection.Row("kRMRetoure", p["@kRMRetoure"], "cRetoureNr", "R-5", "kBestellung", 6, "AnzahlBestellungen", 1);
            if (sql.Contains("WHERE tBestellung.cBestellNr = @cNummer OR tRechnung.cRechnungsNr = @cNummer") && (string)p["@cNummer"] == "RE-66")
                return FakeConnection.Row("kBestellung", 6, "kKunde", 2, "kFirma", 1, "Bestellnummer", "AU-6", "AnzahlBestellungen", 1);
            if (sql.Contains("spGetNextNummer"))
                return FakeConnection.Row("cNummer", "R-7");
            if (sql.StartsWith("INSERT INTO tRMRetoure "))
                return FakeConnection.Row("kRMRetoure", 5);
            if (sql.StartsWith("INSERT INTO tRMRetoureAbholAdresse "))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 9);
            if (sql.Contains("FROM Verkauf.tAuftragAdresse"))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 0, "cName", "Muster");
            if (sql.StartsWith("INSERT INTO tRMRetourePos "))
                return FakeConnection.Row("kRMRetourePos", 12);
            if (sql.StartsWith("SELECT * FROM tRMRetoure WHERE"))
                return FakeConnection.Row("kRMRetoure", 5, "kWarenlager", 1);
            if (sql.StartsWith("SELECT * FROM tRMRetourePos WHERE"))
                return FakeConnection.Row("kRMRetourePos", p["@pk0"], "kRMRetoure", 5, "kArtikel", 42, "fAnzahl", 1.0, "kRMStatus", kRMStatusDerPosition);
            if (sql.StartsWith("SELECT kArtikel FROM tRMRetourePos"))
                return FakeConnection.Row("kArtikel", 42);
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                return FakeConnection.Row("kArtikel", 42, "kZustand", 1, "cArtNr", "A-42");
            if (sql.StartsWith("INSERT INTO tWarenLagerEingang"))
                return FakeConnection.Row("kWarenLagerEingang", 77);
            if (sql.StartsWith("SELECT tRMStatus.*"))
                return FakeConnection.Row("kRMStatus", 1, "nAktiv", 1, "cName", "Angemeldet");
            return null;
        }

        /// <summary>A return of order 6 that is not written yet.</summary>
        private static Retoure NeueRetoure()
        {
            var retoure = new Retoure();
            retoure.fillFromDataRow(FakeConnection.Row("kBestellung", 6, "kKunde", 2).Rows[0]);
            return retoure;
        }

        [Test]
        public void RetoureAnlegen_OpensTheScannedReturnOrANewReturnOfTheScannedOrder()
        {
            var repository = new RetourenRepository();

            Assert.That(repository.GetRetoureOderNeueRetoureZumAuftrag("R-5").RetourenId, Is.EqualTo(5));

            var neu = repository.GetRetoureOderNeueRetoureZumAuftrag("RE-66");
            Assert.That(neu.RetoureExistiert, Is.False);
            Assert.That(new[] { neu.AuftragsId, neu.KundenId }, Is.EqualTo(new[] { 6, 2 }));
            Assert.That(neu.Auftragsnummer, Is.EqualTo("AU-6"));

            Assert.That(repository.GetRetoureOderNeueRetoureZumAuftrag("X"), Is.Null);
        }

        [Test]
        public void Retoure_BooksTheScannedArticleOfTheOrderInOnANewReturn()
        {
            var retoure = NeueRetoure();
            retoure.AktuellerArtikel = new RetourenRepository().GetRetourenArtikelByBestellung("A-42", retoure.AuftragsId, 1, 0).Single();
            retoure.AktuellerArtikel.kWarenlagerPlatz = 30;

            var result = retoure.AktuelleRetourPositionBuchen();

            Assert.That(result.HasErrors, Is.False, result.Message);
            Assert.That(retoure.RetourenId, Is.EqualTo(5));
            Assert.That(fake.Inserted("tRMRetoure", "kKunde"), Is.EqualTo(2));
            Assert.That(fake.Inserted("tRMRetourePos", "kLieferscheinPos"), Is.EqualTo(31));
            Assert.That(fake.Sent("INSERT INTO tRMRetourePos"), Has.Count.EqualTo(1), "the position goes with the new return once");
            Assert.That(fake.Sent("INSERT INTO tWarenLagerEingang").Single()["@kWarenLagerPlatz"], Is.EqualTo(30));
        }

        [Test]
        public void Retoure_BooksAnOpenPositionInPlaceAndAddsANewOneForAnArrivedPosition()
        {
            var retoure = new Retoure { RetourenId = 5 };
            retoure.AktuellerArtikel = new RetourenRepository().GetRetourenArtikelByRetoure("A-42", 5, 1, 0, 0).Single();
            retoure.AktuellerArtikel.kWarenlagerPlatz = 30;
            Assert.That(retoure.AktuellerArtikel.StatusTyp, Is.EqualTo(prireTec.classes.Models.Retouren.ValueObjects.StatusTyp.Offen));

            Assert.That(retoure.AktuelleRetourPositionBuchen().HasErrors, Is.False);
            Assert.That(fake.Sent("INSERT INTO tRMRetourePos"), Is.Empty, "the announced position is booked in itself");
            Assert.That(fake.Sent("UPDATE tWarenLagerEingang SET kRMRetourePos").Single()["@kRMRetourePos"], Is.EqualTo(11));

            kRMStatusDerPosition = 2;
            retoure.AktuellerArtikel = new RetourenRepository().GetRetourenArtikelByRetoure("A-42", 5, 1, 0, 0).Single();
            retoure.AktuellerArtikel.kWarenlagerPlatz = 30;

            Assert.That(retoure.AktuelleRetourPositionBuchen().HasErrors, Is.False);
            Assert.That(fake.Inserted("tRMRetourePos", "kRMRetoure"), Is.EqualTo(5), "an arrived position gets a new one beside it");
        }

        [Test]
        public void Retoure_ReportsTheWrittenReturnWhenItsArticleCannotBeBookedIn()
        {
            var retoure = NeueRetoure();
            retoure.AktuellerArtikel = new RetourenRepository().GetRetourenArtikelByBestellung("A-42", retoure.AuftragsId, 1, 0).Single();

            var exception = Assert.Throws<InvalidBookingException>(() => retoure.AktuelleRetourPositionBuchen());

            Assert.That(exception.RetoureId.IntValue, Is.EqualTo(5), "no storage location chosen: the return stands, its article not booked in");
            Assert.That(fake.Sent("INSERT INTO tWarenLagerEingang"), Is.Empty);
        }
    }
}
