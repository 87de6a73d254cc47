/*
 * Drives the incoming invoice form through its real windows and checks its position rules
 * directly. For each UI test, DB.Verbindung returns a FakeConnection that answers SQL by prefix
 * and records what was sent. The test then starts a supplier orders action or a receipt view, and
 * an Application.Idle handler finds the visible forms, reads their controls and clicks their
 * buttons. The started call returns only after the handler has closed the invoice, so the
 * assertions run afterwards on values the handler captured. A 30-second timer closes forms that
 * are still open, so a stuck test ends instead of hanging. SetUp registers a substitute message
 * service and TearDown restores the connection factory and the program's message windows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Beschaffung.Eingangsrechnung;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using privaNix;
using prireTec;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.classes.solsaTec;
using talteNor.Actions;

namespace melveFen.Tests
{
    /// <summary>
    /// The incoming invoice (Forms/Beschaffung/Eingangsrechnung), as the supplier orders list opens it for orders: it takes
    /// over the orders' positions and saves the invoice with them; and the positions' rules its totals rest on (the
    /// spreading of extra costs, merging equal articles).
    /// </summary>
    [TestFixture]
    public class EingangsrechnungTests
    {
        /// <summary>
        /// One substitute serves the whole fixture: SetUp registers it as the message service, so
        /// every message shown during a test is recorded here. Its received calls carry over
        /// between tests, which is why the booking check clears them before counting.
        /// </summary>
        private readonly IMessageWindowService _messages = Substitute.For<IMessageWindowService>();

        /// <summary>
        /// A module with a single registration. Loading it in SetUp and TearDown is how each test
        /// switches between the substitute and the program's MessageWindowService.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            /// <summary>
            /// The service instance that Configure registers. It is given in the constructor, so
            /// the same module type serves both the substitute and the real service.
            /// </summary>
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                // Registered as a singleton instance, so every resolve returns this exact object
                // and NSubstitute sees every call made on it.
                typeRegistrar.AddSingleton(_messages);
            }
        }

        [SetUp]
        public void SetUp()
        {
            // The core is run before each test. The message module is loaded only after Run, so
            // the substitute replaces what the core's own startup registered.
            WawiKernStartup.Run(0, false);
            // From here on, message windows go to the substitute instead of opening real dialogs,
            // except MessageBoxForm, which the first test's idle handler closes itself.
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            // Each test points DB.Verbindung at its own fake. Restoring the factory keeps later
            // fixtures from reading this test's canned rows.
            DB.Verbindung = DB.ConnectionFactory;
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Builds an empty table with one string column per name. The fakes return it for the
        /// SELECT TOP 0 column probes, so the invoice and position inserts only know the columns
        /// listed here.
        /// </summary>
        private static DataTable Spalten(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        /// <summary>
        /// Runs the supplier orders list's delivered-quantities action twice. First it runs for
        /// order 21 of supplier 4, whose invoice the idle handler reads and confirms with OK. Then
        /// it runs for orders 21 and 22, which belong to suppliers 4 and 5; that run must only show
        /// a message and save nothing.
        /// </summary>
        [Test]
        public void FromSupplierOrders_TakesOverTheDeliveredPositions_AndSavesTheInvoiceWithThem_OnlyForOneSuppliersOrders()
        {
            // Every branch matches the start of the SQL text ordinally. The p argument holds the
            // query's parameter values, which is how one query text gives different rows per
            // order.
            var fake = new FakeConnection((sql, p) =>
            {
                // When an int parameter equals 22, the row is the other supplier's order. Every
                // other lookup gets order 21 with supplier 4, supplier address 9, status 5 and a
                // delivery date, which is the base of the due date.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    // Order 22 is another supplier's.
                    return p.Values.OfType<int>().Contains(22) ? FakeConnection.Row("kLieferantenBestellung", 22, "kLieferant", 5)
                        : FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "kLieferantenBestellungLieferant", 9, "cEigeneBestellnummer", "B-21",
                        "nStatus", 5, "dLieferdatum", new DateTime(2026, 3, 1));
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                {
                    // Position 31 is ordered 5, delivered 3, at 2.00 net. Row builds the columns
                    // in this order, so the Rows.Add below must list its values in the same order.
                    var table = FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21, "kArtikel", 0, "cArtNr", "A-1", "cName", "Schraube",
                        "fMenge", 5.0, "fMengeGeliefert", 3.0, "fEKNetto", 2.0, "fUST", 19.0);
                    // Position 32 is delivered 0 of 2. The asserted list shows it never reaches
                    // the invoice.
                    table.Rows.Add(32, 21, 0, "A-2", "Mutter", 2.0, 0.0, 1.0, 19.0);
                    return table;
                }
                // The address row behind kLieferantenBestellungLieferant 9 of order 21, carrying
                // the country DE that the saved invoice is asserted to take over.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungLieferant", 9, "cFirma", "Holz AG", "cOrt", "Bonn", "cLandISO", "DE");
                // Supplier 4 with 14 payment days in nZahlungsziel. The due date the test expects
                // is the delivery date plus these 14 days.
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cLiefNr", "K-77", "cWaehrungISO", "EUR", "nZahlungsziel", 14);
                // A single currency with factor 1.0, so amounts are not converted.
                if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                if (sql.StartsWith("SELECT cName, cISO FROM tLand", StringComparison.Ordinal))
                {
                    // Two countries for the form's country choice. The asserted cLandISO comes
                    // from the address row, not from this list.
                    var table = FakeConnection.Row("cName", "Deutschland", "cISO", "DE");
                    table.Rows.Add("Österreich", "AT");
                    return table;
                }
                // Matched exactly, not by prefix. The answer gives the invoice insert its columns
                // and carries no rows.
                if (sql == "SELECT TOP 0 * FROM tEingangsrechnung")
                    return Spalten("kEingangsrechnung", "kLieferant", "cLieferant", "cLandISO", "nStatus", "fFaktor", "dZahlungsziel", "nVerteilungsArt", "nDeleted");
                // The insert answers with the new key 50. The position insert is asserted to carry
                // 50 as kEingangsrechnung, so that value comes from this answer.
                if (sql.StartsWith("INSERT INTO tEingangsrechnung (", StringComparison.Ordinal))
                    return FakeConnection.Row("kEingangsrechnung", 50);
                // The column probe for positions. Without kLieferantenBestellungPos here, the
                // asserted link to order position 31 could not be written.
                if (sql == "SELECT TOP 0 * FROM tEingangsrechnungPos")
                    return Spalten("kEingangsrechnungPos", "kEingangsrechnung", "kLieferantenbestellung", "kLieferantenBestellungPos", "cArtNr", "fMenge", "fEKNetto", "fMwSt", "nSort");
                // Each position insert gets key 60. The count of these inserts is asserted
                // separately.
                if (sql.StartsWith("INSERT INTO tEingangsrechnungPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kEingangsrechnungPos", 60);
                // Any other SQL gets null, whatever the caller makes of that.
                return null;
            });
            // Every connection request returns the same fake, so one object records all statements
            // of both runs.
            DB.Verbindung = () => fake;
            string[] aZeilen = null;
            string cZahlungsziel = null;
            int nMeldungen = 0;
            // Idle fires inside each modal loop, so this runs while the invoice or a message box
            // is up. Message boxes are answered first, counted in nMeldungen. Then a visible
            // invoice has its rows and due date read and is confirmed with OK, which saves it.
            EventHandler idle = (sender, e) =>
            {
                // The list is copied with ToList before looping, because setting DialogResult
                // closes the box and changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    nMeldungen++;
                    // Setting DialogResult on a modal form ends its ShowDialog, just as pressing
                    // OK would.
                    box.DialogResult = DialogResult.OK;
                }
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                // No invoice is visible, for example during the second run, which stops at the
                // message.
                if (form == null)
                    return;
                // Find searches nested containers because of the true argument. Single throws
                // unless exactly one control has this name.
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvPositionen", true).Single();
                // Each row becomes the article number and quantity. The double 3.0 prints as 3,
                // giving "A-1 3".
                aZeilen = liste.DataObjectList.Cast<cylatroEingangsrechnungpos>().Select(z => z.cArtNr + " " + z.fMenge).ToArray();
                // The picker's date is taken as yyyy-MM-dd, so the later comparison is a plain
                // string equality.
                cZahlungsziel = ((DateTimePicker)form.Controls.Find("dtpZahlungsziel", true).Single()).Value.ToString("yyyy-MM-dd");
                ((cylatroDialogFooter)form.Controls.Find("dfDialogFooter", true).Single()).getButton(cylatroFooterType.OK).PerformClick();
            };
            // The supplier orders list's "incoming invoice of the delivered quantities" for the chosen orders, as the purchasing window wires it.
            var liste = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
            // GetUninitializedObject runs no constructor. Only _logger and the data source are set
            // by reflection, and every other field of the controller stays at its default.
            typeof(BestellungslisteController).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            // A fresh EinkaufsverwaltungDataSource supplies the orders list's data source. Its
            // reads go through DB.Verbindung, and so reach the fake.
            typeof(BestellungslisteController).GetField("_bestellungslisteDataSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, new EinkaufsverwaltungDataSource().BestellungBestellungsliste);
            // Wraps order keys as the action's selection, each as a view model whose order has
            // only Id set. The rest of each order is read through the fake.
            Func<int[], ActionRunEventArgs<IList<BestellungViewModel>>> bestellungen = keys =>
                new ActionRunEventArgs<IList<BestellungViewModel>>(keys.Select(k => new BestellungViewModel(new BestellungBase { Id = k })).ToList());
            // Subscribed before the action runs, so the handler is already in place when the
            // invoice's modal loop starts.
            Application.Idle += idle;
            // Bound: an invoice still open after half a minute is closed, and the test fails on what is missing.
            var ende = new Timer { Interval = 30000 };
            // A WinForms timer ticks through the same message loop. After 30000 ms it closes every
            // invoice so the action returns, and the assertions then fail on what was never
            // captured.
            ende.Tick += (sender, e) => Application.OpenForms.OfType<Eingangsrechnung>().ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                // Returns only after the handler has pressed OK and the invoice and its position
                // have been saved.
                liste.ActionCreateEingangsrechnungNurGeliefertOnRun(this, bestellungen(new[] { 21 }));

                // Orders of two suppliers make no invoice.
                liste.ActionCreateEingangsrechnungNurGeliefertOnRun(this, bestellungen(new[] { 21, 22 }));
                // Exactly one message is expected: the refusal in the two-supplier run. The first
                // run shows none.
                Assert.That(nMeldungen, Is.EqualTo(1));
                // Only the first run inserted an invoice, which shows the two-supplier run saved
                // nothing.
                Assert.That(fake.Sent("INSERT INTO tEingangsrechnung (").Count, Is.EqualTo(1));
            }
            finally
            {
                // Runs even when an assertion fails, so no timer or idle handler is left to act in
                // later tests.
                ende.Dispose();
                Application.Idle -= idle;
            }

            // Only the delivered quantity is taken over; a position delivered not at all stays out.
            Assert.That(aZeilen, Is.EqualTo(new[] { "A-1 3" }));
            // Due: the earliest delivery of the orders plus the supplier's payment days.
            Assert.That(cZahlungsziel, Is.EqualTo("2026-03-15"));
            // The invoice takes supplier key 4 from order 21 and its name and country from the
            // supplier and address rows.
            Assert.That(fake.Inserted("tEingangsrechnung", "kLieferant"), Is.EqualTo(4));
            Assert.That(fake.Inserted("tEingangsrechnung", "cLieferant"), Is.EqualTo("Holz AG"));
            Assert.That(fake.Inserted("tEingangsrechnung", "cLandISO"), Is.EqualTo("DE"));
            // Saved with status 0.
            Assert.That(fake.Inserted("tEingangsrechnung", "nStatus"), Is.EqualTo(0), "not booked");
            // Ties the position to the key 50 the invoice insert returned.
            Assert.That(fake.Inserted("tEingangsrechnungPos", "kEingangsrechnung"), Is.EqualTo(50));
            // Only position 31 is saved. Position 32, with nothing delivered, is not.
            Assert.That(fake.Inserted("tEingangsrechnungPos", "kLieferantenBestellungPos"), Is.EqualTo(31));
            // Converted to double, so the comparison with 3.0 holds whatever numeric type the
            // recorded parameter has.
            Assert.That(Convert.ToDouble(fake.Inserted("tEingangsrechnungPos", "fMenge")), Is.EqualTo(3.0));
            // One position insert: the delivered quantity 3 of position 31 alone.
            Assert.That(fake.Sent("INSERT INTO tEingangsrechnungPos (").Count, Is.EqualTo(1));
        }

        /// <summary>
        /// Opens an invoice for order 21 and clicks btnBestellungSuchen. In the lookup of supplier
        /// 4's orders the handler records the listed numbers, selects the first and presses OK. It
        /// then reads the invoice rows and closes the invoice without saving.
        /// </summary>
        [Test]
        public void OrderLookup_ListsTheSuppliersOpenOrders_AndTakesOverTheChosenOnesPositions()
        {
            // These fakes give the order tables different columns than other tests do, so the
            // cached column lists are dropped first.
            VergissSpalten();
            var fake = new FakeConnection((sql, p) =>
            {
                // The lookup's query returns a single order, 23, with an empty external number.
                if (sql.StartsWith("SELECT tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 23, "cEigeneBestellnummer", "B-23", "cFremdbelegnummer", "", "dErstellt", new DateTime(2026, 3, 2),
                        "nStatus", 5, "cLieferant", "Holz AG", "cLager", "Hauptlager");
                // Both orders belong to supplier 4. That is why the lookup is asked for supplier
                // 4's orders.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return p.Values.OfType<int>().Contains(23)
                        ? FakeConnection.Row("kLieferantenBestellung", 23, "kLieferant", 4, "cEigeneBestellnummer", "B-23", "nStatus", 5, "dLieferdatum", new DateTime(2026, 3, 2))
                        : FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "cEigeneBestellnummer", "B-21", "nStatus", 5, "dLieferdatum", new DateTime(2026, 3, 1));
                // Order 23's position 33 is delivered 4 of 4 at 0.50. Order 21 keeps its 3 of 5
                // delivered.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                    return p.Values.OfType<int>().Contains(23)
                        ? FakeConnection.Row("kLieferantenBestellungPos", 33, "kLieferantenBestellung", 23, "kArtikel", 0, "cArtNr", "A-3", "cName", "Dübel",
                            "fMenge", 4.0, "fMengeGeliefert", 4.0, "fEKNetto", 0.5, "fUST", 19.0)
                        : FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21, "kArtikel", 0, "cArtNr", "A-1", "cName", "Schraube",
                            "fMenge", 5.0, "fMengeGeliefert", 3.0, "fEKNetto", 2.0, "fUST", 19.0);
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cLiefNr", "K-77", "cWaehrungISO", "EUR", "nZahlungsziel", 14);
                if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                // Inserts also get null here. The invoice is closed, never confirmed, so nothing
                // is saved.
                return null;
            });
            DB.Verbindung = () => fake;
            string[] aGefunden = null;
            string[] aZeilen = null;
            // bGesucht makes the search click happen once. bUebernommen is set only after that
            // click returns, that is, after the lookup is closed.
            bool bGesucht = false;
            bool bUebernommen = false;
            EventHandler idle = (sender, e) =>
            {
                // The lookup is checked first: while it is open, idle runs inside its modal loop,
                // and the invoice behind it is still visible.
                var suche = Application.OpenForms.OfType<melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.LieferantenbestellungNachschlagen>().FirstOrDefault(f => f.Visible);
                if (suche != null)
                {
                    // The lookup's only ListView directly among its controls. Single throws if
                    // there are none or several.
                    var bestellungen = suche.Controls.OfType<ListView>().Single();
                    // The item text is the order's own number, so the listed orders show as
                    // "B-23".
                    aGefunden = bestellungen.Items.Cast<ListViewItem>().Select(z => z.Text).ToArray();
                    bestellungen.Items[0].Selected = true;
                    // The OK button is taken from the lookup's only Panel, matched by its text.
                    suche.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(k => k.Text == "OK").PerformClick();
                    return;
                }
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                if (!bGesucht)
                {
                    bGesucht = true;
                    // Returns once the lookup is closed and the chosen order taken over.
                    ((Button)form.Controls.Find("btnBestellungSuchen", true).Single()).PerformClick();
                    bUebernommen = true;
                    return;
                }
                // Idle calls that arrive between the lookup closing and the click returning find
                // the flag still false and do nothing.
                if (!bUebernommen)
                    return;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvPositionen", true).Single();
                // Read after the takeover. The first row is order 21's and the second is order
                // 23's.
                aZeilen = liste.DataObjectList.Cast<cylatroEingangsrechnungpos>().Select(z => z.cArtNr + " " + z.fMenge).ToArray();
                // Closing rather than pressing OK leaves nothing to save.
                form.Close();
            };
            // The supplier orders list's "incoming invoice of the delivered quantities" for order 21, then its "find order".
            var liste = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
            typeof(BestellungslisteController).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            typeof(BestellungslisteController).GetField("_bestellungslisteDataSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, new EinkaufsverwaltungDataSource().BestellungBestellungsliste);
            Application.Idle += idle;
            var ende = new Timer { Interval = 30000 };
            // Closes both the invoice and a hanging lookup, so the action can return.
            ende.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f is Eingangsrechnung || f is melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.LieferantenbestellungNachschlagen).ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                // Invoice for order 21 alone. Order 23 arrives only through the lookup.
                liste.ActionCreateEingangsrechnungNurGeliefertOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 21 }) }));
            }
            finally
            {
                ende.Dispose();
                Application.Idle -= idle;
            }

            // The invoice's supplier's open orders (neither cancelled nor closed).
            var abfrage = fake.Sent("SELECT tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer").Single();
            // The lookup asks for supplier 4, which was read from order 21.
            Assert.That(abfrage["@kLieferant"], Is.EqualTo(4));
            // Only order 23, the one row the fake returns, is listed.
            Assert.That(aGefunden, Is.EqualTo(new[] { "B-23" }));
            // Delivered quantities of both orders, in order of takeover: 3 of position 31 and 4 of
            // position 33.
            Assert.That(aZeilen, Is.EqualTo(new[] { "A-1 3", "A-3 4" }), "the chosen order's delivered position joins the invoice");
        }

        /// <summary>
        /// Opens an invoice for order 21 and clicks btnKostenVerteilen. In the extra costs dialog
        /// the handler counts the cost type rows, enters 5.0 freight and presses Cancel. It then
        /// counts the cost entries on the invoice positions, which must be none.
        /// </summary>
        [Test]
        public void ExtraCosts_OpensWithTheDefinedCostTypes_AndCancellingLeavesThePositionsWithoutCosts()
        {
            VergissSpalten();
            var fake = new FakeConnection((sql, p) =>
            {
                // Two cost types, Fracht and Zoll, for any query on tEingangsrechnungZusatzkosten.
                if (sql.Contains("FROM tEingangsrechnungZusatzkosten"))
                {
                    var table = FakeConnection.Row("kEingangsrechnungZusatzkosten", 1, "kZusatzkosten", 1, "cName", "Fracht");
                    table.Rows.Add(2, 2, "Zoll");
                    return table;
                }
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "cEigeneBestellnummer", "B-21", "nStatus", 5, "dLieferdatum", new DateTime(2026, 3, 1));
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21, "kArtikel", 0, "cArtNr", "A-1", "cName", "Schraube",
                        "fMenge", 5.0, "fMengeGeliefert", 3.0, "fEKNetto", 2.0, "fUST", 19.0);
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cLiefNr", "K-77", "cWaehrungISO", "EUR", "nZahlungsziel", 14);
                if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                return null;
            });
            DB.Verbindung = () => fake;
            // Starting at -1 means a handler that never reached the dialog or the invoice fails
            // both assertions.
            int nKostenarten = -1;
            double dKosten = -1;
            bool bVerteilt = false;
            bool bGeschlossen = false;
            EventHandler idle = (sender, e) =>
            {
                // The cost dialog is checked before the invoice, which stays visible behind it.
                var verteilen = Application.OpenForms.OfType<ZusatzkostenVerteilen>().FirstOrDefault(f => f.Visible);
                if (verteilen != null)
                {
                    // The dialog's Count, expected to be 2 for the two cost types the fake
                    // returns.
                    nKostenarten = verteilen.Count;
                    // A freight amount entered, as an edit of its row enters it, then cancelled.
                    var fracht = ((talteNor.cylatroListViewEx.cylatroListViewEx)verteilen.Controls.Find("lvZusatzkosten", true).Single()).DataObjectList.Cast<cylatroEingangsrechnungposzusatzkosten>().First();
                    // The amount is changed on the row object, as an edit of the row would change
                    // it, and the row is checked.
                    fracht.dWert = 5.0;
                    fracht.Checked = true;
                    ((cylatroDialogFooter)verteilen.Controls.Find("dfFooter", true).Single()).getButton(cylatroFooterType.Cancel).PerformClick();
                    return;
                }
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Same pattern as the order lookup: one click, with a flag set only after the
                // dialog closes.
                if (!bVerteilt)
                {
                    bVerteilt = true;
                    // Returns once the dialog is closed.
                    ((Button)form.Controls.Find("btnKostenVerteilen", true).Single()).PerformClick();
                    bGeschlossen = true;
                    return;
                }
                // Holds off idle calls that come before the click has returned.
                if (!bGeschlossen)
                    return;
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvPositionen", true).Single();
                // The cost entries of all positions added up. After the cancel, the 5.0 entered
                // must not have reached any position.
                dKosten = liste.DataObjectList.Cast<cylatroEingangsrechnungpos>().Sum(z => z.PosZusatzkosten.Count);
                form.Close();
            };
            // The supplier orders list's "incoming invoice of the delivered quantities" for order 21, then its "spread extra costs".
            var liste = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
            typeof(BestellungslisteController).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            typeof(BestellungslisteController).GetField("_bestellungslisteDataSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, new EinkaufsverwaltungDataSource().BestellungBestellungsliste);
            Application.Idle += idle;
            var ende = new Timer { Interval = 30000 };
            // Closes a hanging cost dialog as well as the invoice.
            ende.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f is Eingangsrechnung || f is ZusatzkostenVerteilen).ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                // Invoice for order 21 with its delivered position 31.
                liste.ActionCreateEingangsrechnungNurGeliefertOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 21 }) }));
            }
            finally
            {
                ende.Dispose();
                Application.Idle -= idle;
            }

            // Set only if the dialog opened, otherwise it stays at -1.
            Assert.That(nKostenarten, Is.EqualTo(2), "a row for each defined cost type");
            // The sum is compared as a double, since dKosten is declared double.
            Assert.That(dKosten, Is.EqualTo(0), "cancelled: no costs spread");
        }

        /// <summary>
        /// A credit invoice: position 31 is delivered 3 at -2.00, and supplier 4 offers 10 %
        /// discount. Through btnSkonto and its tsmiNetto item, the handler confirms the offered
        /// percentage in the input box. It then reads the price of the invoice row named Skonto.
        /// </summary>
        [Test]
        public void CashDiscountInPercent_OnANegativeNetTotal_LowersTheAmountOwed()
        {
            VergissSpalten();
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "kLieferant", 4, "cEigeneBestellnummer", "B-21", "nStatus", 5, "dLieferdatum", new DateTime(2026, 3, 1));
                // A credit: 3 delivered at -2.00, a net total of -6.00.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellungPos WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellungPos", 31, "kLieferantenBestellung", 21, "kArtikel", 0, "cArtNr", "A-1", "cName", "Schraube",
                        "fMenge", 3.0, "fMengeGeliefert", 3.0, "fEKNetto", -2.0, "fUST", 19.0);
                // fSkonto 10.0 is the percentage the input box offers. The handler accepts it
                // unchanged.
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cLiefNr", "K-77", "cWaehrungISO", "EUR", "nZahlungsziel", 14, "fSkonto", 10.0);
                if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                return null;
            });
            DB.Verbindung = () => fake;
            // Stays null if no row named Skonto exists, and the assertion then fails.
            double? dSkonto = null;
            bool bEingefuegt = false;
            EventHandler idle = (sender, e) =>
            {
                // The input box opens inside the menu click, so its modal loop calls this handler
                // too. That is why the box is checked first.
                var eingabe = Application.OpenForms.OfType<talteNor.cylatroInputbox>().FirstOrDefault(f => f.Visible);
                if (eingabe != null)
                {
                    // The supplier's 10 % as offered.
                    ((Button)eingabe.Controls.Find("btnOk", true).Single()).PerformClick();
                    // Leaves the invoice branch to the outer call, which is still inside
                    // PerformClick.
                    return;
                }
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                // The invoice is handled once. Later idle calls return at once.
                if (form == null || bEingefuegt)
                    return;
                // Set before the click, because the input box's loop calls this handler again
                // while the invoice is still visible.
                bEingefuegt = true;
                // Percent is chosen when the invoice opens; "Skonto" > "Netto" returns once the input is confirmed.
                ((Control)form.Controls.Find("btnSkonto", true).Single()).ContextMenuStrip.Items["tsmiNetto"].PerformClick();
                // Runs after the input is confirmed, so the discount row is already on the
                // invoice.
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)form.Controls.Find("lvPositionen", true).Single();
                // SingleOrDefault throws if there are two Skonto rows. The value read is the row's
                // net price.
                dSkonto = liste.DataObjectList.Cast<cylatroEingangsrechnungpos>().SingleOrDefault(z => z.cName == "Skonto")?.fEKNetto;
                // Closed without saving. This test only checks the computed row.
                form.Close();
            };
            var liste = (BestellungslisteController)FormatterServices.GetUninitializedObject(typeof(BestellungslisteController));
            typeof(BestellungslisteController).GetField("_logger", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, log4net.LogManager.GetLogger("Einkaufsverwaltung"));
            typeof(BestellungslisteController).GetField("_bestellungslisteDataSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, new EinkaufsverwaltungDataSource().BestellungBestellungsliste);
            Application.Idle += idle;
            var ende = new Timer { Interval = 30000 };
            // Closes a hanging input box along with the invoice.
            ende.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f is Eingangsrechnung || f is talteNor.cylatroInputbox).ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                // The same start as the other tests, through order 21, now with the credit
                // position.
                liste.ActionCreateEingangsrechnungNurGeliefertOnRun(this, new ActionRunEventArgs<IList<BestellungViewModel>>(new List<BestellungViewModel> { new BestellungViewModel(new BestellungBase { Id = 21 }) }));
            }
            finally
            {
                ende.Dispose();
                Application.Idle -= idle;
            }

            // 10 % of -6.00 is -0.60: the discount position brings the credit to -5.40.
            Assert.That(dSkonto, Is.EqualTo(0.6).Within(1e-9));
        }

        /// <summary>
        /// Opens invoice 7 through the payment matching's ReceiptInformation, with the fake giving
        /// it status 20. The handler checks that btnArtikelSuchen is disabled, presses the footer's
        /// Cancel and records the DialogResult.
        /// </summary>
        [Test]
        public void AnInvoiceOpenedFromPaymentMatching_IsReadOnly_AndClosesThroughItsCloseButton()
        {
            VergissSpalten();
            var fake = new FakeConnection((sql, p) =>
            {
                // Invoice 7 of supplier 4, status 20, with dates already set. No positions are
                // answered, so any position query gets null.
                if (sql.StartsWith("SELECT * FROM tEingangsrechnung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kEingangsrechnung", 7, "kLieferant", 4, "cLieferant", "Holz AG", "cLandISO", "DE", "nStatus", 20, "fFaktor", 1.0, "nVerteilungsArt", 0, "dBelegdatum", new DateTime(2026, 3, 1), "dZahlungsziel", new DateTime(2026, 3, 15));
                if (sql.StartsWith("SELECT * FROM tLieferant WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferant", 4, "cFirma", "Holz AG", "cLiefNr", "K-77", "cWaehrungISO", "EUR", "nZahlungsziel", 14);
                if (sql.StartsWith("SELECT TOP 1 * FROM tWaehrung", StringComparison.Ordinal))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                return null;
            });
            DB.Verbindung = () => fake;
            // Null until the handler has seen the invoice. The same value then stops it from
            // acting twice.
            bool? bBearbeitbar = null;
            DialogResult ergebnis = DialogResult.None;
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<Eingangsrechnung>().FirstOrDefault(f => f.Visible);
                // The invoice is handled on the first visible idle only.
                if (form == null || bBearbeitbar != null)
                    return;
                // The article search button's Enabled state stands for whether the invoice can be
                // edited.
                bBearbeitbar = form.Controls.Find("btnArtikelSuchen", true).Single().Enabled;
                ((cylatroDialogFooter)form.Controls.Find("dfDialogFooter", true).Single()).getButton(cylatroFooterType.Cancel).PerformClick();
                // The result the Cancel click set, read before Close runs.
                ergebnis = form.DialogResult;
                // Ends the modal loop after the result has been recorded.
                form.Close();
            };
            Application.Idle += idle;
            var ende = new Timer { Interval = 30000 };
            ende.Tick += (sender, e) => Application.OpenForms.OfType<Eingangsrechnung>().ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                // Receipt 7 as an APInvoice with no parent window. Show returns after the handler
                // has closed the invoice.
                new melveFen.Forms.Zahlungsabgleich.Interfaces.ReceiptInformation(7, "ER-7", null, melveFen.Forms.Zahlungsabgleich.Interfaces.ReceiptType.APInvoice).Show(null);
            }
            finally
            {
                ende.Dispose();
                Application.Idle -= idle;
            }

            // Null, meaning the invoice never appeared, also fails this assertion.
            Assert.That(bBearbeitbar, Is.False, "read-only");
            // The close button must leave Cancel as the result.
            Assert.That(ergebnis, Is.EqualTo(DialogResult.Cancel), "closed through its close button");
        }

        /// <summary>
        /// Builds the extra costs dialog directly for an empty invoice, with true as the second
        /// argument, which the comment below ties to a booked invoice. It checks the buttons the
        /// dialog then has.
        /// </summary>
        [Test]
        public void ExtraCosts_OfABookedInvoice_OpenWithoutTheSpreadButton()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // One cost type, so the dialog has a row to show. Everything else gets null.
                if (sql.Contains("FROM tEingangsrechnungZusatzkosten"))
                    return FakeConnection.Row("kEingangsrechnungZusatzkosten", 1, "kZusatzkosten", 1, "cName", "Fracht");
                return null;
            });
            // Set before the dialog is built, so its reads reach the fake.
            DB.Verbindung = () => fake;

            // As the invoice opens the dialog once it is booked: only to look at.
            using (var verteilen = new ZusatzkostenVerteilen(new cylatroEingangsrechnung(), true))
            {
                // The cancel button stays, to close the dialog.
                Assert.That(verteilen.Controls.Find("btnCancel", true), Has.Length.EqualTo(1));
                // Find returns an empty array when no control has this name. This is compared
                // against the exactly one btnCancel above.
                Assert.That(verteilen.Controls.Find("btnOK", true), Is.Empty, "no button spreads the costs of a booked invoice");
            }
        }

        /// <summary>The record layer reads a table's columns once; these tests' orders have columns of their own.</summary>
        private static void VergissSpalten()
        {
            // Reads the private static column cache of cylatroObject, keyed by table name, as a
            // non-generic IDictionary.
            var columns = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Locks on the cache dictionary itself, so code that locks the same object waits while
            // entries are removed.
            lock (columns)
            {
                // After removal, the next read of these five tables fetches their columns again,
                // through the fake that the test has set.
                foreach (string table in new[] { "tLieferantenBestellung", "tLieferantenBestellungPos", "tLieferant", "tEingangsrechnung", "tEingangsrechnungPos" })
                    columns.Remove(table);
            }
        }

        /// <summary>
        /// A position with only article, quantity and net price set. Those are the inputs that
        /// spreading and merging use in these tests.
        /// </summary>
        private static cylatroEingangsrechnungpos Position(int kArtikel, double fMenge, double fEKNetto)
        {
            return new cylatroEingangsrechnungpos { kArtikel = kArtikel, fMenge = fMenge, fEKNetto = fEKNetto };
        }

        private static cylatroEingangsrechnungposzusatzkostenList Kosten(int kZusatzkosten, double dWert)
        {
            // One cost list with one entry. Its amount is what getZusatzkostenWert returns for
            // this key.
            var kosten = new cylatroEingangsrechnungposzusatzkostenList();
            // Only the key and dWert vary between calls. The other arguments are the same for
            // every cost list built here.
            kosten.addOrUpdateByKey(kZusatzkosten, 0, dWert, "EUR", 1, 19);
            return kosten;
        }

        [Test]
        public void VerteileZusatzkosten_ByQuantity_AndAPositionSetByHandKeepsItsShareWhileTheRestGoesToTheOthers()
        {
            // Every query gets null. These list operations run without rows from the database.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            // Quantities 1 and 3 at prices 10 and 1: the quantity total is 4 and the net total is
            // 13.
            var positionen = new cylatroEingangsrechnungposList { Position(0, 1, 10), Position(0, 3, 1) };

            // By quantity, 40 over 4 units is 10 per unit, so the positions get 10 and 30.
            positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.Verteilung.NachMenge, Kosten(2, 40));

            Assert.That(positionen.Select(p => p.PosZusatzkosten.getZusatzkostenWert(2)), Is.EqualTo(new[] { 10.0, 30.0 }));

            // By value: 10 and 3 of a net 13.
            positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.Verteilung.NachWert, Kosten(2, 26));
            // By value, 26 over a net of 13 is 2 per unit of value, so 10 gets 20 and 3 gets 6.
            // The new spread replaces the earlier 10 and 30.
            Assert.That(positionen.Select(p => p.PosZusatzkosten.getZusatzkostenWert(2)), Is.EqualTo(new[] { 20.0, 6.0 }));

            // The first position is given 35 by hand: of the total 40 only 5 are left for the second.
            var summen = Kosten(2, 40);
            // The hand-set share of the first position. It is passed as the fixed position below.
            positionen[0].PosZusatzkosten = Kosten(2, 35);
            // No new costs, the fixed position and the totals. The rest of the totals, 40 - 35 =
            // 5, is spread by quantity over the other positions, and here only one remains.
            positionen.verteileZusatzkosten(cylatroEingangsrechnungposList.Verteilung.NachMenge, null, positionen[0], summen);
            Assert.That(positionen.Select(p => p.PosZusatzkosten.getZusatzkostenWert(2)), Is.EqualTo(new[] { 35.0, 5.0 }));
            // Adding all positions' shares per cost type gives back the total of 40.
            Assert.That(positionen.getZusatzkostenWertProZusatzkosten().getZusatzkostenWert(2), Is.EqualTo(40.0));
        }

        [Test]
        public void Kumulieren_MergesThePositionsOfAnArticle_AndRemovingTheMergedRowRemovesThemAll()
        {
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            // Article 7 appears twice, quantity 1 at 2 and quantity 3 at 4, with article 0 once in
            // between.
            var positionen = new cylatroEingangsrechnungposList { Position(7, 1, 2), Position(0, 1, 5), Position(7, 3, 4) };
            // Costs 1 and 3 on the two article 7 positions should add up on the merged row.
            positionen[0].PosZusatzkosten = Kosten(2, 1);
            positionen[2].PosZusatzkosten = Kosten(2, 3);

            // Returns the merged rows. The asserted rows show that article 7 comes first and
            // article 0 second.
            var zeilen = positionen.kumulieren();

            // Two rows: the merged article 7 and the single article 0.
            Assert.That(zeilen.Count, Is.EqualTo(2));
            var zeile = zeilen[0];
            // 1 + 3 = 4 units.
            Assert.That(zeile.fMenge, Is.EqualTo(4.0));
            // (1 × 2 + 3 × 4) / 4 = 14 / 4 = 3.5.
            Assert.That(zeile.fEKNetto, Is.EqualTo(3.5), "the quantity-weighted price keeps the net total of 14");
            // nKumuliert is read from the row's fields. The default of -1 would mean the field is
            // not set.
            Assert.That(zeile.GetInt32OrDefault("nKumuliert", -1), Is.EqualTo(2));
            // The costs of the merged positions add up: 1 + 3 = 4.
            Assert.That(zeile.PosZusatzkosten.getZusatzkostenWert(2), Is.EqualTo(4.0));
            // The single position is marked 0, not left without the field.
            Assert.That(zeilen[1].GetInt32OrDefault("nKumuliert", -1), Is.EqualTo(0), "a single position stays as it is");

            // Removing the merged row returns the positions it stood for.
            var entfernt = positionen.ExtendedRemove(zeile);

            // The two article 7 positions, in their list order.
            Assert.That(entfernt.Select(p => p.fMenge), Is.EqualTo(new[] { 1.0, 3.0 }));
            // Only the article 0 position at 5 is left in the list.
            Assert.That(positionen.Select(p => p.fEKNetto), Is.EqualTo(new[] { 5.0 }));
        }

        [Test]
        public void BookingCheck_RefusesAPositionBillingMoreThanTheOrderStillHasToBill_AndNamesIt()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                // Status 5, which, unlike the next test's fully delivered status, leaves the
                // quantity check active.
                if (sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferantenBestellung", 21, "nStatus", 5);
                // Delivered 5, of which another invoice bills 3 already.
                if (sql.StartsWith("SELECT tLieferantenBestellungPos.fMengeGeliefert - ISNULL(", StringComparison.Ordinal))
                    return FakeConnection.Row("fMenge", 2.0);
                return null;
            });
            // Set before the checker runs, so both of its queries reach this fake.
            DB.Verbindung = () => fake;
            // The fixture's substitute still holds calls from earlier tests. Clearing them makes
            // Received(1) count only this check.
            _messages.ClearReceivedCalls();
            var rechnung = new cylatroEingangsrechnung { kEingangsrechnung = 50 };
            // The position points back to its invoice and names the order and order position whose
            // remaining quantity is checked.
            var position = new cylatroEingangsrechnungpos { Eingangsrechnung = rechnung, kLieferantenbestellung = 21, kLieferantenBestellungPos = 31, cArtNr = "A-1", fMenge = 3 };
            rechnung.Positionen.Add(position);

            // 3 billed against 2 remaining: refused.
            Assert.That(EingangsrechnungsPositionHelperClass.EingangsrechnungPosChecker(rechnung), Is.False);
            // One message. The second argument is false, and any text is accepted.
            _messages.Received(1).ShowMessage(Arg.Any<string>(), false);
            // The first recorded remaining-quantity query, read by parameter name.
            var abfrage = fake.Sent("SELECT tLieferantenBestellungPos.fMengeGeliefert - ISNULL(").First();
            Assert.That(abfrage["@kEingangsrechnung"], Is.EqualTo(50), "what this invoice bills itself does not count");

            // Billing exactly the 2 remaining passes, so equality is allowed.
            position.fMenge = 2;
            Assert.That(EingangsrechnungsPositionHelperClass.EingangsrechnungPosChecker(rechnung), Is.True);
        }

        /// <summary>
        /// The order has the status that SetStatus gives for fully delivered, and no quantity is
        /// left to bill. The check still passes, so that order is not checked.
        /// </summary>
        [Test]
        public void BookingCheck_SkipsTheOrdersThatTheRecordSetsCompletelyDelivered()
        {
            // The status value comes from the record itself rather than a literal, so the fake
            // answers whatever KomplettGeliefert sets.
            var bestellung = new cylatroLieferantenbestellung();
            bestellung.SetStatus(cylatroLieferantenbestellung.Status.KomplettGeliefert);
            // The remaining quantity is 0 here. A 3 billed against it would be refused if the
            // order were checked.
            DB.Verbindung = () => new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT * FROM tLieferantenBestellung WHERE", StringComparison.Ordinal)
                    ? FakeConnection.Row("kLieferantenBestellung", 21, "nStatus", (int)bestellung.nStatus)
                    : sql.StartsWith("SELECT tLieferantenBestellungPos.fMengeGeliefert - ISNULL(", StringComparison.Ordinal)
                        ? FakeConnection.Row("fMenge", 0.0)
                        : null);
            var rechnung = new cylatroEingangsrechnung { kEingangsrechnung = 50 };
            // fMenge 3 exceeds the 0 remaining, which only the skip lets pass.
            rechnung.Positionen.Add(new cylatroEingangsrechnungpos { Eingangsrechnung = rechnung, kLieferantenbestellung = 21, kLieferantenBestellungPos = 31, cArtNr = "A-1", fMenge = 3 });

            // True because the fully delivered order is skipped, not because the quantity fits.
            Assert.That(EingangsrechnungsPositionHelperClass.EingangsrechnungPosChecker(rechnung), Is.True);
        }
    }
}
