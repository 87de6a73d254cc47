/*
 * Drives the template-saving dialog against a FakeConnection that answers each statement by its
 * SQL text, then inspects the statements the dialog sent. The fake supplies one own folder, an
 * existing template key for the name lookup, column lists for the TOP 0 schema queries and a key
 * for any insert. Together these make saving take the overwrite path.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using drariLin.Tests;
using melveFen.Forms.Statistik;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// Saving a template of the statistics management (StatistikverwaltungForm's "Vorlage speichern"): the dialog shows
    /// the own folders, and a template that the user already keeps under the name in the folder is overwritten, its
    /// filter values and chart settings replaced by those built in the form.
    /// </summary>
    [TestFixture]
    public class StatistikVorlagenVerwaltungTests
    {
        [Test]
        public void Speichern_ATemplateOfTheSameName_IsUpdatedWithItsFiltersAndChartSettings()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tStatistikVorlageOrdner"))
                    return parameters.Values.Contains(0) ? FakeConnection.Row("kStatistikVorlageOrdner", 5, "kOberordner", 0, "cName", "Eigene") : null;
                if (sql.StartsWith("SELECT kStatistikVorlage FROM tStatistikvorlage"))
                    return FakeConnection.Row("kStatistikVorlage", 12);
                if (sql == "SELECT TOP 0 * FROM tStatistikvorlage")
                    return Spalten("kStatistikVorlage", "kStatistikVorlageOrdner", "kBenutzer", "cName", "cSQL");
                if (sql == "SELECT TOP 0 * FROM tStatistikSteuerelement")
                    return Spalten("kStatistikSteuerelement", "kStatistikVorlage", "cName", "cValue");
                if (sql == "SELECT TOP 0 * FROM tStatistikvorlageCharteinstellung")
                    return Spalten("kStatistikvorlageCharteinstellung", "kStatistikVorlage", "cName", "cValue", "nSort");
                // Inserts get key 40, which differs from 12, so the assertions can tell rows tied
                // to the existing template from rows tied to a new key.
                return sql.StartsWith("INSERT INTO") ? FakeConnection.Row("k", 40) : null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Folder 5 is the one folder the fake offers.
                var oVorlage = new cylatroStatistikvorlage { cName = "Umsatz", kStatistikVorlageOrdner = 5, kBenutzer = 3, cSQL = "SELECT 1" };
                oVorlage.Steuerelemente.Add(new cylatroStatistiksteuerelement { cName = "cbX", cValue = "Artikel" });
                oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("3DAktiv", "True", 0, 100));

                using (var form = new StatistikVorlagenVerwaltung(oVorlage))
                {
                    form.Show();
                    Assert.That(((TreeView)form.Controls.Find("tvOrdner", true)[0]).SelectedNode.Text, Is.EqualTo("Eigene"));
                    ((Button)form.Controls.Find("btnSpeichern", true)[0]).PerformClick();
                }

                // The existing row 12 is updated in place, with its key as the first primary-key
                // parameter.
                Assert.That(fake.Sent("UPDATE tStatistikvorlage SET").Single()["@pk0"], Is.EqualTo(12));
                // The old control values are deleted by template key before the new ones are
                // inserted under the same key.
                Assert.That(fake.Sent("DELETE FROM tStatistikSteuerelement WHERE kStatistikVorlage").Single().Values, Has.Member(12));
                Assert.That(fake.Inserted("tStatistikSteuerelement", "kStatistikVorlage"), Is.EqualTo(12));
                Assert.That(fake.Inserted("tStatistikSteuerelement", "cValue"), Is.EqualTo("Artikel"));
                Assert.That(fake.Inserted("tStatistikvorlageCharteinstellung", "kStatistikVorlage"), Is.EqualTo(12));
                // The trailing space stops inserts into tStatistikvorlageCharteinstellung from
                // matching, so this checks that no new template row was inserted.
                Assert.That(fake.Sent("INSERT INTO tStatistikvorlage "), Is.Empty);
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Builds an empty DataTable with only the named columns, in the shape of a TOP 0 result.
        /// </summary>
        private static DataTable Spalten(params string[] spalten)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte);
            return table;
        }
    }
}
