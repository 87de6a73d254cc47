using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Retouren;
using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Commands;
using melveFen.Classes.Retouren.Repository;
using melveFen.Classes.Retouren.Services;
using melveFen.Workflows.Konfiguration;
using NUnit.Framework;
using prireTec;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Tests
{
    /// <summary>
    /// The returns on a faked record layer: the return statuses that the workflow settings offer, the return numbers, and
    /// the return service as the WMS books a returned article in.
    /// </summary>
    [TestFixture]
    public class RetourenTests
    {
        private FakeConnection _connection;

        private void Datenbank(Func<string, IDictionary<string, object>, DataTable> antwort)
        {
            _connection = new FakeConnection(antwort);
            DB.Verbindung = () => _connection;
        }

        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            RetoureStatusWorkflowDataSoruce.Flush();
        }

        [Test]
        public void RetoureStatusWorkflowDataSoruce_OffersTheActiveStatusesAfterABlankChoice()
        {
            Datenbank((sql, p) =>
            {
                if (!sql.StartsWith("SELECT tRMStatus.*"))
                    return null;
                var table = new DataTable();
                table.Columns.Add("kRMStatus", typeof(int));
                table.Columns.Add("nAktiv", typeof(int));
                table.Columns.Add("cName", typeof(string));
                table.Rows.Add(1, 1, "Angemeldet");
                table.Rows.Add(2, 0, "Alt");
                table.Rows.Add(3, 1, "Eingetroffen");
                return table;
            });

            var states = new RetoureStatusWorkflowDataSoruce().GetAvailableStates();

            Assert.That(states.Select(s => s.kRMStatus), Is.EqualTo(new[] { 0, 1, 3 }));
            Assert.That(states[2].StandardBezeichnung, Is.EqualTo("Eingetroffen"));
        }

        [Test]
        public void DatabaseRetoureNumberGenerator_TakesTheCompanysNextNumberAndFailsWithoutOne()
        {
            string nummer = "R-1001";
            Datenbank((sql, p) => sql.Contains("spGetNextNummer") && nummer != null ? FakeConnection.Row("cNummer", nummer) : null);

            Assert.That(new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)), Is.EqualTo("R-1001"));
            Assert.That(_connection.Statements.Last().Key, Does.Contain("@kFirma = 2"));

            nummer = null;
            Assert.Throws<Exception>(() => new DatabaseRetoureNumberGenerator().GenerateNumber(new FirmaKey(2)));
        }

        /// <summary>The tables' columns as the record layer reads them.</summary>
        private static readonly Dictionary<string, string[]> Spalten = new Dictionary<string, string[]>
        {
            ["tRMRetoure"] = new[] { "kRMRetoure", "cRetoureNr", "kKunde", "kFirma", "kWarenlager", "kBestellung", "kRMRetoureAbholAdresse", "nHerkunft", "cKommentarIntern", "cKommentarExtern", "fKorrekturBetrag", "cKorrekturBetragKommentar", "nVersandkostenerstatten", "nStuecklisteKomplettGutschreiben", "dErstellt" },
            ["tRMRetourePos"] = new[] { "kRMRetourePos", "kRMRetoure", "kArtikel", "kLieferscheinPos", "fAnzahl", "kRMGrund", "kZustand", "kRMStatus", "cKommentar", "cZustandKommentar" },
            ["tRMRetoureAbholAdresse"] = new[] { "kRMRetoureAbholAdresse", "kKunde", "cName", "cStrasse", "cPLZ", "cOrt" },
            ["tRMRetourenEtikett"] = new[] { "kRMRetourenEtikett", "kRMRetoure", "cVersandArtManuell", "cIdentCode", "kBenutzer", "dErstellt" },
        };

        /// <summary>A return 5 whose position 11 holds article 42 (in condition 1) from the order's delivery note.</summary>
        private static DataTable Retoure(string sql, IDictionary<string, object> p)
        {
            if (sql.StartsWith("SELECT TOP 0 * FROM "))
            {
                var table = new DataTable();
                foreach (string column in Spalten[sql.Substring(20)])
                    table.Columns.Add(column, column.StartsWith("c") ? typeof(string) : column.StartsWith("d") ? typeof(DateTime) : typeof(int));
                return table;
            }
            if (sql.Contains("spGetNextNummer"))
                return FakeConnection.Row("cNummer", "R-7");
            if (sql.StartsWith("INSERT INTO tRMRetoure "))
                return FakeConnection.Row("kRMRetoure", 5);
            if (sql.StartsWith("INSERT INTO tRMRetoureAbholAdresse "))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 9);
            if (sql.StartsWith("INSERT INTO tRMRetourePos "))
                return FakeConnection.Row("kRMRetourePos", 11);
            if (sql.StartsWith("INSERT INTO tRMRetourenEtikett "))
                return FakeConnection.Row("kRMRetourenEtikett", 3);
            if (sql.Contains("FROM Verkauf.tAuftragAdresse"))
                return FakeConnection.Row("kRMRetoureAbholAdresse", 0, "cName", "Muster", "cStrasse", "Am Markt 1", "cPLZ", "12345", "cOrt", "Musterstadt");
            if (sql.StartsWith("SELECT kArtikel FROM tLieferscheinPos"))
                return FakeConnection.Row("kArtikel", 42);
            if (sql.StartsWith("SELECT * FROM tRMRetoure WHERE"))
                return FakeConnection.Row("kRMRetoure", 5, "kWarenlager", 1);
            if (sql.StartsWith("SELECT * FROM tRMRetourePos WHERE"))
                return FakeConnection.Row("kRMRetourePos", p["@pk0"], "kRMRetoure", 5, "kArtikel", 42, "fAnzahl", 1.0, "kRMStatus", 1);
            if (sql.StartsWith("SELECT kArtikel FROM tRMRetourePos"))
                return FakeConnection.Row("kArtikel", 42);
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE"))
                return FakeConnection.Row("kArtikel", 42, "kZustand", 1, "cArtNr", "A-42");
            if (sql.StartsWith("INSERT INTO tWarenLagerEingang"))
                return FakeConnection.Row("kWarenLagerEingang", 77);
            if (sql.StartsWith("SELECT tRMStatus.*"))
                return FakeConnection.Row("kRMStatus", 2, "nAktiv", 1, "cName", "Eingetroffen");
            return null;
        }

        [Test]
        public void RetoureService_CreatesTheReturnOfTheOrderAndBooksItsArticleInAsArrived()
        {
            Datenbank(Retoure);
            var einlagern = new PositionEinlagern(RetoureId.New, RetourePosId.New(), ArtikelZustandId.Create(1), 1, 30, "", DateTime.MinValue, new string[0]);
            var position = new AddRetourePositionAndEinlagern(RetoureId.New, new LieferscheinPositionId(8), RueckgabeGrundId.Create(4), 1, "kaputt",
                new RetoureRepository().PreDefinedStates.Angemeldet.Id, "", ArtikelId.Empty, einlagern);

            RetoureId retoure = RetoureServiceSingleton.Instance.CreateRetoure(new CreateRetoure(new KundenId(2), new RetoureAbholadresse(new BestellungId(6)),
                new WarenlagerId(1), new FirmenId(1), HerkunftId.Manuell, new BestellungId(6), new[] { position }));

            Assert.That(retoure.IntValue, Is.EqualTo(5));
            Assert.That(_connection.Inserted("tRMRetoure", "cRetoureNr"), Is.EqualTo("R-7"));
            Assert.That(_connection.Inserted("tRMRetoure", "kRMRetoureAbholAdresse"), Is.EqualTo(9));
            Assert.That(_connection.Inserted("tRMRetourePos", "kArtikel"), Is.EqualTo(42), "the article of the delivery note position");
            Assert.That(_connection.Inserted("tRMRetourePos", "kRMStatus"), Is.EqualTo(1), "announced");
            Assert.That(_connection.Sent("INSERT INTO tWarenLagerEingang").Single()["@kWarenLagerPlatz"], Is.EqualTo(30));
            Assert.That(_connection.Sent("UPDATE tWarenLagerEingang SET kRMRetourePos").Single()["@kRMRetourePos"], Is.EqualTo(11));
            Assert.That(_connection.Sent("UPDATE tRMRetourePos SET").Last().Values, Has.Member(2), "arrived once booked in");
        }

        [Test]
        public void RetoureService_RefusesAPositionWithoutArticleOrOfAnotherReturn()
        {
            Datenbank(Retoure);
            var ohneArtikel = new AddRetourePosition(RetoureId.New, LieferscheinPositionId.Empty, RueckgabeGrundId.Create(4), 1, "", new RetoureStatusId(1), "", ArtikelId.Empty);

            Assert.Throws<RetoureValidationException>(() => RetoureServiceSingleton.Instance.UpdateRetoure(new UpdateRetoure(new RetoureId(5), new[] { ohneArtikel })));
            Assert.Throws<RetoureValidationException>(() => RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(6), new[] { new ChangeStatus(new RetoureId(6), new RetourePosId(11), new RetoureStatusId(2)) })));
            Assert.That(_connection.Sent("INSERT INTO tRMRetourePos"), Is.Empty);
            Assert.That(_connection.Sent("UPDATE tRMRetourePos"), Is.Empty);
        }

        [Test]
        public void RetoureService_RecordsALabelEnteredByHand()
        {
            Datenbank(Retoure);

            RetoureServiceSingleton.Instance.CreateLabel(new RetoureId(5), "00340434", "DHL");

            Assert.That(_connection.Inserted("tRMRetourenEtikett", "cIdentCode"), Is.EqualTo("00340434"));
            Assert.That(_connection.Inserted("tRMRetourenEtikett", "cVersandArtManuell"), Is.EqualTo("DHL"));
            Assert.That(_connection.Inserted("tRMRetourenEtikett", "kRMRetoure"), Is.EqualTo(5));
        }

        [Test]
        public void RetoureService_ChangesTheReturnsCommentsAndCorrectionAndAPositionsConditionComment()
        {
            Datenbank(Retoure);

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(new UpdateRetoure(new RetoureId(5), new RetoureServiceCommand[]
            {
                new ChangeComment(new RetoureId(5), "an den Kunden", "intern"),
                new ChangeKorrekturbetrag(new RetoureId(5), 4.5m, "Porto", true, false),
                new ChangeArtikelZustandKommentar(new RetoureId(5), new RetourePosId(11), "Kratzer")
            }));

            Assert.That(result.HasErrors, Is.False);
            var retoure = _connection.Sent("UPDATE tRMRetoure SET").Last().Values.ToList();
            Assert.That(retoure, Has.Member("an den Kunden").And.Member("intern").And.Member("Porto"));
            Assert.That(_connection.Sent("UPDATE tRMRetourePos SET").Single().Values, Has.Member("Kratzer"));
        }

        [Test]
        public void RetoureService_RemovesAPositionAndTheWorkflowsQueuedForIt()
        {
            Datenbank(Retoure);

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(5), new[] { new RemovePosition(new RetoureId(5), new RetourePosId(11)) }));

            Assert.That(result.HasErrors, Is.False);
            Assert.That(_connection.Sent("DELETE FROM tRMRetourePos"), Has.Count.EqualTo(1));
            Assert.That(_connection.Statements.Single(s => s.Key.Contains("DELETE FROM tWorkflowQueue")).Value["@kObjektPk"], Is.EqualTo(11));
        }

        [Test]
        public void RetoureService_ReportsAReturnThatDoesNotExist()
        {
            Datenbank((sql, p) => sql.StartsWith("SELECT * FROM tRMRetoure WHERE") ? null : Retoure(sql, p));

            UpdateRetoureResult result = RetoureServiceSingleton.Instance.UpdateRetoure(
                new UpdateRetoure(new RetoureId(8), new[] { new ChangeComment(new RetoureId(8), "", "") }));

            Assert.That(result.HasErrors, Is.True);
            Assert.That(_connection.Sent("UPDATE tRMRetoure"), Is.Empty);
        }
    }
}
