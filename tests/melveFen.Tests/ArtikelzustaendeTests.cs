/*
 * Checks whether condition 3 may be deleted, using a FakeConnection that answers three queries by
 * their SQL prefix. Each case builds its own fake and empties Rechte before it runs
 * ZustandLoeschenValidator.PerformCheck, then hands back the reasons the check collected. The
 * tear-down restores the connection factory and empties the rights again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Classes.Artikelzustaende;
using melveFen.Classes.Rechteverwaltung;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The delete check of an item condition on a faked record layer: the articles kept in the condition, the user's right to
    /// delete articles and their open pick list positions.
    /// </summary>
    [TestFixture]
    public class ArtikelzustaendeTests
    {
        /// <summary>
        /// Runs after each test so that no later fixture reads this fixture's fake rows or its
        /// rights.
        /// </summary>
        [TearDown]
        public void Trennen()
        {
            DB.Verbindung = DB.ConnectionFactory;
            Rechte.Instance.ClearRechte();
        }

        /// <summary>
        /// Article 42 is in condition 3 only when bArtikelImZustand is set. The rights query yields
        /// the delete-articles right only when bDarfLoeschen is set. Article 42 always has two pick
        /// positions. Any other query gets null.
        /// </summary>
        private static List<ZustandLoeschenValidator.ZustandLoeschenValidatorResult> Pruefen(bool bArtikelImZustand, bool bDarfLoeschen, int nPickStatus, out bool bErlaubt)
        {
            var connection = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                    return bDarfLoeschen ? FakeConnection.Row("kRecht", (int)BenutzerRecht.RECHT_ARTIKEL_LOESCHEN) : null;
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE kZustand") && Convert.ToInt32(p["@kZustand"]) == 3 && bArtikelImZustand)
                    return FakeConnection.Row("kArtikel", 42, "kZustand", 3);
                if (sql.StartsWith("SELECT * FROM tPicklistePos WHERE kArtikel") && Convert.ToInt32(p["@kArtikel"]) == 42)
                {
                    var table = new DataTable();
                    table.Columns.Add("kPicklistePos", typeof(int));
                    table.Columns.Add("kArtikel", typeof(int));
                    table.Columns.Add("nStatus", typeof(int));
                    // Position 1 has status 40 in every case, so the cases differ only in position
                    // 2's nPickStatus: 20 is expected to block, 40 is not.
                    table.Rows.Add(1, 42, 40);
                    table.Rows.Add(2, 42, nPickStatus);
                    return table;
                }
                return null;
            });
            DB.Verbindung = () => connection;
            // Emptied here as well, so this call's check reads the rights query of this call's
            // fake.
            Rechte.Instance.ClearRechte();

            var lGruende = new List<ZustandLoeschenValidator.ZustandLoeschenValidatorResult>();
            bErlaubt = new ZustandLoeschenValidator(new ZustandKey(3)).PerformCheck(ref lGruende);
            return lGruende;
        }

        [Test]
        public void ZustandLoeschenValidator_BlocksAConditionWhoseArticlesAreStillPickedOrMayNotBeDeleted()
        {
            Assert.That(Pruefen(true, true, 20, out bool bErlaubt), Is.EqualTo(new[] { ZustandLoeschenValidator.ZustandLoeschenValidatorResult.OffenePickliste }));
            Assert.That(bErlaubt, Is.False);

            // Without the right, the test expects only the missing-right reason, not the open pick
            // position as well.
            Assert.That(Pruefen(true, false, 20, out bErlaubt), Is.EqualTo(new[] { ZustandLoeschenValidator.ZustandLoeschenValidatorResult.BerechtigungArtikelLoeschen }));
            Assert.That(bErlaubt, Is.False);

            Assert.That(Pruefen(true, true, 40, out bErlaubt), Is.Empty);
            Assert.That(bErlaubt, Is.True);

            // With no article in the condition, neither the right nor the pick positions matter:
            // the test expects no reasons and deletion allowed.
            Assert.That(Pruefen(false, false, 20, out bErlaubt), Is.Empty);
            Assert.That(bErlaubt, Is.True);
        }
    }
}
