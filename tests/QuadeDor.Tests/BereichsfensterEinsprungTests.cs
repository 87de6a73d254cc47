using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Einkaufsverwaltung;
using melveFen.Forms.Einkaufsverwaltung.Models;
using melveFen.Forms.Umlagerung.Controller;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The warehouse area (CYLATRO_LagerverwaltungFocus) and the purchasing area (CYLATRO_LieferantenVerwaltung) as the main
    /// program opens them. Both windows host WPF, which mono cannot load (the warehouse window's list holds an ElementHost,
    /// the purchasing window's price request list WPF controls), so each entry point stops here at its window, reported to
    /// the user: the tests go as far as the area's controller that the entry point creates, and through it.
    /// </summary>
    [TestFixture]
    public class BereichsfensterEinsprungTests
    {
        private FakeConnection fake;
        private melveFen.Tests.Verbindungsstand stand;
        private Meldungen meldungen;

        /// <summary>The errors that the entry points report (cylatroErrorHandler writes each to the trace).</summary>
        private sealed class Meldungen : TraceListener
        {
            public readonly List<string> Texte = new List<string>();

            public override void Write(string message) => Texte.Add(message);

            public override void WriteLine(string message) => Texte.Add(message);
        }

        [SetUp]
        public void Start()
        {
            fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT tLieferant.kLieferant", StringComparison.Ordinal)
                ? FakeConnection.Row("kLieferant", 7, "cLiefNr", "L-7", "cFirma", "Holz AG", "cOrt", "Bonn", "nCylatroFulfillment", 0)
                : null);
            stand = new melveFen.Tests.Verbindungsstand();
            prireTec.DB.Verbindung = () => fake;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            meldungen = new Meldungen();
            Trace.Listeners.Add(meldungen);
        }

        [TearDown]
        public void Reset()
        {
            Trace.Listeners.Remove(meldungen);
            CppConnector.Instance.SetMainWindowHandle(0);
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            stand.Zuruecksetzen();
        }

        /// <summary>The warehouse area that the connector's locator holds, without creating one.</summary>
        private static LagerverwaltungController OffenesLager()
        {
            object locator = typeof(CppConnector).GetField("_viewLocator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CppConnector.Instance);
            return (LagerverwaltungController)locator.GetType().GetField("_lagerverwaltung", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(locator);
        }

        [Test]
        public void LagerverwaltungFocus_RefreshesTheWarehouseAreaThatTheMainProgramEmbeds_AsFarAsItsWindow()
        {
            using (var hauptfenster = new Form())
            {
                CppConnector.Instance.SetMainWindowHandle(hauptfenster.Handle.ToInt32());
                Assert.That(OffenesLager(), Is.Null);

                int result = new CQuadeDor().CYLATRO_LagerverwaltungFocus("127.0.0.1,1", "eazybusiness", "sa", "x", 3);

                // The focus refreshes the area that CYLATRO_Lagerverwaltung embeds (the connector's one, made on first use).
                var bereich = OffenesLager();
                Assert.That(bereich, Is.Not.Null.And.SameAs(CppConnector.Instance.Lagerverwaltung));
                Assert.That(prireTec.DB.kAngemeldeterBenutzer, Is.EqualTo(3));
                // Its refresh reloads the window's lists: the window is made for it, and its transfer list is what mono cannot load.
                Assert.That(result, Is.EqualTo(1));
                Assert.That(string.Join("\n", meldungen.Texte), Does.Contain("UmlagerungDataListView"));
            }
        }

        [Test]
        public void LieferantenVerwaltung_CreatesThePurchasingArea_WhoseRefreshReloadsTheShownSupplierList()
        {
            IntPtr hWnd = IntPtr.Zero;
            int result = new CQuadeDor().CYLATRO_LieferantenVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);

            // Signed in as the user, the entry point creates the purchasing area and asks for its window, which mono cannot load.
            Assert.That(prireTec.DB.kAngemeldeterBenutzer, Is.EqualTo(3));
            Assert.That(new object[] { result, hWnd }, Is.EqualTo(new object[] { 1, IntPtr.Zero }));
            Assert.That(string.Join("\n", meldungen.Texte), Does.Contain("EinkaufsverwaltungForm"));

            // The area as the entry point creates it: the lists that its window shows reload with the area's refresh.
            using (var bereich = new Einkaufsverwaltung())
            {
                var listen = (EinkaufsverwaltungDataSource)typeof(Einkaufsverwaltung).BaseType
                    .GetProperty("DataSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bereich);
                int lieferanten = 0, rechnungen = 0;
                listen.LieferantLieferantenliste.Resume(false);
                listen.LieferantLieferantenliste.DataChanged += (sender, e) => lieferanten++;
                listen.EingangsrechnungListeDataSource.DataChanged += (sender, e) => rechnungen++;

                bereich.RefreshView();

                Assert.That(new[] { lieferanten, rechnungen }, Is.EqualTo(new[] { 1, 0 }), "the shown supplier list reloads, the hidden invoice list does not");
                var lieferant = listen.LieferantLieferantenliste.GetData().Single();
                Assert.That(new object[] { lieferant.LieferantKey, lieferant.Lieferantennummer, lieferant.Firma }, Is.EqualTo(new object[] { 7, "L-7", "Holz AG" }));
                Assert.That(fake.Statements.ToArray().Last().Key, Does.StartWith("SELECT tLieferant.kLieferant").And.Contain("FROM tLieferant"));
            }
        }
    }
}
