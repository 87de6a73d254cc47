/*
 * Runs the feature assignment entry point for article 7 against scripted answers and works its
 * dialog from Application.Idle, then reads back the feature/value pairs the save statement
 * carried. Datenbank answers the article header, its one assigned value, one feature group and the
 * feature searches. Zuweisen wires that script in, confirms the dialog and decodes the numbered
 * save parameters, and Control finds a named control at any depth of a form. The last test builds
 * its own script, in which the value name changes on update, and steps once through each of two
 * nested dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The feature assignment of an article (CYLATRO_ArtikelMerkmaleZuweisen): the article 7 has the value 31 "Rot" of
    /// the feature 3 "Farbe"; the search for "Gr" finds the values 42 "XL" and 43 "L" of the feature 5 "Größe".
    /// </summary>
    [TestFixture]
    public class ArtikelMerkmaleTests
    {
        [TearDown]
        public void Reset()
        {
            // Only the connection is reset here; each test sets it anew before its run.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Builds a table with the four columns the feature lookups read. Row fixes the column
        /// names and types through a dummy row, and clearing that row leaves an empty table when no
        /// rows are given, e.g. Werte() for a search that finds nothing.
        /// </summary>
        private static DataTable Werte(params object[][] zeilen)
        {
            DataTable werte = drariLin.Tests.FakeConnection.Row("kMerkmal", 0, "cName", "", "kMerkmalWert", 0, "cWert", "");
            werte.Rows.Clear();
            foreach (object[] zeile in zeilen)
                werte.Rows.Add(zeile);
            return werte;
        }

        private static drariLin.Tests.FakeConnection Datenbank()
        {
            // Answers are chosen by SQL prefix, and unmatched statements get null. The feature
            // queries are told apart further below by their search pattern and group parameters.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tArtikel.cArtNr", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("cArtNr", "A-7", "cName", "Tasse", "fArtGewicht", 0m, "fGewicht", 0m, "fBreite", 0m, "fHoehe", 0m, "fLaenge", 0m, "fEKNetto", 0m);
                if (sql.StartsWith("SELECT tArtikelMerkmal.kMerkmal", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "kMerkmalWert", 31, "cWert", "Rot");
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalGruppe ORDER BY", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmalGruppe", 2, "cName", "Kleidung");
                if (!sql.StartsWith("SELECT tMerkmal.kMerkmal", StringComparison.Ordinal))
                    return null;
                // A search limited to a group finds value 43 L only for group Kleidung with the
                // pattern %Gr%, the entered text wrapped in wildcards; anything else finds
                // nothing.
                if (sql.Contains("LIKE @cSuche") && parameters.ContainsKey("@cGruppe"))
                    return Equals(parameters["@cGruppe"], "Kleidung") && Equals(parameters["@cSuche"], "%Gr%") ? Werte(new object[] { 5, "Größe", 43, "L" }) : Werte();
                // The search for %Gr% without a group finds both values of feature 5, XL first, so
                // the first result row is 42.
                if (sql.Contains("LIKE @cSuche"))
                    return Equals(parameters["@cSuche"], "%Gr%") ? Werte(new object[] { 5, "Größe", 42, "XL" }, new object[] { 5, "Größe", 43, "L" }) : Werte();
                // Any other feature query is the name lookup of the article's own value. It
                // returns Farbe/Rot when 31 is among the parameters.
                return parameters.Values.Contains(31) ? Werte(new object[] { 3, "Farbe", 31, "Rot" }) : Werte();
            });
        }

        /// <summary>Runs the entry point for article 7; <paramref name="bedienen"/> works the dialog, which is then confirmed. The rows the save wrote: the keys of feature and value.</summary>
        private static List<int[]> Zuweisen(Action<Form> bedienen)
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // Every modal window is confirmed with OK; only the assignment dialog is first worked
            // by bedienen.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                if (form.Name == "ArtikelMerkmaleZuweisenView")
                    bedienen(form);
                form.DialogResult = DialogResult.OK;
            };
            // Bound: windows still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                // The entry point is expected to return 0 after the dialog is confirmed.
                Assert.That(new CQuadeDor().CYLATRO_ArtikelMerkmaleZuweisen("127.0.0.1,1", "Wawi", "sa", "x", 1, 7), Is.EqualTo(0));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }
            // The save is one statement that starts by deleting the article's rows, so Single
            // fails if it was sent twice or not at all.
            IDictionary<string, object> speichern = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelMerkmal").Single();
            Assert.That(speichern["@kArtikel"], Is.EqualTo(7));
            // Parameters come numbered as @kMerkmal0/@kMerkmalWert0, @kMerkmal1/@kMerkmalWert1 and
            // so on, and pairs are read from index 0 up to the first missing one. With two pairs
            // the dictionary holds five entries with @kArtikel, so the range covers 0 to 4.
            // TakeWhile stops at 2, giving {3,31},{5,42}.
            return Enumerable.Range(0, speichern.Count).TakeWhile(i => speichern.ContainsKey("@kMerkmal" + i))
                .Select(i => new[] { (int)speichern["@kMerkmal" + i], (int)speichern["@kMerkmalWert" + i] }).ToList();
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            // Single throws when no control or more than one control has the name, so a renamed
            // control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Test]
        public void ArtikelMerkmaleZuweisen_TheFoundValueIsAssigned_AndSavedWithTheArticlesOwn()
        {
            List<int[]> merkmale = Zuweisen(dialog =>
            {
                // The dialog searches for Gr, takes the first hit (42 XL) and assigns it. The
                // article keeps its own 3/31, which comes first in the save.
                Control<TextBox>(dialog, "tbSuche").Text = "Gr";
                Control<Button>(dialog, "btnSuchen").PerformClick();
                Control<ListView>(dialog, "lvSuchergebnisse").Items[0].Selected = true;
                Control<Button>(dialog, "btnZuweisen").PerformClick();
            });

            Assert.That(merkmale, Is.EqualTo(new[] { new[] { 3, 31 }, new[] { 5, 42 } }));
        }

        [Test]
        public void ArtikelMerkmaleZuweisen_TheSearchKeepsToTheChosenFeatureGroup()
        {
            List<int[]> merkmale = Zuweisen(dialog =>
            {
                Control<TextBox>(dialog, "tbSuche").Text = "Gr";
                // Only the group is changed and btnSuchen is not clicked, so choosing a group must
                // itself search again with the entered text. Index 1 is the script's one group
                // Kleidung, whose search yields only 43 L.
                Control<ComboBox>(dialog, "cbGruppe").SelectedIndex = 1;
                Control<ListView>(dialog, "lvSuchergebnisse").Items[0].Selected = true;
                Control<Button>(dialog, "btnZuweisen").PerformClick();
            });

            Assert.That(merkmale, Is.EqualTo(new[] { new[] { 3, 31 }, new[] { 5, 43 } }));
        }

        [Test]
        public void ArtikelMerkmaleZuweisen_TheMarkedValueIsRemoved()
        {
            List<int[]> merkmale = Zuweisen(dialog =>
            {
                // The only assigned value is marked and deleted. The save then carries no pairs
                // but still sends its DELETE statement.
                Control<ListView>(dialog, "lvMerkmale").Items[0].Selected = true;
                Control<Button>(dialog, "btnLoeschen").PerformClick();
            });

            Assert.That(merkmale, Is.Empty);
        }

        [Test]
        public void ArtikelMerkmaleZuweisen_VerwaltenOpensTheFeatureManagement_AndTheArticlesFeaturesShowItsChangesAfterwards()
        {
            // The value name the script returns. The UPDATE branch below replaces it, so lookups
            // after a save in the management window see the new name.
            string wert = "Rot";
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT tArtikel.cArtNr", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("cArtNr", "A-7", "cName", "Tasse", "fArtGewicht", 0m, "fGewicht", 0m, "fBreite", 0m, "fHoehe", 0m, "fLaenge", 0m, "fEKNetto", 0m);
                if (sql.StartsWith("SELECT tArtikelMerkmal.kMerkmal", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "kMerkmalWert", 31, "cWert", "Rot");
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch", "nStandard", 1);
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmal ORDER BY", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "cName", "Farbe", "nSort", 1, "nMehrfachauswahl", 0);
                if (sql.StartsWith("SELECT * FROM dbo.tMerkmalWert ORDER BY", StringComparison.Ordinal) || sql.StartsWith("SELECT TOP 0 * FROM tMerkmalWert", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 31, "kMerkmal", 3, "nSort", 1);
                if (sql.StartsWith("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmal", 3, "kSprache", 1, "cName", "Farbe");
                if (sql.StartsWith("SELECT kMerkmalWert, kSprache, cWert, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tMerkmalWertSprache", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kMerkmalWert", 31, "kSprache", 1, "cWert", wert, "cBeschreibung", "", "cMetaTitle", "", "cMetaKeywords", "", "cMetaDescription", "");
                if (sql.StartsWith("UPDATE dbo.tMerkmalWertSprache", StringComparison.Ordinal))
                    wert = (string)parameters["@cWert"];
                if (sql.StartsWith("SELECT tMerkmal.kMerkmal", StringComparison.Ordinal) && parameters.Values.Contains(31))
                    return Werte(new object[] { 3, "Farbe", 31, wert });
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] danach = null;
            // One step per window, keyed by Form.Name.
            var schritte = new Dictionary<string, Action<Form>>
            {
                ["ArtikelMerkmaleZuweisenView"] = dialog =>
                {
                    // btnVerwalten opens the management window modally, so PerformClick returns
                    // only once it has closed. The list is read then to see whether the dialog
                    // reloaded the article's features.
                    Control<Button>(dialog, "btnVerwalten").PerformClick();
                    danach = Control<ListView>(dialog, "lvMerkmale").Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray();
                    // The dialog is left by Cancel without saving, and the entry point still
                    // returns 0.
                    dialog.DialogResult = DialogResult.Cancel;
                },
                ["MerkmaleWerteForm"] = verwaltung =>
                {
                    var baum = Control<TreeView>(verwaltung, "tvMerkmale");
                    baum.SelectedNode = baum.Nodes[0].Nodes[0];
                    Control<TextBox>(verwaltung, "tbWert").Text = "Dunkelrot";
                    Control<Button>(verwaltung, "btnSpeichern").PerformClick();
                },
            };
            EventHandler idle = (sender, e) =>
            {
                // LastOrDefault takes the modal window opened last, which is the management window
                // while it lies over the dialog.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || !schritte.TryGetValue(form.Name, out Action<Form> schritt))
                    return;
                // The step is removed before it runs, because it opens a nested modal loop whose
                // idle events would otherwise start the same step again.
                schritte.Remove(form.Name);
                schritt(form);
            };
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_ArtikelMerkmaleZuweisen("127.0.0.1,1", "Wawi", "sa", "x", 1, 7), Is.EqualTo(0));
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            // An empty dictionary shows that both steps ran.
            Assert.That(schritte, Is.Empty, "both dialogs were shown");
            Assert.That(danach, Is.EqualTo(new[] { "Farbe: Dunkelrot" }));
        }
    }
}
