/*
 * Drives the purchasing entry points of CQuadeDor against a scripted record layer, one test per
 * entry point. Each test gives Database an answer function that maps the SQL text and its
 * parameters to a DataTable, then calls the entry point inside Dialoge. Dialoge polls the open
 * modal windows from a WinForms timer, hands the first fitting one to the test's look and closes
 * every other, so an entry point that shows messages or nested windows still returns. Afterwards
 * the test checks the return code, the windows seen in order, and the statements and parameters
 * the fake connection received. SetUp starts the core before each test and TearDown puts the
 * layer's own connection factory back.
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
    /// The purchasing entry points as the main program calls them, on a faked record layer: an article's suppliers, an article onto the
    /// purchase list.
    /// </summary>
    [TestFixture]
    public class EinkaufEinsprungTests
    {
        /// <summary>
        /// Set anew by Database in each test; the asserts read from it the statements and
        /// parameters that reached it while the entry point ran.
        /// </summary>
        private FakeConnection fake;

        /// <summary>
        /// Runs before every test, so each entry point is called with the core already started,
        /// whatever order the tests run in.
        /// </summary>
        [SetUp]
        public void Kern()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void Reset()
        {
            // Puts the layer's own factory back, so a fixture that runs later does not keep
            // talking to this test's fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        /// <summary>
        /// Routes every connection the record layer asks for to one new fake that answers through
        /// the given function; the function sees the SQL text and its parameters and returns null
        /// for anything the test does not script.
        /// </summary>
        private void Database(Func<string, IDictionary<string, object>, DataTable> answer)
        {
            fake = new FakeConnection(answer);
            prireTec.DB.Verbindung = () => fake;
        }

        /// <summary>
        /// Hands the first modal window that opens while the action runs (of the type named, where one is) to the look, then
        /// closes it and every other window; returns their types' names and titles.
        /// </summary>
        private static List<string> Dialoge(Action action, Action<Form> look, string lookAt = null)
        {
            // Holds "Type: Title" of each modal window seen, in the order first seen; two windows
            // with the same type and title count as one entry.
            var offen = new List<string>();
            // Makes sure at most one window reaches the look, even when several windows fit the
            // type asked for.
            bool looked = false;
            // An exception thrown by the look inside the UI callback would not reach the test, so
            // it is kept here and thrown after the action returns.
            Exception fehler = null;
            // A WinForms timer ticks on the UI thread through whatever message loop is running,
            // including the modal loop inside the entry point, so the windows are polled every 100
            // ms while the call blocks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList takes a copy, because closing forms inside the loop changes
                // Application.OpenForms; disposed forms are skipped.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                {
                    // A window already seen on an earlier tick, such as the one queued for the
                    // look, is neither recorded again nor closed a second time.
                    if (offen.Contains(form.GetType().Name + ": " + form.Text))
                        continue;
                    offen.Add(form.GetType().Name + ": " + form.Text);
                    // With lookAt null the very first modal window goes to the look; with a type
                    // name, earlier windows of other types fall to the else branch and are closed
                    // unseen, as the message before the purchase list is in the third test.
                    if (!looked && (lookAt == null || form.GetType().Name == lookAt))
                    {
                        // Set before the look runs, so windows that the look itself opens are
                        // closed by later ticks instead of being looked at.
                        looked = true;
                        // Looked at after this tick, so that a message the look raises is closed by the next one.
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                look(form);
                            }
                            catch (Exception ex)
                            {
                                fehler = ex;
                            }
                            // The look may already have closed the window, for instance by a Save
                            // click; otherwise it is closed here so its modal loop ends and the
                            // entry point goes on.
                            if (!form.IsDisposed)
                                form.Close();
                        }));
                    }
                    else
                    {
                        // Any window not handed to the look is closed at once, which ends its
                        // ShowDialog with the default result.
                        form.Close();
                    }
                }
            };
            // Started before the action because the action blocks in the entry point's modal loop
            // until the windows are closed.
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even when the action throws, so no timer keeps closing windows of later
                // tests.
                timer.Dispose();
            }
            // A failed assertion inside the look surfaces here, wrapped in an AggregateException.
            if (fehler != null)
                throw new AggregateException(fehler);
            return offen;
        }

        /// <summary>The form's control of that field.</summary>
        private static T Control<T>(Form form, string name) where T : Control
        {
            // Reads a non-public instance field by name; if the field is renamed, GetField returns
            // null and GetValue throws a NullReferenceException, and a field of another control
            // type fails the cast.
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        [Test]
        public void LieferantenArtikelZuordnen_AssignsTheChosenSupplierToTheArticle()
        {
            // Scripted reads: the supplier pick list, the article, the supplier record only for
            // key 7, the column layout of tLiefArtikel and the key 11 that the insert returns.
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT kLieferant, cLiefNr, cFirma"))
                    return FakeConnection.Row("kLieferant", 7, "cLiefNr", "L-7", "cFirma", "Holz AG", "cLand", "Deutschland", "cISO", "DE", "cAktiv", "Y", "nDropshipping", 0);
                if (sql.StartsWith("SELECT kArtikel, cTeilbar, cName"))
                    return FakeConnection.Row("kArtikel", 5, "cTeilbar", "N", "cName", "Brett", "cArtNr", "A-5", "cLagerAktiv", "Y", "kSteuerklasse", 1);
                // The supplier record is answered only when the key parameter is 7, so a lookup of
                // any other supplier gets no row.
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE [kLieferant]") && p["@pk0"].Equals(7))
                    return FakeConnection.Row("kLieferant", 7, "cFirma", "Holz AG", "cAktiv", "Y", "cWaehrungISO", "EUR", "nDropshipping", 0, "nLieferzeit", 0);
                // Compared with == on purpose: this exact text asks for the layout alone, and the
                // answer is an empty table with int and string columns.
                if (sql == "SELECT TOP 0 * FROM tLiefArtikel")
                {
                    var spalten = new DataTable();
                    foreach (string spalte in new[] { "kLiefArtikel", "tArtikel_kArtikel", "tLieferant_kLieferant", "nDropShipping", "nDropShippingStandard", "nStandard", "nLieferzeit" })
                        spalten.Columns.Add(spalte, typeof(int));
                    spalten.Columns.Add("cName", typeof(string));
                    spalten.Columns.Add("cWaehrung", typeof(string));
                    return spalten;
                }
                if (sql.StartsWith("INSERT INTO tLiefArtikel "))
                    return FakeConnection.Row("kLiefArtikel", 11);
                // Every other statement gets null.
                return null;
            });
            // Starts at 1 so that an assert on 0 proves the entry point returned it.
            int result = 1;

            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_LieferantenArtikelZuordnen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5), form =>
            {
                // Adds the supplier chosen in the dialog, then saves through the footer's Save
                // button.
                Control<Button>(form, "cylatroBtnLieferantHinzufuegen").PerformClick();
                Control<privaNix.cylatroDialogFooter>(form, "cylatroDialogFooter1").getButton(privaNix.cylatroFooterType.Save).PerformClick();
            });

            Assert.That(result, Is.EqualTo(0));
            // The first window recorded is the assignment dialog itself.
            Assert.That(dialoge.First(), Does.StartWith("LieferantenArtikelZuordnung:"));
            var neu = fake.Sent("INSERT INTO tLiefArtikel ").Single();
            // @p0 is article 5, @p1 supplier 7, @p3 the article's name from the article answer,
            // @p7 again 7.
            Assert.That(new[] { neu["@p0"], neu["@p1"], neu["@p3"], neu["@p7"] }, Is.EqualTo(new object[] { 5, 7, "Brett", 7 }));
            // Saved: the article's first supplier becomes its default supplier.
            var gespeichert = fake.Sent("UPDATE tLiefArtikel ").Single();
            // @pk0 11 is the key the insert answered with, so the update goes to the row just
            // created.
            Assert.That(new[] { gespeichert["@pk0"], gespeichert["@p6"] }, Is.EqualTo(new object[] { 11, 1 }));
            // The combo box's choice 7 appears as literal values inside one statement's text, not
            // as a parameter, so the statement keys are searched.
            Assert.That(fake.Statements.Select(x => x.Key), Has.Some.Contains("VALUES ('LieferantArtikelZuordnenComboBox', '7')"));
        }

        [Test]
        public void ArtikelEinkaufsListeAddArtikel_OffersTheArticleWithItsQuantityAndStandardWarehouse()
        {
            // The article answer already carries fAnzahl 2.0 from the list join; the first active
            // warehouse is key 3.
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzahl"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cHAN", "H5", "cTeilbar", "N", "nIstVater", 0, "kStueckliste", 0, "cLagerVariation", "N", "fAnzahl", 2.0);
                if (sql.StartsWith("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Lager1");
                return null;
            });
            // Starts at 1 so that 0 proves the return.
            int result = 1;
            List<object[]> zeilen = null;

            // Asks for article 5 with quantity 4.0.
            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_ArtikelEinkaufsListeAddArtikel("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 4.0), form =>
            {
                var liste = Control<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvArtikelEinkaufsListe");
                // Reads the rows the list view holds as objects: key, quantity, article number,
                // warehouse (-1 when absent) and fAnzDB.
                zeilen = liste.DataObjectList.Cast<prireTec.classes.solsaTec.jallaZaeinkaufsliste>()
                    .Select(z => new object[] { z.kArtikel, z.fAnzahl, z.GetStringOrDefault("cArtNr"), z.GetInt32OrDefault("kWarenlager", -1), z.GetDoubleOrDefault("fAnzDB") }).ToList();
            });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge.Single(), Does.StartWith("ArtikelEinkaufslisteAddMultiArtikel:"));
            // Traced: the row carries the passed 4.0 as its quantity, not the 2.0 already listed,
            // which comes back as fAnzDB; warehouse 3 is the only active one.
            Assert.That(zeilen, Is.EqualTo(new[] { new object[] { 5, 4.0, "A-5", 3, 2.0 } }));
        }

        [Test]
        public void ArtikelAufEinkaufsListeSetzen_DropsTheInactiveArticleWithAMessage_AndOffersTheOthers()
        {
            // Two articles in one answer: 5 active, 6 inactive; the warehouse query answers key 3.
            Database((sql, p) =>
            {
                if (sql.StartsWith("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzahl"))
                {
                    var artikel = FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cAktiv", "Y", "cTeilbar", "N", "nIstVater", 0, "kStueckliste", 0, "cLagerVariation", "N", "fAnzahl", 0.0);
                    // Rows.Add follows the column order of the Row call: kArtikel 6, cArtNr,
                    // cAktiv "N", cTeilbar, nIstVater, kStueckliste, cLagerVariation, fAnzahl.
                    artikel.Rows.Add(6, "A-6", "N", "N", 0, 0, "N", 0.0);
                    return artikel;
                }
                if (sql.StartsWith("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Lager1");
                return null;
            });
            int result = 1;
            List<object[]> zeilen = null;

            // The keys come as one string with a trailing separator, "5;6;".
            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_ArtikelAufEinkaufsListeSetzen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "5;6;"), form =>
            {
                var liste = Control<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvArtikelEinkaufsListe");
                zeilen = liste.DataObjectList.Cast<prireTec.classes.solsaTec.jallaZaeinkaufsliste>().Select(z => new object[] { z.kArtikel, z.fAnzahl }).ToList();
            }, "ArtikelEinkaufslisteAddMultiArtikel");

            Assert.That(result, Is.EqualTo(0));
            // Exactly two windows: the message about the dropped article and the list.
            Assert.That(dialoge.Count, Is.EqualTo(2), "the message that the inactive article was dropped, then the list");
            Assert.That(dialoge.Last(), Does.StartWith("ArtikelEinkaufslisteAddMultiArtikel:"));
            // Only article 5 is offered, with quantity 1.0, while the list answer held 0.0 for it.
            Assert.That(zeilen, Is.EqualTo(new[] { new object[] { 5, 1.0 } }), "the active article alone, with one piece");
            // The keys 5 and 6 arrive among the parameters of the single article query, not inside
            // its text.
            Assert.That(fake.Sent("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0)").Single().Values, Is.SupersetOf(new object[] { 5, 6 }), "the keys go in as parameters");
        }

        [Test]
        public void BestellungsArtikelAufEinkaufsListeSetzen_OffersTheOrdersShortfallLessWhatTheListHolds_NotedWithTheOrder()
        {
            Database((sql, p) =>
            {
                // The order's article with shortfall 5.0 and 3.0 already on the purchase list,
                // joined to order number AU-21.
                if (sql.StartsWith("SELECT tArtikel.*, tAuftrag.cAuftragsNr AS cBestellNr"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cTeilbar", "N", "kStueckliste", 0, "cLagerVariation", "N", "cBestellNr", "AU-21",
                        "nAuftragstyp", 1, "fFehlbestand", 5.0, "fAnzahl", 3.0);
                if (sql.StartsWith("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Lager1");
                return null;
            });
            int result = 1;
            List<object[]> zeilen = null;

            // The order keys come as a string with a trailing separator, here only order 21.
            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_BestellungsArtikelAufEinkaufsListeSetzen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "21;"), form =>
            {
                var liste = Control<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvArtikelEinkaufsListe");
                zeilen = liste.DataObjectList.Cast<prireTec.classes.solsaTec.jallaZaeinkaufsliste>()
                    .Select(z => new object[] { z.kArtikel, z.fAnzahl, z.cHinweis.EndsWith(" AU-21") }).ToList();
            });

            Assert.That(result, Is.EqualTo(0));
            Assert.That(dialoge.Single(), Does.StartWith("ArtikelEinkaufslisteAddMultiArtikel:"));
            // Traced: 5.0 shortfall less 3.0 on the list gives the offered quantity 2.0.
            Assert.That(zeilen, Is.EqualTo(new[] { new object[] { 5, 2.0, true } }), "shortfall 5 less the 3 on the list, noted with the order's number");
            // The order key 21 arrives as a parameter of the single article query.
            Assert.That(fake.Sent("SELECT tArtikel.*, tAuftrag.cAuftragsNr").Single().Values, Has.Member(21), "the order's key goes in as a parameter");
        }

        [Test]
        public void NachrichtAnsehen_ListsTheSupplierMessagesAndOpensTheChosenOne()
        {
            Database((sql, p) =>
            {
                // The paged message list is answered only when its text carries the filter for
                // supplier 7, so a filter on another supplier gives no rows.
                if (sql.StartsWith("WITH OuterResult") && sql.Contains("WHERE ((kLieferant =7))"))
                    return FakeConnection.Row("PKtmp0", 4, "sBereff", "Lieferverzug", "sSentMailDate", "01.12.2026", "sSentFaxDate", "", "rownum", 1L);
                // The full message is answered only for key 4, the one the list row carries.
                if (sql.StartsWith("SELECT * FROM tMessages WHERE [kMessages]") && p["@pk0"].Equals(4))
                    return FakeConnection.Row("kMessages", 4, "kLieferant", 7, "sBereff", "Lieferverzug", "sMessage", "<p>Wann kommt die Ware?</p>");
                // Any other statement on tMessages gets a count of 1, so the list reports one
                // message; everything else gets null.
                return sql.Contains("FROM tMessages") ? FakeConnection.Row("nAnzahl", 1) : null;
            });
            int result = 1;
            string betreff = null;

            var dialoge = Dialoge(() => result = new CQuadeDor().CYLATRO_NachrichtAnsehen("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 0, 7), form =>
            {
                var liste = Control<talteNor.cylatroListView>(form, "lvMessages");
                // The subject is read from the first cell of row 0 before anything is clicked.
                betreff = liste.getDataRow(0).getDataCellList()[0].ToString();
                // Selects row 0 so the view button opens that message; the message window it opens
                // is closed by the timer, since the look was already used.
                liste.SelectedIndices.Add(0);
                Control<Button>(form, "btnEinsehen").PerformClick();
            });

            Assert.That(result, Is.EqualTo(0));
            // Only the type names are compared, in order: first the supplier's message list, then
            // the single message.
            Assert.That(dialoge.Select(d => d.Split(':')[0]), Is.EqualTo(new[] { "NachrichtLogLieferant", "NachrichtShowLieferant" }));
            Assert.That(betreff, Is.EqualTo("Lieferverzug"));
            // Exactly one detail read, for key 4.
            Assert.That(fake.Sent("SELECT * FROM tMessages WHERE [kMessages]").Single()["@pk0"], Is.EqualTo(4));
        }
    }
}
