/*
 * Drives the manual supplier order dialog through the purchasing lists, and the order classes
 * directly, against FakeConnections that answer SQL by prefix. SetUp starts the core, swaps in a
 * substitute message service through TestModule, points the data layer's connection manager at a
 * fake server, has DB.DatabaseConnectionFactory return substitutes, and empties the output's
 * template-set cache by reflection. TearDown undoes these steps and reloads the real message
 * service. Each dialog test opens the modal form from a list action or ShowDialog and clicks its
 * buttons from an Application.Idle handler. A Timer closes every open form after a time limit, so
 * a stuck dialog fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CYLATRO.Ausgabe.Vorlagensets;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.classes.solsaTec;
using System.Runtime.Serialization;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The manual supplier order (Forms/Beschaffung/LieferantenBestellungManuellEx), as the purchasing lists open it: a new order
    /// for a supplier and an order edited, saved through the record layer; and the rules of its positions (the surcharges, the
    /// positions written back).
    /// </summary>
    [TestFixture]
    public class LieferantenBestellungManuellTests
    {
        /// <summary>
        /// NSubstitute returns default values for calls that were not set up, so messages and
        /// questions do not wait for a user.
        /// </summary>
        private readonly IMessageWindowService _messages = Substitute.For<IMessageWindowService>();

        /// <summary>
        /// Registers the given message service as a singleton. SetUp, one test and TearDown each
        /// load it with the service the dialog should get.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
            }
        }

        /// <summary>
        /// Created first in SetUp; its Zuruecksetzen is the first step of TearDown.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The user's rights are read again from the test's connection: none.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            WawiKernStartup.Run(0, false);
            // The dialogs ask DiContainer for IMessageWindowService and get the substitute.
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
            // The global options (tOptions) are read on the other connection: none set.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Saved so that TearDown can put the factory back.
            _factory = DB.DatabaseConnectionFactory;
            // Each connection opened this way is a fresh substitute whose calls return defaults.
            DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The order's forms, read once by the output's repository: none.
            typeof(VorlagensetRepository).GetField("_vorlagensets", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(VorlagensetRepository.ReadOnlyInstance, new List<IVorlagenset>());
        }

        /// <summary>
        /// Holds the factory that SetUp replaced; TearDown restores it.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _factory;

        [TearDown]
        public void TearDown()
        {
            // Undoes SetUp's changes, starting with the connection state.
            _stand.Zuruecksetzen();
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _factory;
            // Clears the rights read from this fixture's fakes so the next fixture reads its own.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Answers the SELECT TOP 0 * schema reads: a table with the named columns and no rows.
        /// Every column is typed as string.
        /// </summary>
        internal static DataTable Spalten(params string[] columns)
        {
            // Only the column names matter here, since the table has no rows.
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        /// <summary>The columns of the supplier orders' tables (the record layer reads them once per table and run).</summary>
        internal static readonly Dictionary<string, string[]> Spaltenliste = new Dictionary<string, string[]>
        {
            { "tLieferantenBestellungLieferant", new[] { "kLieferantenBestellungLieferant", "kLieferant", "cFirma", "cStrasse", "cPLZ", "cOrt", "cLandISO", "cMail" } },
            { "tLieferantenBestellungLA", new[] { "kLieferantenBestellungLA", "cFirma", "cStrasse", "cPLZ", "cOrt", "cLandISO" } },
            { "tLieferantenBestellungRA", new[] { "kLieferantenBestellungRA", "cFirma", "cStrasse", "cPLZ", "cOrt" } },
            { "tLieferantenBestellung", new[] { "kLieferantenBestellung", "kLieferant", "kLieferantenBestellungLieferant", "kLieferantenBestellungLA", "kLieferantenBestellungRA",
                "cEigeneBestellnummer", "nStatus", "kLager", "kKunde", "kFirma", "cWaehrungISO", "fFaktor", "kBenutzer", "dErstellt", "dLieferdatum", "cInternerKommentar",
                "cBezugsAuftragsNummer", "nBestaetigt" } },
            { "tLieferantenBestellungPos", new[] { "kLieferantenBestellungPos", "kLieferantenBestellung", "nPosTyp", "kArtikel", "cArtNr", "cLieferantenArtNr", "cName", "fMenge", "fEKNetto", "nSort" } },
            { "tLieferantenBestellungLock", new[] { "kLieferantenBestellungLock", "kLieferantenBestellung", "kBenutzer", "nSperreDurch", "dZeitstempel" } },
        };

        /// <summary>The supplier 4 (delivers to warehouse 2 by default), warehouse 2, the own company 1, the countries and the currency.</summary>
        internal static DataTable Stammdaten(string sql)
        {
            // Master data fallback for the other fakes. The supplier row ties supplier 4 to
            // warehouse 2 and company 1, which the new order test expects as delivery address and
            // invoice address. These are prefix checks, so "SELECT * FROM tLieferant" would also
            // match any tLieferantenBestellung... read. Callers must therefore test the order
            // tables before falling back here.
            if (sql.StartsWith("SELECT * FROM tLand", StringComparison.Ordinal))
                return FakeConnection.Row("cISO", "DE", "cName", "Deutschland");
            if (sql.StartsWith("SELECT * FROM tLieferant", StringComparison.Ordinal))
                return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cStrasse", "Weg 1", "cPLZ", "53111", "cOrt", "Bonn", "cLandISO", "DE",
                    "cWaehrungISO", "EUR", "nLieferzeit", 7, "cEMail", "holz@example.org", "nStandardLager", 2, "nStandardFirma", 1);
            if (sql.StartsWith("SELECT * FROM tWarenLager", StringComparison.Ordinal))
                return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager", "cStrasse", "Lagerweg 2", "cPLZ", "10115", "cOrt", "Berlin", "cLand", "Deutschland");
            // Unlike the other checks, this one ignores case.
            if (sql.StartsWith("SELECT * FROM tFirma", StringComparison.OrdinalIgnoreCase))
                return FakeConnection.Row("kFirma", 1, "cName", "Eigen GmbH", "cStrasse", "Hof 3", "cPLZ", "50667", "cOrt", "Köln", "cLand", "DE");
            if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
            // Anything not listed gets null.
            return null;
        }

        [Test]
        public void NewOrder_WithAFreePosition_IsSavedReleasedWithItsSupplierAddressesNumberAndPosition_APriceRequestAsARequest()
        {
            // Keys 11, 12 and 13 come back for the supplier, delivery and invoice address rows, 21
            // for the order and 31 for the position. The number counter answers by @cName: B-1001
            // for orders and P-1001 for price requests.
            var fake = new FakeConnection((sql, p) =>
            {
                // Schema reads come first. The table name is everything after "SELECT TOP 0 * FROM
                // ", so for example "...FROM tLieferantenBestellungPos" looks up that key. A
                // statement with more text after the name would throw KeyNotFoundException.
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung", StringComparison.Ordinal))
                    return Spalten(Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLieferant (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLieferant", 11);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLA (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLA", 12);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungRA (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungRA", 13);
                // The " (" after the table name keeps this from matching the Lieferant, LA, RA and
                // Pos inserts checked around it.
                if (sql.StartsWith("INSERT INTO tLieferantenBestellung (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 31);
                if (sql.StartsWith("UPDATE tLaufendeNummern SET", StringComparison.Ordinal) && (string)p["@cName"] == "Lieferantenbestellung")
                    return FakeConnection.Row("cNummer", "B-1001");
                if (sql.StartsWith("UPDATE tLaufendeNummern SET", StringComparison.Ordinal) && (string)p["@cName"] == "Preisanfrage")
                    return FakeConnection.Row("cNummer", "P-1001");
                return Stammdaten(sql);
            });
            DB.Verbindung = () => fake;
            // Filled from FormClosed; it stays None if the dialog never closes that way.
            DialogResult result = DialogResult.None;
            EventHandler idle = null;
            // Waits until the dialog is visible, removes itself before clicking so that later Idle
            // events do not click again, records the DialogResult on closing, then adds a free
            // position and orders.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<LieferantenBestellungManuellEx>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                // The result is read from the closing form, because the caller only sees the list
                // action return.
                form.FormClosed += (closed, args) => result = ((Form)closed).DialogResult;
                ((Button)form.Controls.Find("btnFreiposition", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnBestellen", true).Single()).PerformClick();
            };
            Application.Idle += idle;
            // Bound: the dialogs still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            // The supplier list's "order", as the purchasing window wires it, for supplier 4.
            var bereich = new EinkaufsverwaltungDataSource();
            var lieferanten = new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.LieferantenlisteController(new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms.LieferantenlisteControl(),
                log4net.LogManager.GetLogger("Einkaufsverwaltung"), bereich.LieferantLieferantenliste, bereich.LieferantBestellungsliste);
            // The selected rows of the supplier list: a single supplier, Id 4.
            var lieferant4 = new ActionRunEventArgs<IList<melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel>>(
                new List<melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel> { new melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.LieferantViewModel(new prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste.LieferantBase { Id = 4 }) });
            try
            {
                // While this runs, the Idle handler fills and confirms the dialog.
                lieferanten.LieferantBestellen(null, lieferant4);
            }
            finally
            {
                // Stopped between the two dialogs: a failed assertion below must not leave it to close a later test's forms.
                zeit.Stop();
                Application.Idle -= idle;
            }

            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(fake.Inserted("tLieferantenBestellungLieferant", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tLieferantenBestellungLieferant", "cFirma"), Is.EqualTo("Holz AG"));
            // The warehouse row has no company column, so the delivery address company is empty.
            Assert.That(fake.Inserted("tLieferantenBestellungLA", "cFirma"), Is.EqualTo(""), "the warehouse has no recipient company");
            Assert.That(fake.Inserted("tLieferantenBestellungLA", "cOrt"), Is.EqualTo("Berlin"), "delivered to the supplier's default warehouse");
            Assert.That(fake.Inserted("tLieferantenBestellungRA", "cFirma"), Is.EqualTo("Eigen GmbH"));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferant"), Is.EqualTo(4));
            // Keys 11 to 13 from the address inserts link the order row to its addresses.
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungLieferant"), Is.EqualTo(11));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungLA"), Is.EqualTo(12));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLieferantenBestellungRA"), Is.EqualTo(13));
            Assert.That(fake.Inserted("tLieferantenBestellung", "cEigeneBestellnummer"), Is.EqualTo("B-1001"));
            Assert.That(fake.Inserted("tLieferantenBestellung", "kLager"), Is.EqualTo(2));
            // Bestellt is the released state.
            Assert.That(fake.Inserted("tLieferantenBestellung", "nStatus"), Is.EqualTo((int)galviVia.Status.Bestellt), "released: no release step is set up");
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "kLieferantenBestellung"), Is.EqualTo(21));
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "nPosTyp"), Is.EqualTo(0), "a free position, as goods-in and the WMS read it (nPosTyp IN (0, 1))");
            // Exactly one position insert, for the free position.
            Assert.That(fake.Sent("INSERT INTO tLieferantenBestellungPos (").Count, Is.EqualTo(1));

            // The supplier list's "price request": saved as a request under the requests' numbers, never released.
            result = DialogResult.None;
            // The handler removed itself during its first run, so it must be added again.
            Application.Idle += idle;
            // The timer was only stopped in the first finally, so it can be restarted here. This
            // time it is disposed when done.
            zeit.Start();
            try
            {
                lieferanten.LieferantPreisanfrage(null, lieferant4);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }
            Assert.That(result, Is.EqualTo(DialogResult.OK));
            // The request's own number shows that this insert belongs to the second dialog, even
            // though the fake still holds the first order's statements.
            Assert.That(fake.Inserted("tLieferantenBestellung", "cEigeneBestellnummer"), Is.EqualTo("P-1001"));
            Assert.That(fake.Inserted("tLieferantenBestellung", "nStatus"), Is.EqualTo((int)galviVia.Status.Preisanfrage));
        }

        /// <summary>Order 21 (state <paramref name="nStatus"/>) of supplier 4 into warehouse 2 with position 31, saved under the keys given.</summary>
        private static FakeConnection BestehendeBestellung(int nStatus)
        {
            // Order 21 in the given state, with address rows 11/12/13 and one free position 31 (2
            // × 3.0). A new position insert gets key 32 and a lock insert gets 41.
            return new FakeConnection((sql, p) =>
            {
                // The space before WHERE keeps this from matching the
                // tLieferantenBestellungLieferant read further down.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "kLieferantenBestellungLieferant", 11, "kLieferantenBestellungLA", 12,
                        "kLieferantenBestellungRA", 13, "cEigeneBestellnummer", "B-21", "nStatus", nStatus, "kLager", 2, "kFirma", 1, "cInternerKommentar", "alt");
                // The positions are answered for both forms of query, the joined one and the plain
                // one.
                if (sql.StartsWith("SELECT tLieferantenBestellungPos.*", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21, "kArtikel", 0, "nPosTyp", 0, "cArtNr", "F-1", "cName", "Holz",
                        "fMenge", 2.0, "fMengeGeliefert", 0.0, "fEKNetto", 3.0, "nSort", 1, "nLagerAktiv", 0);
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLieferant", 11, "kLieferant", 4, "cFirma", "Holz AG");
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungRA WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungRA", 13, "cFirma", "Eigen GmbH");
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungLA WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLA", 12, "cOrt", "Berlin");
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung", StringComparison.Ordinal))
                    return Spalten(Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 32);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungLock (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLock", 41);
                return Stammdaten(sql);
            });
        }

        private static DialogResult Bearbeite(FakeConnection fake, params string[] buttons)
        {
            // Opens the order without a look step.
            return Bearbeite(fake, null, buttons);
        }

        /// <summary>Opens order 21 for editing from the supplier orders list, hands the form to the look, notes a comment and clicks the buttons.</summary>
        private static DialogResult Bearbeite(FakeConnection fake, Action<Form> look, params string[] buttons)
        {
            // Not restored here; TearDown points DB.Verbindung back to the real factory.
            DB.Verbindung = () => fake;
            var ergebnis = DialogResult.None;
            EventHandler idle = null;
            // Runs once for the visible dialog: it hooks FormClosed, lets look inspect or alter
            // the form, writes "neu" into the internal comment, then clicks the buttons in order.
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<LieferantenBestellungManuellEx>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                form.FormClosed += (closed, args) => ergebnis = ((Form)closed).DialogResult;
                // A look that closes the form itself (as in the state test) leaves the buttons to
                // click on a closed form, so such callers pass none.
                look?.Invoke(form);
                ((TextBox)form.Controls.Find("tbInternerKommentar", true).Single()).Text = "neu";
                foreach (string button in buttons)
                    ((Button)form.Controls.Find(button, true).Single()).PerformClick();
            };
            Application.Idle += idle;
            // Bound: the dialogs still open after 25 seconds are closed (a test may edit twice), and the test fails on what is missing.
            var zeit = new Timer { Interval = 25000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            zeit.Start();
            try
            {
                // The list's "edit" as the purchasing window wires it.
                var bereich = new EinkaufsverwaltungDataSource();
                // Created without running its constructor. Only the three private fields below are
                // set, so the edit action must need nothing else; a renamed field makes GetField
                // return null and throw.
                var liste = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
                foreach (var feld in new Dictionary<string, object> { { "_logger", log4net.LogManager.GetLogger("Einkaufsverwaltung") },
                             { "_bestellungslisteDataSource", bereich.BestellungBestellungsliste }, { "_positionslisteDataSource", bereich.BestellungPositionsliste } })
                    typeof(BestellungslisteController).GetField(feld.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, feld.Value);
                // Id 21 matches the order that BestehendeBestellung serves.
                liste.ActionBestellungBearbeitenOnRun(null, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 21 }) }));
                // Set by FormClosed while the action ran.
                return ergebnis;
            }
            finally
            {
                // Disposed in finally, so a failing action cannot leave the timer to close a later
                // test's forms.
                zeit.Dispose();
                Application.Idle -= idle;
            }
        }

        [Test]
        public void FreePositionWithNumberAndName_OnConfirmingOpensTheNewArticlesDialog_CancellingKeepsItAFreePosition()
        {
            // The question whether the edited free position becomes an article: yes.
            var meldungen = Substitute.For<IMessageWindowService>();
            meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton>(),
                Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), Arg.Any<bool>()).Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            // Replaces SetUp's silent substitute with one that answers Yes; TearDown loads the
            // real service again.
            DiContainer.Instance.LoadModules(new[] { new TestModule(meldungen) });
            var fake = BestehendeBestellung((int)galviVia.Status.InBearbeitung);
            bool dialog = false;
            // When the new article dialog becomes visible, this records that it opened and cancels
            // it. Setting DialogResult ends a modal form.
            EventHandler neuerArtikel = (sender, e) =>
            {
                var offen = Application.OpenForms.OfType<melveFen.Forms.Amazon.PlattformVerwaltung.AmazonAngebotExArtikelImport>().FirstOrDefault(f => f.Visible);
                if (offen == null)
                    return;
                dialog = true;
                offen.DialogResult = DialogResult.Cancel;
            };
            // Taken from the first row's Tag inside look, so it can be checked after the dialog
            // has closed.
            cylatroLieferantenbestellungpos position = null;
            Application.Idle += neuerArtikel;
            try
            {
                Bearbeite(fake, form =>
                {
                    // The position list's end of editing the free position's name, as the list raises it.
                    var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvBestellPos", true).Single();
                    var zeile = liste.Items[0];
                    position = (cylatroLieferantenbestellungpos)zeile.Tag;
                    // The column is found by its bound member, and its index is counted among the
                    // enabled headers only, as the event args expect.
                    var kopf = liste.getEnabledHeader().First(h => h.Member == "cName");
                    // The old and new values are the same name, "Holz". The question still comes,
                    // since the position has a number (F-1) and a name.
                    var ende = new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventArgs(zeile, liste.getEnabledHeader().IndexOf(kopf), "Holz", "Holz", false, kopf);
                    // Raises the protected end-of-edit handler by reflection, as the list itself
                    // would raise it.
                    typeof(talteNor.cylatroListViewEx.cylatroListViewEx).GetMethod("OnAfterCylatroSubItemEndEditing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, new object[] { ende });
                }, "btnAbbrechen");
            }
            finally
            {
                Application.Idle -= neuerArtikel;
            }

            Assert.That(dialog, Is.True, "the new article's dialog opened");
            // Cancelling the article dialog leaves the position as a free position.
            Assert.That(position.nPosTyp, Is.EqualTo(cylatroLieferantenbestellungpos.Positionstypen.Freiposition), "cancelled: still a free position");
            // No article row was written.
            Assert.That(fake.Sent("INSERT INTO tArtikel ("), Is.Empty);
        }

        [Test]
        public void AddArticle_ThePickerFindsTheSuppliersArticle_AndItsGatheredQuantityIsOrdered()
        {
            // The picker's search returns supplier article 9, which is linked to article 7 and
            // supplier 4 (supplier number L-BR, article number BR-1).
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT TOP (@nMax) tLiefArtikel.*", StringComparison.Ordinal))
                    return FakeConnection.Row("kLiefArtikel", 9, "tArtikel_kArtikel", 7, "tLieferant_kLieferant", 4, "cLiefArtNr", "L-BR", "cName", "Brett", "cArtNr", "BR-1");
                if (sql.StartsWith("SELECT * FROM tLiefArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLiefArtikel", 9, "tArtikel_kArtikel", 7, "tLieferant_kLieferant", 4, "cLiefArtNr", "L-BR", "cName", "Brett");
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 7, "cArtNr", "BR-1", "kStueckliste", 0);
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung", StringComparison.Ordinal))
                    return Spalten(Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                // Answers every insert into the order tables with key 21 under a column named from
                // the table. For example "INSERT INTO tLieferantenBestellungPos (" cuts out
                // "tLieferantenBestellungPos" between "INSERT INTO " and " (", giving column
                // kLieferantenBestellungPos = 21.
                if (sql.StartsWith("INSERT INTO tLieferantenBestellung", StringComparison.Ordinal))
                    return FakeConnection.Row("k" + sql.Substring("INSERT INTO ".Length, sql.IndexOf(" (", StringComparison.Ordinal) - "INSERT INTO ".Length), 21);
                // Any number request gets B-1002.
                if (sql.StartsWith("UPDATE tLaufendeNummern SET", StringComparison.Ordinal))
                    return FakeConnection.Row("cNummer", "B-1002");
                return Stammdaten(sql);
            });
            DB.Verbindung = () => fake;
            string[] aTreffer = null;
            bool bHinzugefuegt = false, bGewaehlt = false;
            // Has two branches. The picker branch runs once: it searches, records the hits, picks
            // the first with quantity 3 and confirms. The order branch is skipped while the picker
            // is open; it adds an article once and orders once a choice was made.
            EventHandler idle = (sender, e) =>
            {
                var browser = Application.OpenForms.OfType<melveFen.Forms.Browser.BrowserGen>().FirstOrDefault(f => f.Visible);
                if (browser != null && !bGewaehlt)
                {
                    bGewaehlt = true;
                    ((TextBox)browser.Controls.Find("tbSuche", true).Single()).Text = "brett";
                    ((Button)browser.Controls.Find("btnSuchen", true).Single()).PerformClick();
                    var treffer = (ListView)browser.Controls.Find("lvErgebnis", true).Single();
                    // Each hit is written as its first three columns joined by spaces, to compare
                    // with the expected "BR-1 L-BR Brett".
                    aTreffer = treffer.Items.Cast<ListViewItem>().Select(z => z.SubItems[0].Text + " " + z.SubItems[1].Text + " " + z.SubItems[2].Text).ToArray();
                    treffer.Items[0].Selected = true;
                    ((NumericUpDown)browser.Controls.Find("nudAnzahl", true).Single()).Value = 3;
                    ((Button)browser.Controls.Find("btnAuswahlUebernehmen", true).Single()).PerformClick();
                    ((privaNix.cylatroDialogFooter)browser.Controls.Find("dialogFooter", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
                    return;
                }
                var form = Application.OpenForms.OfType<LieferantenBestellungManuellEx>().FirstOrDefault(f => f.Visible);
                // While the picker is open, the order form stays visible underneath and must not
                // be clicked.
                if (form == null || browser != null)
                    return;
                if (!bHinzugefuegt)
                {
                    bHinzugefuegt = true;
                    ((Button)form.Controls.Find("btnAddArticle", true).Single()).PerformClick();
                }
                // bGewaehlt is checked after the add click, so once the picker has taken its
                // choice, Bestellen is clicked in this run or a later one.
                if (bGewaehlt)
                    ((Button)form.Controls.Find("btnBestellen", true).Single()).PerformClick();
            };
            // Bound: the dialogs still open after a minute are closed, and the test fails on what is missing.
            var zeit = new Timer { Interval = 60000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            DialogResult result;
            try
            {
                // Opened directly for supplier 4 rather than through a list. ShowDialog returns
                // when the dialog closes.
                using (var form = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant(4)))
                {
                    result = form.ShowDialog();
                }
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            Assert.That(aTreffer, Is.EqualTo(new[] { "BR-1 L-BR Brett" }));
            // The last search sent is checked, in case the picker searched more than once.
            var suche = fake.Sent("SELECT TOP (@nMax) tLiefArtikel.*").Last();
            // The search text is wrapped in % on both sides.
            Assert.That(suche["@cSuche"], Is.EqualTo("%brett%"));
            Assert.That(suche["@kLieferant"], Is.EqualTo(4), "only the order's supplier's articles are searched");
            Assert.That(result, Is.EqualTo(DialogResult.OK));
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "kArtikel"), Is.EqualTo(7));
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "cLieferantenArtNr"), Is.EqualTo("L-BR"));
            // Converted to decimal so the check does not depend on the numeric type stored.
            Assert.That(Convert.ToDecimal(fake.Inserted("tLieferantenBestellungPos", "fMenge")), Is.EqualTo(3m), "the quantity gathered in the picker");
        }

        [Test]
        public void EditOrder_InWorkOrOverdue_SavesTheOrderAndItsPositions_AndTheUsersLockIsSetAndLifted()
        {
            // An order in the open state gets a free position added and is then ordered.
            var fake = BestehendeBestellung((int)galviVia.Status.BESTELLUNG_STATUS_OFFEN);

            Assert.That(Bearbeite(fake, "btnFreiposition", "btnBestellen"), Is.EqualTo(DialogResult.OK));

            // The lock row names order 21.
            Assert.That(fake.Inserted("tLieferantenBestellungLock", "kLieferantenBestellung"), Is.EqualTo(21), "the order is locked while it is edited");
            Assert.That(fake.Updated("tLieferantenBestellung", "cInternerKommentar"), Is.EqualTo("neu"));
            Assert.That(fake.Updated("tLieferantenBestellungPos", "cName"), Is.EqualTo("Holz"), "the stored position is written back");
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "kLieferantenBestellung"), Is.EqualTo(21), "the free position is added to the order");
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungPos").Count, Is.EqualTo(0), "no position was removed");
            // The @nSperreDurch of the single lock delete must equal the value inserted, so the
            // lock removed is the one that was set.
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungLock").Single()["@nSperreDurch"], Is.EqualTo(fake.Inserted("tLieferantenBestellungLock", "nSperreDurch")),
                "the lock that was set is lifted on closing");

            // 50: the overdue state, as goods-in reads open orders (@nLiefBestellTypUeberfaellig), opens and saves too.
            var ueberfaellig = BestehendeBestellung(50);
            // A separate fake, so its statements are checked apart from the first edit's.
            Assert.That(Bearbeite(ueberfaellig, "btnBestellen"), Is.EqualTo(DialogResult.OK));
            Assert.That(ueberfaellig.Updated("tLieferantenBestellung", "cInternerKommentar"), Is.EqualTo("neu"));
        }

        [Test]
        public void EditOrder_DropShippingSent_IsSaved_AndItsStateIsSetAnewByTheStatusProcedure_WithTheOrdersKey()
        {
            // 650: drop shipping sent (goods-in's @nLiefBestellTypDropshippingGesendet). The procedure runs on the data layer's connection.
            var fake = BestehendeBestellung(650);
            // The status procedure runs through the connection manager, so its factory is pointed
            // at the same fake to record the EXEC there. It is restored in finally.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                Assert.That(Bearbeite(fake, "btnBestellen"), Is.EqualTo(DialogResult.OK));
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }

            Assert.That(fake.Updated("tLieferantenBestellung", "cInternerKommentar"), Is.EqualTo("neu"));
            // The stored state 650 is written back unchanged.
            Assert.That(fake.Updated("tLieferantenBestellung", "nStatus"), Is.EqualTo(650));
            // The procedure's parameter is named without "@". It is sent once, with the order's
            // key 21.
            Assert.That(fake.Sent("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate").Select(p => p["kLieferantenBestellung"]), Is.EqualTo(new object[] { 21 }));
        }

        [Test]
        public void EditOrder_AnOrderNotReleased_OpensToEdit_AReleasedOneLocked_ASentOneOffersOutputAgain()
        {
            // The states as the other copy of this dialog compares them on opening (Forms/Einkauf/LieferantenBestellungManuellEx):
            // 0 edited freely, 5 locked without the right, 20 locked with output offered again.
            var offen = new Dictionary<int, string>();
            // Each state gets its own fake order. The look only reads the form and closes it, so
            // no button is clicked and the result is ignored.
            foreach (int nStatus in new[] { 0, 5, 20 })
            {
                Bearbeite(BestehendeBestellung(nStatus), form =>
                {
                    Func<string, object> feld = name => typeof(LieferantenBestellungManuellEx).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
                    // "locked" when the position list has any rows marked not editable (null
                    // counts as none); ", print" is added when the print box is enabled. For
                    // example state 20 gives "locked, print".
                    offen[nStatus] = (((talteNor.cylatroListViewEx.cylatroListViewEx)feld("lvBestellPos")).NotEditableRows?.Count > 0 ? "locked" : "editable")
                        + (((CheckBox)feld("cbDruck")).Enabled ? ", print" : "");
                    form.Close();
                });
            }

            Assert.That(offen[0], Is.EqualTo("editable"), "an order saved without release (0) is edited again");
            Assert.That(offen[5], Is.EqualTo("locked"), "a released order without the right to edit its positions");
            Assert.That(offen[20], Is.EqualTo("locked, print"));
        }

        [Test]
        public void EditOrder_APriceRequest_OpensAsARequest_WithoutRelease_AndIsSaved()
        {
            // 100: a price request, as the other copy of this dialog opens one (Forms/Einkauf/LieferantenBestellungManuellEx).
            var fake = BestehendeBestellung(100);
            string status = null;
            // Starts as true, so the assertion fails if look never ran.
            bool freigabe = true;

            Assert.That(Bearbeite(fake, form =>
            {
                Func<string, object> feld = name => typeof(LieferantenBestellungManuellEx).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
                status = ((TextBox)feld("tbStatus")).Text;
                var cbFreigabe = (CheckBox)feld("cbFreigabe");
                // False only when the release box is both unchecked and disabled.
                freigabe = cbFreigabe.Checked || cbFreigabe.Enabled;
            }, "btnBestellen"), Is.EqualTo(DialogResult.OK));

            Assert.That(status, Is.EqualTo("Preisanfrage"));
            Assert.That(freigabe, Is.False, "a price request is never released");
            Assert.That(fake.Updated("tLieferantenBestellung", "cInternerKommentar"), Is.EqualTo("neu"));
        }

        [Test]
        public void ExtraPositions_SurchargeBelowTheMinimumOrderValue_FreightBelowTheFreeShippingValue_AndNoneWhenNotAutomatic()
        {
            // Only the supplier read is answered: minimum order value 100, surcharge 5, freight 7,
            // free shipping from 50. A new fake is made for each connection.
            DB.Verbindung = () => new FakeConnection((sql, p) => sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal)
                ? FakeConnection.Row("kLieferant", 4, "fMindestbestellwert", 100.0, "fMindermengenzuschlag", 5.0, "fFrachtkosten", 7.0, "fVersandfreiAb", 50.0)
                : null);
            var bestellung = new cylatroLieferantenbestellung { kLieferant = 4 };
            // A single free position whose net price sets the values compared: 60, then 40, then
            // 120.
            var position = bestellung.PositionenAlt.AddFreiPosition(null);
            position.fEKNetto = 60;

            // Without the automatic flag, no extra position is returned.
            Assert.That(bestellung.CalculateExtraPositions(false), Is.Empty, "not automatic: nothing is added");
            // 60 is below 100, so the surcharge of 5 is added. 60 is not below 50, so no freight
            // is added.
            Assert.That(bestellung.CalculateExtraPositions(true).Select(p => p.nPosTyp + " " + p.fEKNetto),
                Is.EqualTo(new[] { "Mindermengenzuschlag 5" }), "60 is below the minimum order value 100 but above the free-shipping value 50");

            position.fEKNetto = 40;
            // At 40 both apply. The surcharge and freight added earlier are not counted in the
            // value.
            Assert.That(bestellung.CalculateExtraPositions(true).Select(p => p.nPosTyp + " " + p.fEKNetto),
                Is.EquivalentTo(new[] { "Mindermengenzuschlag 5", "Versandkosten 7" }), "the surcharges themselves do not count towards the values");
            // The free position plus one surcharge and one freight position: 3, not 4, after two
            // calls.
            Assert.That(bestellung.PositionenAlt.Count, Is.EqualTo(3), "each surcharge stands once");

            position.fEKNetto = 120;
            // At 120 neither applies, so both are removed again.
            Assert.That(bestellung.CalculateExtraPositions(true), Is.Empty, "both are taken away again");
        }

        [Test]
        public void SyncWithDatabase_DeletesTheStoredPositionsThatWereRemoved_InsertsTheNewAndUpdatesTheRest()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // Two stored positions, 31 and 32, of order 21. Rows.Add fills the columns in
                // order: position key, then order key.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                {
                    var table = FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21);
                    // The second stored position, 32, is the one removed below.
                    table.Rows.Add(32, 21);
                    return table;
                }
                if (sql.StartsWith("SELECT TOP 0 * FROM tLieferantenBestellung", StringComparison.Ordinal))
                    return Spalten(Spaltenliste[sql.Substring("SELECT TOP 0 * FROM ".Length)]);
                if (sql.StartsWith("INSERT INTO tLieferantenBestellungPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 33);
                return null;
            });
            DB.Verbindung = () => fake;
            // Loads the two stored positions, drops 32 and adds a new position without a key.
            var positionen = cylatroLieferantenbestellungposList.FindByLieferantenBestellung(21);
            positionen.RemoveAll(p => p.kLieferantenBestellungPos == 32);
            positionen.Add(new cylatroLieferantenbestellungpos { kLieferantenBestellung = 21, cName = "neu" });

            positionen.SyncWithDatabase();

            // The delete carries the removed key 32 in @pk0.
            Assert.That(fake.Sent("DELETE FROM tLieferantenBestellungPos").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 32 }));
            // Only position 31, which stayed, is updated.
            Assert.That(fake.Sent("UPDATE tLieferantenBestellungPos").Count, Is.EqualTo(1));
            // The new position is inserted with its name.
            Assert.That(fake.Inserted("tLieferantenBestellungPos", "cName"), Is.EqualTo("neu"));
        }
    }
}
