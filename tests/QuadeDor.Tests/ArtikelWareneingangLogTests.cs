/*
 * Opens the goods receipt log of article 5 with a scripted answer of one receipt. The record
 * layer's state is kept in Verbindungsstand from SetUp to TearDown.
 * LagerEinsprungTests.SchliesseDialoge runs the entry point, hands each dialog to the callback and
 * returns the dialogs' names. The callback reads the article numbers from the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The goods receipt log of one article as the main program opens it (CYLATRO_ArtikelWareneingangLog), on a faked
    /// record layer.
    /// </summary>
    [TestFixture]
    public class ArtikelWareneingangLogTests
    {
        /// <summary>
        /// Taken in SetUp and reset in TearDown, after the connection is restored.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void ArtikelWareneingangLog_ListsOnlyTheReceiptsOfTheArticle()
        {
            // Only the receipts query for article 5 gets a row, and any other statement gets null,
            // so a grid of A-5 alone shows the log keeps to the article passed in.
            var fake = new FakeConnection((sql, p) => sql.StartsWith("SELECT tWarenLagerEingang.kWarenLagerEingang") && Equals(p["@kArtikel"], 5)
                ? FakeConnection.Row("kWarenLagerEingang", 12, "kArtikel", 5, "fAnzahl", 3.0, "cArtNr", "A-5", "cFirma", "Müller", "dErstellt", new DateTime(2026, 12, 1))
                : null);
            prireTec.DB.Verbindung = () => fake;
            string[] artikel = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => new CQuadeDor().CYLATRO_ArtikelWareneingangLog("127.0.0.1,1", "eazybusiness", "sa", "x", 5, 1),
                dialog => artikel = dialog.Controls.Find("dgvWareneingaenge", true).OfType<DataGridView>().Single()
                    .Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).ToArray());

            // Exactly one dialog is expected to open.
            Assert.That(dialoge, Is.EqualTo(new[] { "ArtikelWareneingangLog" }));
            Assert.That(artikel, Is.EqualTo(new[] { "A-5" }));
        }
    }
}
