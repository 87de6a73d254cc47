/*
 * Runs jobs of the core classes that need no SQL Server: FIFO distribution of a quantity over
 * goods receipts, pointing the static DB connection at a server, database and user, building WHERE
 * and ORDER BY text from an export filter, and a JSON round trip through
 * cylatroObjectJsonConverter. Each test builds its own inputs. Only the connection test changes
 * the static DB state, which the per-test Verbindungsstand wraps.
 */
using System.Linq;
using Newtonsoft.Json;
using NUnit.Framework;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.dbArtikelFilter;

namespace prireTec.Tests
{
    /// <summary>
    /// The old core's jobs that compute without SQL Server.
    /// </summary>
    [TestFixture]
    public class CoreJobTests
    {
        /// <summary>
        /// Builds a receipt with only the key and the quantity still held, the two values
        /// verteileFiFo reads here.
        /// </summary>
        private static cylatroWarenlagereingang Eingang(int kWarenLagerEingang, double fAnzahlAktuell)
        {
            return new cylatroWarenlagereingang { kWarenLagerEingang = kWarenLagerEingang, fAnzahlAktuell = fAnzahlAktuell };
        }

        /// <summary>
        /// DB is reached through static members, so a value set in one test stays visible to later
        /// tests. Zuruecksetzen is called after every test.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void TearDown() => _stand.Zuruecksetzen();

        [Test]
        public void FiFoBooking_TakesTheOldestReceiptsFirst_AndNoMoreThanTheyHold()
        {
            // The receipts are passed in the order they are taken. For 6 pieces, key 1 gives its
            // 3, key 2 holds 0 and is left out of the result, and key 3 gives 3 of its 5, which
            // leaves key 4 untouched.
            var lEingaenge = new[] { Eingang(1, 3), Eingang(2, 0), Eingang(3, 5), Eingang(4, 2) };

            var lTeile = WarenLagerBestandsBuchung.verteileFiFo(lEingaenge, 6);
            // 20 is more than the 3+0+5+2 = 10 pieces held, so the parts add up to 10 and not 20.
            var lZuViel = WarenLagerBestandsBuchung.verteileFiFo(lEingaenge, 20);

            Assert.That(lTeile.Select(t => (t.Key.kWarenLagerEingang, t.Value)), Is.EqualTo(new[] { (1, 3.0), (3, 3.0) }));
            Assert.That(lZuViel.Sum(t => t.Value), Is.EqualTo(10));
        }

        [Test]
        public void SetupConnection_PointsTheConnectionAtTheServerDatabaseAndUser()
        {
            // The six-argument overload also sets the database and the logged-in user key.
            DB.SetupConnection("srv", "Mandant2", "sa", "geheim", 7, 0);
            Assert.That(DB.Datenbank, Is.EqualTo("Mandant2"));
            Assert.That(DB.kAngemeldeterBenutzer, Is.EqualTo(7));
            // The 001 code that opens its connections through DbConnectionManager reaches the same database.
            Assert.That(CYLATRO.Database.DbConnectionManager.Current.InitialDatabase, Is.EqualTo("Mandant2"));

            // The overload without a database leaves Datenbank empty, but the connection string
            // still names the server.
            DB.SetupConnection("srv", "sa", "geheim");
            Assert.That(DB.Datenbank, Is.Empty);
            Assert.That(DB.conString, Does.Contain("srv"));
        }

        [Test]
        public void ExportFilter_JoinsItsConditionsIntoOneWhere()
        {
            var oFilter = new DbExportVorlageFilter { cSortierung = "tartikel.nLagerbestand" };
            oFilter.lBedingungen.Add("tartikel.cAktiv = 'Y'");
            oFilter.lBedingungen.Add("tartikel.nLagerbestand > 0");

            // Each condition is wrapped in parentheses and joined with AND. A filter with no
            // conditions yields an empty string and no bare WHERE.
            Assert.That(oFilter.BaueFilterWhereStatement(), Is.EqualTo("WHERE (tartikel.cAktiv = 'Y') AND (tartikel.nLagerbestand > 0)"));
            Assert.That(oFilter.BaueFilterOrderByStatement(), Is.EqualTo("ORDER BY tartikel.nLagerbestand"));
            Assert.That(new DbExportVorlageFilter().BaueFilterWhereStatement(), Is.Empty);
        }

        [Test]
        public void JsonConverter_WritesEveryValueAndReadsItBack()
        {
            var oArtikel = new jallaZa { kArtikel = 5, cArtNr = "A-1" };

            // The same converter is passed for writing and for reading, so the round trip checks
            // both directions.
            string cJson = JsonConvert.SerializeObject(oArtikel, new cylatroObjectJsonConverter());
            var oGelesen = JsonConvert.DeserializeObject<jallaZa>(cJson, new cylatroObjectJsonConverter());

            Assert.That(cJson, Does.Contain("\"cArtNr\":\"A-1\""));
            Assert.That(oGelesen.kArtikel, Is.EqualTo(5));
            Assert.That(oGelesen.cArtNr, Is.EqualTo("A-1"));
        }
    }
}
