/*
 * Saves a list view layout through the configuration service and loads it back, all against a
 * faked connection. The save's insert supplies the configuration text, and the load reads that
 * same text back. The fake returns a row for SELECT * only once gespeichert is set, so the text
 * must be captured from the insert before the load runs. SetUp swaps in the fake and signs in user
 * 4. TearDown resets through _stand and puts back the real connection factory.
 */
using System;
using System.Linq;
using drariLin.Tests;
using melveFen.Classes.Configuration;
using melveFen.Classes.Configuration.ListViews;
using NUnit.Framework;
using static prireTec.classes.solsaTec.cylatroConfigurationBase;

namespace WMS.Tests
{
    /// <summary>
    /// The list control's layout (cylatroVirtualListView saves its columns when they change and loads them when it opens):
    /// kept in tConfiguration for the user at this workstation and the list's element (faked connection).
    /// </summary>
    [TestFixture]
    public class ListenLayoutTests
    {
        private FakeConnection fake;
        /// <summary>
        /// Configuration text taken from the insert. While it is null, the fake gives no row for
        /// SELECT * FROM tConfiguration.
        /// </summary>
        private string gespeichert;
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void Database()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            // Answers are chosen by ordinal prefix. TOP 0 gives the table's column shape and
            // INSERT gives the new key 8. SELECT * returns the saved text as a row for user 4,
            // this machine, ListView and element 364. Any other statement gets null.
            fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT TOP 0 * FROM tConfiguration", StringComparison.Ordinal)
                ? FakeConnection.Row("kConfiguration", 0, "kBenutzer", 0, "cArbeitsplatz", "", "nConfigurationsTyp", 0, "nConfigurationElement", 0, "cConfiguration", "")
                : sql.StartsWith("INSERT INTO tConfiguration", StringComparison.Ordinal)
                ? FakeConnection.Row("kConfiguration", 8)
                : sql.StartsWith("SELECT * FROM tConfiguration", StringComparison.Ordinal) && gespeichert != null
                ? FakeConnection.Row("kConfiguration", 8, "kBenutzer", 4, "cArbeitsplatz", Environment.MachineName, "nConfigurationsTyp",
                    (int)ConfigurationElementType.ListView, "nConfigurationElement", 364, "cConfiguration", gespeichert)
                : null);
            prireTec.DB.Verbindung = () => fake;
            // The save and the load are expected to use user 4, and the query assertion checks
            // @kBenutzer against it.
            prireTec.DB.kAngemeldeterBenutzer = 4;
        }

        [TearDown]
        public void Reset()
        {
            _stand.Zuruecksetzen();
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void AListsColumns_AreSavedForTheUserAtThisWorkstation_AndLoadBackInTheirOrderAndWidths()
        {
            var layout = new ListViewConfigurationItem(364);
            layout.SpaltenConfiguration.Add(new ListViewColumnConfigurationItem { SpaltenReihenfolge = 1, BindingName = "cArtNr", ColumnWidth = 120 });
            // The columns are added with order 1 before order 0, and the second width is a
            // percentage. The assertion therefore shows that the load keeps the saved list order
            // and the percentage flag.
            layout.SpaltenConfiguration.Add(new ListViewColumnConfigurationItem { SpaltenReihenfolge = 0, BindingName = "cName", ColumnWidth = 2, IsColumnWidthPercentage = true });

            cylatroConfigurationService.SaveConfigurationToDatabase(layout);
            // This has to run between save and load, because it arms the fake's SELECT answer with
            // exactly what the save wrote.
            gespeichert = (string)fake.Inserted("tConfiguration", "cConfiguration");
            var geladen = cylatroConfigurationService.LoadConfigurationFromDatabase<ListViewConfigurationItem>(ConfigurationElementType.ListView, 364);

            var abfrage = fake.Sent("SELECT * FROM tConfiguration").Single();
            // The lookup is keyed by user 4, this workstation's machine name and element 364.
            Assert.That(new[] { abfrage["@kBenutzer"], abfrage["@cArbeitsplatz"], abfrage["@nConfigurationElement"] }, Is.EqualTo(new object[] { 4, Environment.MachineName, 364 }));
            Assert.That(geladen.kConfiguration, Is.EqualTo(8));
            // Widths come back as doubles, so 120 and 2 are compared as 120.0 and 2.0.
            Assert.That(geladen.SpaltenConfiguration.Select(s => new object[] { s.SpaltenReihenfolge, s.BindingName, s.ColumnWidth, s.IsColumnWidthPercentage }),
                Is.EqualTo(new[] { new object[] { 1, "cArtNr", 120.0, false }, new object[] { 0, "cName", 2.0, true } }));
        }
    }
}
