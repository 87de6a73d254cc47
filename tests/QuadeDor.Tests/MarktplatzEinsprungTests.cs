using System;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.ControllerClasses;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The marketplace area as the main program opens and refreshes it (CYLATRO_Plattformverwaltung and
    /// CYLATRO_MarktplatzVerwaltung hand out its window, CYLATRO_MarktplatzVerwaltungFocus and
    /// CYLATRO_RefreshEbayPlattformVerwaltung reload its lists). Its window hosts WPF lists, which mono cannot load, so
    /// the opening entry points fail here at the window: the test goes through the area's controller that they create,
    /// and through its data source as the window hands it its lists.
    /// </summary>
    [TestFixture]
    public class MarktplatzEinsprungTests
    {
        /// <summary>The marketplace area that the connector's locator holds, without creating one.</summary>
        private static MarktplatzVerwaltungController OffenerBereich()
        {
            object locator = typeof(CppConnector).GetField("_viewLocator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CppConnector.Instance);
            return (MarktplatzVerwaltungController)locator.GetType().GetField("_marktplatzVerwaltungController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(locator);
        }

        [Test]
        public void Marktplatzverwaltung_OpenedByTheMainProgram_IsTheAreaWhoseListsTheFocusAndTheEbayRefreshReload()
        {
            var fake = new FakeConnection((sql, parameters) => null);
            var stand = new melveFen.Tests.Verbindungsstand();
            prireTec.DB.Verbindung = () => fake;
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var quadeDor = new CQuadeDor();
            IntPtr hWnd = IntPtr.Zero;
            using (var hauptfenster = new Form())
            {
                try
                {
                    // Each opening entry point creates the area under the main window (the window itself fails here).
                    CppConnector.Instance.SetMainWindowHandle(hauptfenster.Handle.ToInt32());
                    quadeDor.CYLATRO_MarktplatzVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                    Assert.That(OffenerBereich(), Is.Not.Null);
                    CppConnector.Instance.SetMainWindowHandle(hauptfenster.Handle.ToInt32());
                    // The eBay refresh reloads only an area that is open: it opens none.
                    Assert.That(quadeDor.CYLATRO_RefreshEbayPlattformVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                    Assert.That(OffenerBereich(), Is.Null);
                    quadeDor.CYLATRO_Plattformverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);
                    var bereich = OffenerBereich();
                    Assert.That(CppConnector.Instance.MarktplatzVerwaltungController, Is.SameAs(bereich));

                    var listen = (MarktplatzVerwaltungDatasource)typeof(MarktplatzVerwaltungController).BaseType
                        .GetProperty("DataSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bereich);
                    int abrechnungen = 0, feedback = 0, bestellungen = 0;
                    listen.AmazonAbrechnungsdaten.Resume(false);
                    listen.EbayKundenfeedback.Resume(false);
                    listen.EbayOffeneBestellungen.Resume(false);
                    listen.AmazonAbrechnungsdaten.DataChanged += (sender, e) => abrechnungen++;
                    listen.EbayKundenfeedback.DataChanged += (sender, e) => feedback++;
                    listen.EbayOffeneBestellungen.DataChanged += (sender, e) => bestellungen++;

                    Assert.That(quadeDor.CYLATRO_RefreshEbayPlattformVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                    Assert.That(new[] { abrechnungen, feedback, bestellungen }, Is.EqualTo(new[] { 0, 1, 1 }), "after an eBay change the eBay lists reload");
                    Assert.That(quadeDor.CYLATRO_MarktplatzVerwaltungFocus("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                    Assert.That(new[] { abrechnungen, feedback, bestellungen }, Is.EqualTo(new[] { 1, 2, 2 }), "focused, the area's shown lists reload");
                }
                finally
                {
                    CppConnector.Instance.SetMainWindowHandle(0);
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                    stand.Zuruecksetzen();
                }
            }
        }
    }
}
