/*
 * Checks the lists that the shipping window fills for one chosen delivery note or pick list. SetUp
 * installs a FakeConnection that answers by SQL prefix: note positions, note packages and pick
 * list positions, the first two copying the @kLieferschein parameter into their rows. Each test
 * gets its lists from one VersandverwaltungDataSource with a null key, sets a filter id and reads
 * them back. Recorded statements then show what was queried, and that a reset filter returns
 * nothing without querying.
 */
using System;
using System.Linq;
using melveFen.Forms.Versandverwaltung.Models;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping window's data source on a faked connection, filtered as the window's delivery note selection filters it
    /// (LieferscheinId of the one chosen note, Reset for none or several): the note's positions (a bill of materials'
    /// component under its parent) and its packages with their shipping method, from dbo.tLieferscheinPos and dbo.tVersand;
    /// likewise a chosen pick list's positions (dbo.tPicklistePos).
    /// </summary>
    [TestFixture]
    public class VersandverwaltungLieferscheinTests
    {
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection _fake;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            _fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT tLieferscheinPos.kLieferscheinPos", StringComparison.Ordinal))
                {
                    // The second position row names row 21 as its kVaterLieferscheinPos, making it
                    // a component under the set; the first row has 0 and is top level.
                    var positionen = FakeConnection.Row("kLieferscheinPos", 21, "kLieferschein", p["@kLieferschein"], "kArtikel", 500, "fAnzahl", 2.0,
                        "cArtNr", "SET-1", "cName", "Werkzeugset", "kVaterLieferscheinPos", 0);
                    positionen.Rows.Add(22, p["@kLieferschein"], 501, 2.0, "ZANGE", "Zange", 21);
                    return positionen;
                }
                if (sql.StartsWith("SELECT tVersand.kVersand", StringComparison.Ordinal))
                {
                    var pakete = FakeConnection.Row("kVersand", 31, "kLieferschein", p["@kLieferschein"], "cVersandartName", "DHL Paket", "fGewicht", 1.25,
                        "cIdentCode", "00340434", "dErstellt", new DateTime(2026, 3, 2));
                    // An added column with no value gives DBNull in the row, which the package
                    // model must map to a null dVersendet.
                    pakete.Columns.Add("dVersendet", typeof(DateTime));
                    return pakete;
                }
                if (sql.StartsWith("SELECT tPicklistePos.kPicklistePos", StringComparison.Ordinal))
                    return FakeConnection.Row("kPicklistePos", 41, "kArtikel", 500, "cArtNr", "SET-1", "cWarenlagerplatz", "A-01-03", "fAnzahl", 3.0, "nStatus", 20);
                return null;
            });
            DB.Verbindung = () => _fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void ChosenDeliveryNote_ShowsItsPositionsAndPackages_AndNothingWhenTheSelectionIsCleared()
        {
            var dataSource = new VersandverwaltungDataSource();
            // A null key requests the window's fixed lists; the "Eigene" requests below get
            // separate instances.
            var positionen = dataSource.RequestLieferscheinpositionslisteDataSource(null);
            var pakete = dataSource.RequestLieferscheinpaketlisteDataSource(null);
            positionen.Filter.LieferscheinId = 7;
            pakete.Filter.LieferscheinId = 7;

            var zeilen = positionen.GetData().ToList();
            Assert.That(zeilen.Select(z => z.Artikelnummer), Is.EqualTo(new[] { "SET-1", "ZANGE" }));
            // A top-level position has ParentNodeId 0, and the component points at its parent's
            // NodeId.
            Assert.That(zeilen.Select(z => z.ParentNodeId), Is.EqualTo(new[] { 0, zeilen[0].NodeId }));
            Assert.That(zeilen[1].kArtikel, Is.EqualTo(501));

            // The package actions count and reload the note's packages through Lieferscheinpositionspakete.
            var paket = dataSource.Lieferscheinpositionspakete.GetData().Single();
            Assert.That(new object[] { paket.Id, paket.kInternePaketnummer, paket.cVersandartName, paket.cTrackingId, paket.fGewicht, paket.dVersendet },
                Is.EqualTo(new object[] { 31, 31, "DHL Paket", "00340434", 1.25m, null }));
            Assert.That(_fake.Statements.Select(s => s.Value["@kLieferschein"]), Is.EqualTo(new object[] { 7, 7 }));

            // A custom list view keeps its own lists: the fixed lists' filter does not reach them.
            Assert.That(dataSource.RequestLieferscheinpaketlisteDataSource("Eigene"), Is.Not.SameAs(pakete));
            // The custom list has no filter set, so it yields nothing and sends no statement.
            Assert.That(dataSource.RequestLieferscheinpaketlisteDataSource("Eigene").GetData(), Is.Empty);

            positionen.Filter.Reset();
            pakete.Filter.Reset();
            Assert.That(positionen.GetData(), Is.Empty);
            Assert.That(pakete.GetData(), Is.Empty);
            // Still two statements: after Reset both lists come back empty without touching the
            // database.
            Assert.That(_fake.Statements.Count, Is.EqualTo(2));
        }

        [Test]
        public void ChosenPickList_ShowsItsPositionsWithTheirState()
        {
            var positionen = new VersandverwaltungDataSource().RequestWawiPicklistenpositionslisteDataSource(null);
            // With no PicklisteId, the list is empty and no pick list query is sent, as the single
            // recorded parameter below shows.
            Assert.That(positionen.GetData(), Is.Empty);

            positionen.Filter.PicklisteId = 9;
            var position = positionen.GetData().Single();
            // The quantity 3.0 maps to the decimal 3m, and status 20 is expected to show as
            // "Gepickt".
            Assert.That(new object[] { position.kPicklistePos, position.Artikelnummer, position.Warenlagerplatz, position.Anzahl, position.Status },
                Is.EqualTo(new object[] { 41, "SET-1", "A-01-03", 3m, "Gepickt" }));
            Assert.That(_fake.Sent("SELECT tPicklistePos.kPicklistePos").Select(p => p["@kPickliste"]), Is.EqualTo(new object[] { 9 }));
        }
    }
}
