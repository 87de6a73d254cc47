using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The settings dialogs as the main program opens them through their entry points, on the record layer's faked
    /// connection: each test works the dialog as a user would (from Application.Idle, once it is shown) and checks what
    /// reaches the database.
    /// </summary>
    [TestFixture]
    public class EinstellungenTests
    {
        private drariLin.Tests.FakeConnection fake;
        private Func<string, IDictionary<string, object>, DataTable> answer;

        [SetUp]
        public void Database()
        {
            answer = (sql, parameters) => null;
            fake = new drariLin.Tests.FakeConnection((sql, parameters) => answer(sql, parameters));
            prireTec.DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>Runs <paramref name="work"/> on the first shown form of type T, then lets the entry point return.</summary>
        private static void WhenShown<T>(Action<T> work) where T : Form
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                try
                {
                    work(form);
                }
                finally
                {
                    if (form.Visible)
                        form.Close();
                }
            };
            Application.Idle += idle;
        }

        private static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, rows.Length > 0 ? rows[0][Array.IndexOf(columns, column)].GetType() : typeof(string));
            foreach (object[] row in rows)
                table.Rows.Add(row);
            return table;
        }

        [Test]
        public void EinheitenVerwalten_ShowsTheNamesPerLanguage_SavesANewUnitAndDeletesARemovedOne()
        {
            answer = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tEinheit") || sql.StartsWith("SELECT TOP 0 * FROM tEinheit"))
                    return Table(new[] { "kEinheit", "cName" }, new object[] { 1, "Stück" }, new object[] { 2, "kg" });
                if (sql.Contains("FROM tSpracheUsed s"))
                    return Table(new[] { "kEinheit", "kSprache", "Sprache", "cName" },
                        new object[] { parameters["@kEinheit"], 1, "Deutsch", "Stück" }, new object[] { parameters["@kEinheit"], 2, "Englisch", "piece" });
                if (sql.StartsWith("INSERT INTO tEinheit"))
                    return drariLin.Tests.FakeConnection.Row("kEinheit", 3);
                return null;
            };
            string[] sprachen = null;
            WhenShown<melveFen.Forms.Einstellungen.Einheiten.EinheitenForm>(form =>
            {
                var stueck = form.DataSource.First(e => e.kEinheit == 1);
                sprachen = stueck.Sprachen.Select(s => s.Sprache + ": " + s.Einheit).ToArray();
                form.EinheitDeleteAction.Fire(form.DataSource.First(e => e.kEinheit == 2));
                form.EinheitAddAction.Fire();
                form.DataSource.Last().cName = "Karton";
                form.DialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });

            int result = new CQuadeDor().CYLATRO_EinheitenVerwalten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(sprachen, Is.EqualTo(new[] { "Deutsch: Stück", "Englisch: piece" }));
            Assert.That(fake.Inserted("tEinheit", "cName"), Is.EqualTo("Karton"));
            Assert.That(fake.Sent("DELETE FROM tEinheit WHERE").Single()["@pk0"], Is.EqualTo(2));
        }
    }
}
