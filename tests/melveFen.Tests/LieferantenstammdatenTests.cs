/*
 * Runs the supplier master data dialog end to end under NUnit and checks the SQL it sends through
 * a scripted FakeConnection. Lieferant builds the canned answers for supplier 4. Speichere opens
 * the dialog through the supplier list controller and returns the dialog's result. Inside the
 * dialog's modal loop, Application.Idle handlers find the visible form, change its controls (often
 * private fields and click handlers reached by reflection) and press its accept button. Nested
 * dialogs for bank accounts, contacts and postcodes are driven the same way: a handler waits for
 * the dialog to show, fills it, closes it and detaches itself. SetUp and TearDown put the
 * connection factory back and clear the record layer's column cache for the tables the fake
 * describes.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Forms.Einkauf.Lieferantenverwaltung;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The supplier master data (Forms/Einkauf/Lieferantenverwaltung/Lieferantenstammdaten) as the supplier list opens it for a
    /// supplier: shown, changed and saved through the record layer.
    /// </summary>
    [TestFixture]
    public class LieferantenstammdatenTests
    {
        /// <summary>
        /// Holds the factory found in DB.Verbindung before the test. Tests overwrite it with
        /// lambdas that return fakes, so TearDown must write this value back or later fixtures
        /// would keep talking to a fake.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;

        [SetUp]
        public void SetUp()
        {
            _verbindung = DB.Verbindung;
            // Clearing before the test drops column lists cached by earlier fixtures, so the first
            // read goes to the fake's "SELECT TOP 0 *" answers.
            VergissSpalten();
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = _verbindung;
            // Clearing again afterwards keeps this fixture's column lists from leaking into later
            // tests that share the static cache.
            VergissSpalten();
        }

        /// <summary>The record layer reads a table's columns once; the test's tables have columns of their own.</summary>
        private static void VergissSpalten()
        {
            // Reaches the private static dictionary on cylatroObject by reflection and takes it as
            // a non-generic IDictionary keyed by table name. GetField returns null if the field is
            // missing or renamed, and the chained GetValue then throws NullReferenceException. The
            // lock is taken on the dictionary itself so the removals don't run alongside another
            // thread filling it.
            var columns = (IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (columns)
            {
                // Each removed key matches a table for which the fake answers "SELECT TOP 0 *"
                // with its own column list, including the two schema-qualified FulfillmentNetwork
                // tables.
                columns.Remove("tLieferant");
                columns.Remove("tLieferantRabattStaffel");
                columns.Remove("tkontodaten");
                columns.Remove("tAnsprechpartner");
                columns.Remove("FulfillmentNetwork.tFulfillereinstellungen");
                columns.Remove("FulfillmentNetwork.tAbrechnungLagerplatz");
            }
        }

        /// <summary>Supplier 4 (blocked for the purchase list as given), its own company 1, warehouse 2, Germany, German, euro.</summary>
        private static FakeConnection Lieferant(int nKeineEinkaufsliste, int nCylatroFulfillment = 0, Func<bool> lagerZugewiesen = null)
        {
            // The first branch whose test matches wins, so order matters. "SELECT TOP 0 * FROM
            // tLieferant" is a prefix of "SELECT TOP 0 * FROM tLieferantRabattStaffel", which is
            // why the discount table is tested first; likewise "FROM tWaehrungIso" comes before
            // the broader "FROM tWaehrung".
            return new FakeConnection((sql, p) =>
            {
                // With lagerZugewiesen left null, the ?.Invoke() yields null, and null == true is
                // false, so the branch is skipped. This query then matches no later test (its
                // "tWarenlager" differs in case from the ordinal "FROM tWarenLager") and ends at
                // the final null until the delegate returns true.
                if (sql.StartsWith("SELECT cJfwid FROM FulfillmentNetwork.tWarenlager", StringComparison.Ordinal) && lagerZugewiesen?.Invoke() == true)
                    return FakeConnection.Row("cJfwid", "W-2");
                // Column lists come from the helper shared with LieferantenBestellungManuellTests.
                // The order of these "TOP 0" branches relative to the row queries matters only
                // where one prefix contains another.
                if (sql.StartsWith("SELECT TOP 0 * FROM FulfillmentNetwork.tFulfillereinstellungen", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kLieferant", "kKunde", "cFulfillmentUserId", "cAbrechnungPrefix", "cAbrechnungSuffix",
                        "nAbrechnungsZeitraum", "dAbrechnungBeginn", "nBestandserfassung");
                // The stored billing settings for supplier 4. The tests expect cFulfillmentUserId
                // "m-4" as the merchant in the warehouse call, "AB-" as the prefix shown on the
                // tab, and nBestandserfassung 2 to survive a save unchanged.
                if (sql.StartsWith("SELECT * FROM FulfillmentNetwork.tFulfillereinstellungen WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "kKunde", 9, "cFulfillmentUserId", "m-4", "cAbrechnungPrefix", "AB-", "cAbrechnungSuffix", "",
                        "nAbrechnungsZeitraum", 0, "nBestandserfassung", 2);
                // The fulfiller's warehouse 2 with its bin A-01 (no type, no area); the supplier has no storage cost rule yet.
                if (sql.StartsWith("SELECT kWarenLager, cName FROM dbo.tWarenLager", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager");
                // The bin is returned only when the "@kWarenLager" parameter equals the boxed int
                // 2 under object.Equals, so a query for any other warehouse, or one passing 2 as
                // another numeric type, falls through.
                if (sql.StartsWith("SELECT tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cName", StringComparison.Ordinal) && Equals(p["@kWarenLager"], 2))
                    return FakeConnection.Row("kWarenLagerPlatz", 21, "cName", "A-01", "kWarenLagerPlatzTyp", 0, "cPlatztyp", "", "kWMSLagerBereich", 0);
                if (sql.StartsWith("SELECT TOP 0 * FROM FulfillmentNetwork.tAbrechnungLagerplatz", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kAbrechnungLagerplatz", "kLieferant", "kWarenLager", "kWMSLagerBereich", "kWarenLagerPlatzTyp", "kWarenLagerPlatz",
                        "nLagerkostenBerechnung", "kArtikel", "nModus");
                // Each INSERT is answered with one row carrying the new key, so the record layer
                // reads back the keys 5, 11, 8, 21 and 17 below.
                if (sql.StartsWith("INSERT INTO FulfillmentNetwork.tAbrechnungLagerplatz (", StringComparison.Ordinal))
                    return FakeConnection.Row("kAbrechnungLagerplatz", 5);
                if (sql.StartsWith("INSERT INTO tLieferant (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 11);
                if (sql.StartsWith("INSERT INTO tLieferantRabattStaffel (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantRabattStaffel", 8);
                if (sql.StartsWith("SELECT TOP 0 * FROM tkontodaten", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kKontoDaten", "kLieferant", "kKunde", "cInhaber", "cBankName", "cIBAN", "cBIC");
                if (sql.StartsWith("SELECT TOP 0 * FROM tAnsprechpartner", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kAnsprechpartner", "kLieferant", "cAnrede", "cVorName", "cName", "cAbteilung", "cTel", "cMobil", "cFax", "cMail");
                if (sql.StartsWith("INSERT INTO tAnsprechpartner (", StringComparison.Ordinal))
                    return FakeConnection.Row("kAnsprechpartner", 21);
                if (sql.StartsWith("INSERT INTO tkontodaten (", StringComparison.Ordinal))
                    return FakeConnection.Row("kKontoDaten", 17);
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantRabattStaffel", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kLieferantRabattStaffel", "kLieferant", "fAb", "fRabatt");
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferant", StringComparison.Ordinal))
                    return LieferantenBestellungManuellTests.Spalten("kLieferant", "cFirma", "cStrasse", "cPLZ", "cOrt", "cISO", "cLand", "kSprache", "cWaehrungISO",
                        "nStandardFirma", "nStandardLager", "nKeineEinkaufsliste", "cAktiv", "nLieferzeit", "nDropshipping", "nCylatroFulfillment");
                // The stored supplier row: company 1, warehouse 2 and currency EUR are the values
                // that the first test expects to be written back unchanged. nKeineEinkaufsliste
                // and nCylatroFulfillment come from the arguments, which is how one fixture serves
                // both the blocked and unblocked cases and the network-supplier cases.
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cStrasse", "Weg 1", "cPLZ", "53111", "cOrt", "Bonn", "cISO", "DE", "kSprache", 1,
                        "cWaehrungISO", "EUR", "nStandardFirma", 1, "nStandardLager", 2, "nKeineEinkaufsliste", nKeineEinkaufsliste, "nLieferzeit", 7,
                        "nCylatroFulfillment", nCylatroFulfillment);
                // One article, 30, whose nDropShipping is 0. This is the article without drop
                // shipping that makes the dialog ask before switching the supplier to drop
                // shipping.
                if (sql.StartsWith("SELECT * FROM tLiefArtikel WHERE tLieferant_kLieferant", StringComparison.Ordinal))
                    return FakeConnection.Row("kLiefArtikel", 30, "tArtikel_kArtikel", 12, "tLieferant_kLieferant", 4, "nDropShipping", 0);
                if (sql.StartsWith("SELECT * FROM tLand", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "DE", "cName", "Deutschland", "nAnzeigeAuftrag", 1);
                // This branch alone ignores case, so it matches "tSpracheUsed" however the query
                // spells it.
                if (sql.StartsWith("SELECT * FROM tSpracheUsed", StringComparison.OrdinalIgnoreCase))
                    return FakeConnection.Row("kSpracheUsed", 1, "kSprache", 1, "cNameDeu", "Deutsch", "nStandard", 1);
                // Contains rather than StartsWith, so these match wherever the FROM clause sits in
                // the query, for instance after a column list or a join.
                if (sql.Contains("FROM tWaehrungIso"))
                    return FakeConnection.Row("cISO", "EUR");
                if (sql.Contains("FROM tWaehrung"))
                    return FakeConnection.Row("kWaehrung", 1, "cName", "Euro", "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                if (sql.Contains("FROM tFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Eigen GmbH");
                if (sql.Contains("FROM tWarenLager"))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager");
                // Any statement not scripted above, including every UPDATE and DELETE, gets null.
                return null;
            });
        }

        /// <summary>Opens supplier 4 from the supplier list, lets the change work on the form, then saves it.</summary>
        private static DialogResult Speichere(FakeConnection fake, Action<Form> aenderung)
        {
            // DialogResult.None as the answer means no message-box handler is attached, so a
            // message box shown during such a run stays open until the 30 second timer closes
            // every form.
            return Speichere(fake, aenderung, DialogResult.None);
        }

        /// <summary>As <see cref="Speichere(FakeConnection, Action{Form})"/>, each question of the dialog answered as given.</summary>
        private static DialogResult Speichere(FakeConnection fake, Action<Form> aenderung, DialogResult antwort, bool neu = false)
        {
            // Set before the controller is built, so the list, the dialog and everything they open
            // read from this fake.
            DB.Verbindung = () => fake;
            // Runs on each idle pass and sets DialogResult on every visible form whose runtime
            // type is named "MessageBoxForm". Setting DialogResult on a modal form ends its modal
            // loop, so each question is answered with the given value as soon as it shows.
            EventHandler frage = (sender, e) =>
            {
                // ToList takes a copy because closing a box changes Application.OpenForms while it
                // is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = antwort;
            };
            if (antwort != DialogResult.None)
                Application.Idle += frage;
            // Written by the FormClosed handler below and left as None if the supplier dialog
            // never shows.
            var ergebnis = DialogResult.None;
            EventHandler idle = null;
            // The controller shows the dialog modally, so this handler runs inside that modal
            // loop. It waits for a visible Lieferantenstammdaten, records its result when it
            // closes, applies the change and saves through the accept button.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<Lieferantenstammdaten>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Detached before the change runs, because changes that pump messages (DoEvents,
                // nested dialogs) raise Idle again and would otherwise apply the change and click
                // save a second time.
                Application.Idle -= idle;
                // The result is taken on FormClosed because the form is disposed once the modal
                // call returns.
                form.FormClosed += (closed, args) => ergebnis = ((Form)closed).DialogResult;
                aenderung(form);
                ((Button)form.AcceptButton).PerformClick();
            };
            Application.Idle += idle;
            // A System.Windows.Forms.Timer that ticks on the UI thread. After 30 seconds it closes
            // every open form, so a dialog left waiting ends the modal calls instead of hanging
            // the run. ergebnis then holds whatever result the closed dialog carried.
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                // The supplier list's "edit", as the purchasing window wires it.
                var bereich = new melveFen.Forms.Einkaufsverwaltung.Models.EinkaufsverwaltungDataSource();
                // Built the way the purchasing window wires the list: a new data source whose
                // supplier list and order list feed the controller.
                var liste = new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.LieferantenlisteController(new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl(),
                    log4net.LogManager.GetLogger("Einkaufsverwaltung"), bereich.LieferantLieferantenliste, bereich.LieferantBestellungsliste);
                // Or its "new".
                if (neu)
                    liste.LieferantAnlegen(null, EventArgs.Empty);
                else
                    liste.LieferantBearbeiten(null, new talteNor.Actions.ActionRunEventArgs<System.Collections.Generic.IList<melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel>>(
                        new System.Collections.Generic.List<melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel> { new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel(new prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste.LieferantBase { Id = 4 }) }));
                // Reached only after the modal dialog has closed, so ergebnis already holds its
                // result.
                return ergebnis;
            }
            finally
            {
                // Runs even when the dialog or the change throws, so no timer or idle handler
                // outlives the test. Removing a handler that was never added, as with frage when
                // the answer is None, is a no-op for .NET events.
                zeit.Dispose();
                Application.Idle -= idle;
                Application.Idle -= frage;
            }
        }

        /// <summary>
        /// Reads a private instance field of Lieferantenstammdaten by name. If no such field
        /// exists, GetField returns null and GetValue throws NullReferenceException; if the field
        /// holds another type, the cast throws InvalidCastException.
        /// </summary>
        private static T Feld<T>(Form form, string name) where T : class
        {
            return (T)typeof(Lieferantenstammdaten).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Test]
        public void EditedSupplier_IsSavedWithItsDefaults_AndANewDiscountTierUnderItsKey()
        {
            // 0: the stored supplier is not blocked for the purchase list, so no DELETE from
            // tArtikelEinkaufsliste is expected.
            var fake = Lieferant(0);
            DialogResult result = Speichere(fake, form =>
            {
                Feld<TextBox>(form, "textBoxFirma").Text = "Holz & Co";
                Feld<TextBox>(form, "tbDeliveryTime").Text = "9";
                // Assumes the discount list already holds an object at index 0. The assertion
                // further down expects it to be inserted rather than updated, so that object has
                // not been stored yet.
                var staffel = (prireTec.classes.solsaTec.cylatroLieferantrabattstaffel)Feld<talteNor.cylatroListViewEx.cylatroListViewEx>(form, "lvRabattStaffel").GetObjectAt(0);
                staffel.fAb = 500;
                staffel.fRabatt = 3;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // Single also checks that exactly one UPDATE of tLieferant is sent, and its "@pk0"
            // parameter carries the key 4.
            Assert.That(fake.Sent("UPDATE tLieferant SET ").Single()["@pk0"], Is.EqualTo(4));
            Assert.That(fake.Updated("tLieferant", "cFirma"), Is.EqualTo("Holz & Co"));
            Assert.That(fake.Updated("tLieferant", "nLieferzeit"), Is.EqualTo(9));
            Assert.That(fake.Updated("tLieferant", "nStandardFirma"), Is.EqualTo(1), "the company chosen in the dialog");
            Assert.That(fake.Updated("tLieferant", "nStandardLager"), Is.EqualTo(2), "the warehouse chosen in the dialog");
            Assert.That(fake.Updated("tLieferant", "cWaehrungISO"), Is.EqualTo("EUR"));
            Assert.That(fake.Inserted("tLieferantRabattStaffel", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tLieferantRabattStaffel", "fAb"), Is.EqualTo(500.0));
            Assert.That(fake.Sent("DELETE FROM tArtikelEinkaufsliste"), Is.Empty, "not newly blocked for the purchase list");
        }

        [Test]
        public void NewSupplier_FromTheSupplierList_IsInsertedWithItsCompany()
        {
            // The same fixture, but with neu set to true the dialog opens through
            // LieferantAnlegen, so the stored row for 4 is never the one saved.
            var fake = Lieferant(0);
            DialogResult result = Speichere(fake, form =>
            {
                Feld<TextBox>(form, "textBoxFirma").Text = "Neu GmbH";
                Feld<TextBox>(form, "textBoxStrasse").Text = "Hof 3";
                Feld<TextBox>(form, "textBoxPlz").Text = "10115";
                Feld<TextBox>(form, "textBoxOrt").Text = "Berlin";
            }, DialogResult.None, true);

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // A new supplier must be inserted, not updated. The fake answers that INSERT with key
            // 11.
            Assert.That(fake.Sent("UPDATE tLieferant SET "), Is.Empty);
            Assert.That(fake.Inserted("tLieferant", "cFirma"), Is.EqualTo("Neu GmbH"));
        }

        [Test]
        public void BlockingAStoredSupplierForThePurchaseList_TakesItsArticlesOffTheList_OnlyWhenNewlyBlocked()
        {
            // Stored with nKeineEinkaufsliste 0, so ticking the box is a change from free to
            // blocked.
            var frei = Lieferant(0);
            Assert.That(Speichere(frei, form => Feld<CheckBox>(form, "cbIsBlockedForPurchaseList").Checked = true), Is.EqualTo(DialogResult.OK));
            // The articles are removed by supplier key: the "@kLieferant" parameter is 4.
            Assert.That(frei.Sent("DELETE FROM tArtikelEinkaufsliste WHERE kLieferant = @kLieferant").Single()["@kLieferant"], Is.EqualTo(4));
            Assert.That(frei.Updated("tLieferant", "nKeineEinkaufsliste"), Is.EqualTo(1));

            // Stored as already blocked (1), and the checkbox is left as shown, so only the
            // company name is changed.
            var gesperrt = Lieferant(1);
            Assert.That(Speichere(gesperrt, form => Feld<TextBox>(form, "textBoxFirma").Text = "Holz AG"), Is.EqualTo(DialogResult.OK));
            Assert.That(gesperrt.Sent("DELETE FROM tArtikelEinkaufsliste"), Is.Empty, "already blocked");
        }

        [Test]
        public void SwitchingDropshippingOn_WithArticlesWithoutIt_SetsThemAllOnlyWhenTheUserAgrees()
        {
            var ja = Lieferant(0);
            // The Yes answer is given to the question raised by article 30, whose nDropShipping is
            // 0.
            Assert.That(Speichere(ja, form => Feld<CheckBox>(form, "dropshippingSupport").Checked = true, DialogResult.Yes), Is.EqualTo(DialogResult.OK));
            Assert.That(ja.Sent("UPDATE tLiefArtikel SET nDropShipping = @nDropshipping").Single()["@nDropshipping"], Is.EqualTo(1));
            Assert.That(ja.Updated("tLieferant", "nDropshipping"), Is.EqualTo(1));

            var nein = Lieferant(0);
            // With No, the articles keep their own setting, but the supplier's flag is still
            // saved.
            Assert.That(Speichere(nein, form => Feld<CheckBox>(form, "dropshippingSupport").Checked = true, DialogResult.No), Is.EqualTo(DialogResult.OK));
            Assert.That(nein.Sent("UPDATE tLiefArtikel"), Is.Empty, "the articles stay as they are");
            Assert.That(nein.Updated("tLieferant", "nDropshipping"), Is.EqualTo(1), "the supplier drop-ships all the same");
        }

        [Test]
        public void ANetworkSuppliersBillingSettings_ChangedOnItsFulfilmentTab_AreSavedBeforeTheSupplier()
        {
            // nCylatroFulfillment 1 marks the stored row as a network supplier, which the dialog
            // needs before it offers the fulfilment tab read from tFulfillereinstellungen.
            var fake = Lieferant(0, nCylatroFulfillment: 1);
            DialogResult result = Speichere(fake, form =>
            {
                // Controls.Find with searchAllChildren true looks through the whole control tree;
                // Single fails if the view is missing or appears twice.
                var einstellungen = (melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LieferantenEinstellungenView)form.Controls.Find("LieferantenEinstellungenView", true).Single();
                Assert.That(einstellungen.AbrechnungView.Prefix, Is.EqualTo("AB-"), "the stored prefix is shown");
                einstellungen.AbrechnungView.Prefix = "FA-";
                ((ComboBox)einstellungen.Controls.Find("_cbAbrechnungszeitraum", true).Single()).SelectedIndex = 2;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // The settings row is updated under key 4, the kLieferant of the stored settings row.
            Assert.That(fake.Sent("UPDATE FulfillmentNetwork.tFulfillereinstellungen SET ").Single()["@pk0"], Is.EqualTo(4));
            Assert.That(fake.Updated("FulfillmentNetwork.tFulfillereinstellungen", "cAbrechnungPrefix"), Is.EqualTo("FA-"));
            Assert.That(fake.Updated("FulfillmentNetwork.tFulfillereinstellungen", "nAbrechnungsZeitraum"), Is.EqualTo(2), "Monatsschritte");
            // Not touched in the dialog, so the stored 2 must come back unchanged.
            Assert.That(fake.Updated("FulfillmentNetwork.tFulfillereinstellungen", "nBestandserfassung"), Is.EqualTo(2), "kept as stored");
            // Statement texts in the order they were sent. FindIndex gives -1 for a missing
            // statement; a missing settings update has already failed the Single above, and a
            // missing supplier update (-1) makes the LessThan fail.
            var reihenfolge = fake.Statements.Select(s => s.Key).ToList();
            Assert.That(reihenfolge.FindIndex(s => s.StartsWith("UPDATE FulfillmentNetwork.tFulfillereinstellungen", StringComparison.Ordinal)),
                Is.LessThan(reihenfolge.FindIndex(s => s.StartsWith("UPDATE tLieferant SET", StringComparison.Ordinal))), "the settings first");
        }

        [Test]
        public void ANetworkSuppliersStorageCostRule_AddedOnItsFulfilmentTab_ShowsInTheCostOverview_AndIsSavedWithTheSupplier()
        {
            // A network supplier again, so the storage cost page and the bin query for warehouse 2
            // come into play.
            var fake = Lieferant(0, nCylatroFulfillment: 1);
            string berechnung = null;
            DialogResult result = Speichere(fake, form =>
            {
                var einstellungen = LagerkostenZeigen(form);
                ((Button)einstellungen.LagerView.LagerkostenRegelnListView.Controls.Find("btnbtnAddRegel", true).Single()).PerformClick();
                // Only the one DataListView inside the overview is wanted; Single fails if there
                // are none or several.
                var uebersicht = einstellungen.LagerView.LagerkostenUebersichtListView.Controls.Find("_dataListView", true).OfType<CYLATRO.Common.Forms.ListView.DataListView>().Single();
                Func<string> platz = () => uebersicht.Objects.OfType<melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models.LagerkostenUebersichtItem>()
                    .FirstOrDefault(item => item.Platz == "A-01")?.Berechnung;
                // The overview row for bin A-01 may get its value only after the click has
                // returned, so this loop pumps messages every 20 ms for up to 15 seconds. If
                // nothing arrives, berechnung stays null or empty and the assertion below fails.
                var ende = DateTime.Now.AddSeconds(15);
                while (string.IsNullOrEmpty(platz()) && DateTime.Now < ende)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                berechnung = platz();
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(berechnung, Is.EqualTo("Pro Lagerplatz"), "the new rule's preview holds for the warehouse's bin");
            // Before inserting, the supplier's stored rules are deleted by "@kLieferant" 4.
            Assert.That(fake.Sent("DELETE FROM FulfillmentNetwork.tAbrechnungLagerplatz").Single()["@kLieferant"], Is.EqualTo(4));
            // Convert.ToInt32 evens out whatever numeric type each parameter was sent as. The
            // expected row is supplier 4, warehouse 2, area 0, bin 0, calculation 4, article 0 and
            // mode 0.
            Assert.That(new[] { "kLieferant", "kWarenLager", "kWMSLagerBereich", "kWarenLagerPlatz", "nLagerkostenBerechnung", "kArtikel", "nModus" }
                    .Select(spalte => Convert.ToInt32(fake.Inserted("FulfillmentNetwork.tAbrechnungLagerplatz", spalte))),
                Is.EqualTo(new[] { 4, 2, 0, 0, 4, 0, 0 }), "the whole warehouse's rule, per bin, no billing article chosen yet");
        }

        [Test]
        public void ANetworkSuppliersWarehouse_AssignedOnItsFulfilmentTab_IsAnnouncedForTheMerchant_ThenItsStockIsMatched()
        {
            // Flipped by the substitute when the warehouse call arrives. The fake then starts
            // returning cJfwid "W-2", which is how the dialog can see the warehouse as assigned.
            bool zugewiesen = false;
            var netzwerk = NSubstitute.Substitute.For<CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork>();
            // Matches only a call for warehouse 2 and merchant "m-4", the cFulfillmentUserId from
            // the stored settings row.
            netzwerk.When(n => n.SendWarehouseCall(2, "m-4")).Do(_ => zugewiesen = true);
            var fake = Lieferant(0, nCylatroFulfillment: 1, lagerZugewiesen: () => zugewiesen);
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            // Loads the module that registers the substitute as a singleton, so the dialog
            // resolves it instead of the real network client.
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new Netzwerk(netzwerk) });
            // Set to the opposite of the expected values, so a change that never ran cannot pass
            // by accident.
            bool abgleichVorher = true, abgleichNachher = false;
            try
            {
                Speichere(fake, form =>
                {
                    var zuweisung = LagerkostenZeigen(form).LagerView.LagerzuweisungView;
                    abgleichVorher = zuweisung.BtnBestandsabgleich.Enabled;
                    zuweisung.BtnActivate.PerformClick();
                    abgleichNachher = zuweisung.BtnBestandsabgleich.Enabled;
                    zuweisung.BtnBestandsabgleich.PerformClick();
                });
            }
            finally
            {
                // Reloads the real module even when the dialog fails, so later tests don't resolve
                // the substitute.
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new CYLATRO.Wawi.FulfillmentNetworkModule.FulfillmentNetworkModule() });
            }

            // Before activation the fake has no cJfwid for the warehouse, so stock matching is
            // unavailable.
            Assert.That(abgleichVorher, Is.False, "a warehouse not assigned has no stock to match");
            // Received(1) also checks that activation sent the call exactly once.
            netzwerk.Received(1).SendWarehouseCall(2, "m-4");
            Assert.That(abgleichNachher, Is.True, "assigned: its key from the network marks it");
            // Stock matching is sent for supplier 4.
            netzwerk.Received(1).SendStockAdjustment(4);
        }

        /// <summary>The dialog's fulfilment tab with its storage costs' page, shown.</summary>
        private static melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LieferantenEinstellungenView LagerkostenZeigen(Form form)
        {
            // Selects the fulfilment tab and then the storage page inside it, both found as the
            // parents of their views. If either parent is not a TabPage inside a TabControl, the
            // cast throws. DoEvents lets the newly shown pages handle their pending messages
            // before the caller reaches into them.
            var einstellungen = (melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views.LieferantenEinstellungenView)form.Controls.Find("LieferantenEinstellungenView", true).Single();
            var seite = (TabPage)einstellungen.Parent;
            ((TabControl)seite.Parent).SelectedTab = seite;
            var lager = (TabPage)einstellungen.LagerView.Parent;
            ((TabControl)lager.Parent).SelectedTab = lager;
            Application.DoEvents();
            return einstellungen;
        }

        /// <summary>
        /// A module that registers one ready-made network instance as a singleton, so tests can
        /// swap in a substitute through LoadModules.
        /// </summary>
        private sealed class Netzwerk : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork _netzwerk;

            public Netzwerk(CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork netzwerk) => _netzwerk = netzwerk;

            /// <summary>
            /// Registers the instance given to the constructor, not a type, so every resolution in
            /// the container returns that same object.
            /// </summary>
            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_netzwerk);
        }

        [Test]
        public void ABankAccountAddedInItsDialog_IsSavedUnderTheSupplier()
        {
            var fake = Lieferant(0);
            DialogResult result = Speichere(fake, form =>
            {
                EventHandler bank = null;
                // The private click handler shows the bank dialog modally, so the filling must
                // happen in this Idle handler inside that dialog's loop; it detaches itself on
                // first sight of the dialog.
                bank = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.LieferantBankverbindungAdd>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= bank;
                    dialog.Controls.Find("tbInhaber", true).Single().Text = "Holz AG";
                    dialog.Controls.Find("tbIBAN", true).Single().Text = "DE02120300000000202051";
                    ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                };
                Application.Idle += bank;
                // Invoked by reflection because the handler is private; Invoke returns only after
                // the bank dialog has closed.
                typeof(Lieferantenstammdaten).GetMethod("btnBankverbindungHinzufuegen_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                // Detaches the handler even if the bank dialog never showed, so it doesn't later
                // catch a dialog from another test.
                Application.Idle -= bank;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // The new account row is inserted under the supplier's key 4. The fake answers the
            // INSERT with key 17.
            Assert.That(fake.Inserted("tkontodaten", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tkontodaten", "cInhaber"), Is.EqualTo("Holz AG"));
            Assert.That(fake.Inserted("tkontodaten", "cIBAN"), Is.EqualTo("DE02120300000000202051"));
        }

        [Test]
        public void AContactPersonAddedInItsDialog_IsSavedUnderTheSupplier()
        {
            var fake = Lieferant(0);
            DialogResult result = Speichere(fake, form =>
            {
                EventHandler kontakt = null;
                // Same pattern as the bank account: wait for the visible Ansprechpartner dialog,
                // fill it, then accept through its AcceptButton.
                kontakt = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Ansprechpartner>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= kontakt;
                    dialog.Controls.Find("tbAnrede", true).Single().Text = "Frau";
                    dialog.Controls.Find("tbVorname", true).Single().Text = "Eva";
                    dialog.Controls.Find("tbName", true).Single().Text = "Eiche";
                    dialog.Controls.Find("tbEMail", true).Single().Text = "eva@holz.example";
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                Application.Idle += kontakt;
                typeof(Lieferantenstammdaten).GetMethod("btnAnsprechpartnerHinzufuegen_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                Application.Idle -= kontakt;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // The contact row is inserted under the supplier's key 4. The fake answers the INSERT
            // with key 21.
            Assert.That(fake.Inserted("tAnsprechpartner", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tAnsprechpartner", "cName"), Is.EqualTo("Eiche"));
            Assert.That(fake.Inserted("tAnsprechpartner", "cMail"), Is.EqualTo("eva@holz.example"));
        }

        [Test]
        public void AContactPersonWithoutFirstName_IsRefusedByItsDialog_AndNotSaved()
        {
            var fake = Lieferant(0);
            bool offenNachDemSpeichern = false;
            // The OK answer closes the message box that the refused contact dialog shows; frage
            // runs in that box's own modal loop.
            DialogResult result = Speichere(fake, form =>
            {
                EventHandler kontakt = null;
                kontakt = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Ansprechpartner>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= kontakt;
                    dialog.Controls.Find("tbAnrede", true).Single().Text = "Herr";
                    dialog.Controls.Find("tbName", true).Single().Text = "Ahorn";
                    ((Button)dialog.AcceptButton).PerformClick();
                    // Read right after the click: the dialog counts as still open if it is visible
                    // and its result is not OK.
                    offenNachDemSpeichern = dialog.Visible && dialog.DialogResult != DialogResult.OK;
                    ((Button)dialog.CancelButton).PerformClick();
                };
                Application.Idle += kontakt;
                typeof(Lieferantenstammdaten).GetMethod("btnAnsprechpartnerHinzufuegen_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                Application.Idle -= kontakt;
            }, DialogResult.OK);

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(offenNachDemSpeichern, Is.True, "the dialog stays open after its message");
            Assert.That(fake.Sent("INSERT INTO tAnsprechpartner"), Is.Empty);
        }

        [Test]
        public void APostcodeAddedFromTheChooser_IsWrittenWithItsTownAndCountry()
        {
            // Two fakes: the supplier's for loading and saving, and this one for the postcode
            // chooser. DB.Verbindung is switched to the chooser's fake only while the chooser is
            // open.
            var lieferant = Lieferant(0);
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT cName FROM tLand", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "Deutschland");
                // Any COUNT over tPLZ is answered 0, so the chooser's list starts empty.
                if (sql.Contains("FROM tPLZ") && sql.Contains("COUNT"))
                    return FakeConnection.Row("nAnzahl", 0);
                return null;
            });
            DialogResult result = Speichere(lieferant, form =>
            {
                EventHandler anlegen = null;
                // The handler sees two stages. First only the chooser (Postleitzahlen) is visible,
                // and its add button is triggered. Then the add dialog (PostleitzahlenAnlegen)
                // shows, gets filled and is accepted, and the chooser is cancelled.
                anlegen = (sender, e) =>
                {
                    var neu = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.PostleitzahlenAnlegen>().FirstOrDefault(f => f.Visible);
                    if (neu != null)
                    {
                        Application.Idle -= anlegen;
                        neu.Controls.Find("tbPLZ", true).Single().Text = "53229";
                        neu.Controls.Find("tbOrt", true).Single().Text = "Bonn-Beuel";
                        ((Button)neu.AcceptButton).PerformClick();
                        // Cancelling the chooser ends its modal loop, so btnPlzSuche_Click returns
                        // and the supplier fake can be put back.
                        Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen>().Single().DialogResult = DialogResult.Cancel;
                        return;
                    }
                    var dialog = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen>().FirstOrDefault(f => f.Visible);
                    // The Tag marks a chooser that has already had its add queued. The chooser
                    // stays visible while the add dialog is open, so without the mark every idle
                    // pass would queue another add.
                    if (dialog != null && !"geklickt".Equals(dialog.Tag))
                    {
                        dialog.Tag = "geklickt";
                        // BeginInvoke queues the click so it runs from the chooser's message loop
                        // after this handler returns; the add dialog's modal loop then does not
                        // run inside the Idle handler.
                        dialog.BeginInvoke(new Action(() => typeof(melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen)
                            .GetMethod("btnAdd_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                    }
                };
                Application.Idle += anlegen;
                DB.Verbindung = () => fake;
                typeof(Lieferantenstammdaten).GetMethod("btnPlzSuche_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                // The save after the change must go to the supplier's fake again.
                DB.Verbindung = () => lieferant;
                Application.Idle -= anlegen;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            var insert = fake.Sent("INSERT INTO tPLZ").Single();
            // The country is sent by name, "Deutschland", the name the fake returns for the tLand
            // lookup.
            Assert.That(new[] { insert["@cPLZ"], insert["@cOrt"], insert["@cLand"] }, Is.EqualTo(new object[] { "53229", "Bonn-Beuel", "Deutschland" }));
        }

        [Test]
        public void APostcodeChosenInTheChooser_FillsPostcodeAndTown()
        {
            var lieferant = Lieferant(0);
            // The chooser's list reads tPLZ in pages, counted first.
            var fake = new FakeConnection((sql, p) =>
            {
                // A count of 1 and one row (rownum 1) give the chooser's list a single entry to
                // pick.
                if (sql.Contains("FROM tPLZ") && sql.Contains("COUNT"))
                    return FakeConnection.Row("nAnzahl", 1);
                if (sql.Contains("FROM tPLZ"))
                    return FakeConnection.Row("cPLZ", "53113", "cOrt", "Bonn-Mitte", "cLand", "Deutschland", "rownum", 1L);
                return null;
            });
            string plz = null, ort = null;
            DialogResult result = Speichere(lieferant, form =>
            {
                EventHandler wahl = null;
                wahl = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= wahl;
                    var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lvOrte", true).Single();
                    // Selecting index 0 and then setting OK closes the chooser with that row
                    // chosen. Postcode and town then come back into the supplier's text boxes.
                    liste.SelectedIndices.Add(0);
                    dialog.DialogResult = DialogResult.OK;
                };
                Application.Idle += wahl;
                DB.Verbindung = () => fake;
                typeof(Lieferantenstammdaten).GetMethod("btnPlzSuche_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                DB.Verbindung = () => lieferant;
                Application.Idle -= wahl;
                plz = Feld<TextBox>(form, "textBoxPlz").Text;
                ort = Feld<TextBox>(form, "textBoxOrt").Text;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(new[] { plz, ort }, Is.EqualTo(new[] { "53113", "Bonn-Mitte" }));
            // The chosen postcode is written with the supplier's update.
            Assert.That(lieferant.Updated("tLieferant", "cPLZ"), Is.EqualTo("53113"));
        }

        [Test]
        public void APostcodeDeletedInTheChooser_IsDeletedWithItsRowsCountry()
        {
            var lieferant = Lieferant(0);
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.Contains("FROM tPLZ") && sql.Contains("COUNT"))
                    return FakeConnection.Row("nAnzahl", 1);
                if (sql.Contains("FROM tPLZ"))
                    return FakeConnection.Row("cPLZ", "53113", "cOrt", "Bonn-Mitte", "cLand", "Deutschland", "rownum", 1L);
                return null;
            });
            DialogResult result = Speichere(lieferant, form =>
            {
                EventHandler loeschen = null;
                loeschen = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    Application.Idle -= loeschen;
                    // The row is chosen with no country picked in the chooser's filter.
                    var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lvOrte", true).Single();
                    // btnDelete_Click is invoked on the selected row without setting a country.
                    // The assertion then expects the DELETE to carry the country "Deutschland"
                    // taken from the row itself.
                    liste.SelectedIndices.Add(0);
                    try
                    {
                        typeof(melveFen.Forms.Beschaffung.Lieferantenverwaltung.Postleitzahlen).GetMethod("btnDelete_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                    finally
                    {
                        // Closes the chooser whether or not the delete throws, so
                        // btnPlzSuche_Click returns and the save still runs.
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                Application.Idle += loeschen;
                DB.Verbindung = () => fake;
                typeof(Lieferantenstammdaten).GetMethod("btnPlzSuche_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                DB.Verbindung = () => lieferant;
                Application.Idle -= loeschen;
            });

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            var delete = fake.Sent("DELETE FROM tPLZ").Single();
            // All three key columns of the row reach the DELETE as parameters, the country among
            // them.
            Assert.That(new[] { delete["@cPLZ"], delete["@cOrt"], delete["@cLand"] }, Is.EqualTo(new object[] { "53113", "Bonn-Mitte", "Deutschland" }));
        }
    }
}
