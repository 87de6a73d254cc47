/*
 * Checks that opening the positions behind a grouped pick list row sends a single query with typed
 * parameters, and that the fake's row comes back in the list. The fake answers any SQL containing
 * FROM tPicklistePos, and SetUp and TearDown swap the connection factory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using drariLin.Tests;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// The pick list details view: a grouped row (article on a bin) opens the positions behind it with the list's own filters,
    /// through the record layer (faked connection).
    /// </summary>
    [TestFixture]
    public class PicklistendetailsTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection((sql, parameters) => sql.Contains("FROM tPicklistePos")
                ? FakeConnection.Row("kPicklistePos", 1, "kPickliste", 4, "kBestellung", 9, "cBestellNr", "AU-9", "nStatus", 20, "nBox", 0)
                : null);
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [TestCase("20", 20)]
        public void ARowsPositions_AreThoseOfItsBinAndArticle_FilteredAsTheList(string cStatus, int nStatus)
        {
            var positionen = new cylatroPicklisteposList();

            // Keys and status arrive as text and must be sent as the ints 4, 31, 5 and the status.
            // The article filter " Schraube " must arrive trimmed.
            positionen.fillListOffenePickpositionenDetails("4", "31", "5", cStatus, " Schraube ", "", "", "");

            var abfrage = fake.Sent("SELECT tPicklistePos.*, tBestellung.kBestellung").Single();
            Assert.That(new[] { abfrage["@kPickliste"], abfrage["@kWarenLagerPlatz"], abfrage["@kArtikel"] }, Is.EqualTo(new object[] { 4, 31, 5 }));
            Assert.That(abfrage["@nStatus"], Is.EqualTo(nStatus));
            Assert.That(abfrage["@cArtikel"], Is.EqualTo("Schraube"));
            Assert.That(positionen.Single().GetStringOrDefault("cBestellNr"), Is.EqualTo("AU-9"));
        }
    }
}
