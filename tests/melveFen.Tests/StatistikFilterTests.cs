using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen;
using melveFen.Forms.Statistik.Schablonen.Filter.Bestellung;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using melveFen.Forms.Statistik.Schablonen.Filter.Kunden;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The filters of the statistics (Schablonen): the catalogue holds every filter the engine offers, grouped; a
    /// filter's values come from the database, and the names of stored keys are read with the keys as parameters.
    /// </summary>
    [TestFixture]
    public class StatistikFilterTests
    {
        [Test]
        public void Catalogue_ListFilterLoadsItsValues_StoredKeysGetTheirNames()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                var table = drariLin.Tests.FakeConnection.Row("Id", 2, "DisplayValue", "Muster GmbH");
                if (parameters.Count == 0)
                {
                    table.Rows.Add(5, "Beispiel AG");
                }
                return table;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var katalog = FilterSchablone.Instance;
                Assert.That(katalog.Select(f => f.Typ).Distinct().Count(), Is.EqualTo(49));
                var firma = katalog.OfType<FilterItemBestellungFirma>().Single();
                Assert.That(firma.GruppeTyp, Is.EqualTo(FilterGruppeTyp.Bestellung));

                var werte = ((IListenFilter)firma).LadeFilterbareListe();
                Assert.That(werte.Select(w => w.Name), Is.EqualTo(new[] { "Muster GmbH", "Beispiel AG" }));
                Assert.That(werte[1].Id, Is.EqualTo(5));
                Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.tFirma"));

                var kunden = katalog.OfType<FilterItemKundenauswahl>().Single().LadeNamen(new List<object> { 2, 7 });
                Assert.That(kunden.Single().Name, Is.EqualTo("Muster GmbH"));
                var abfrage = fake.Statements.Last();
                Assert.That(abfrage.Key, Does.Contain("FROM dbo.tKunde").And.Contain("IN (@Wert0, @Wert1)"));
                Assert.That(abfrage.Value["@Wert1"], Is.EqualTo(7));
                Assert.That(katalog.OfType<FilterItemKundenauswahl>().Single().LadeNamen(new List<object>()), Is.Empty);
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
