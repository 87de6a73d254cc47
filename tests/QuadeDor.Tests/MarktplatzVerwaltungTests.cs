using System;
using System.Reflection;
using melveFen.Classes.CppConnector;
using melveFen.ControllerClasses;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The marketplace area (036's CYLATRO_MarktplatzVerwaltung…, the connector's MarktplatzVerwaltungController) is the first
    /// commit's MarktplatzVerwaltungController. Its window hosts WPF lists, which mono cannot load, so the test goes through
    /// the area's data source as the window hands it its lists: focusing the area reloads the shown list, and the eBay
    /// refresh reloads the eBay lists alone.
    /// </summary>
    [TestFixture]
    public class MarktplatzVerwaltungTests
    {
        [Test]
        public void MarktplatzVerwaltung_IsTheFirstCommitsArea_FocusReloadsItsShownList_AndTheEbayRefreshOnlyTheEbayLists()
        {
            var fake = new FakeConnection((sql, parameters) => null);
            var stand = new melveFen.Tests.Verbindungsstand();
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var area = CppConnector.Instance.MarktplatzVerwaltungController;
                Assert.That(area, Is.InstanceOf<MarktplatzVerwaltungController>());
                var dataSource = (MarktplatzVerwaltungDatasource)area.GetType().BaseType
                    .GetProperty("DataSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(area);
                dataSource.Suspend();
                dataSource.AmazonAbrechnungsdaten.Resume(false);
                dataSource.EbayKundenfeedback.Resume(false);
                int amazon = 0, ebay = 0;
                dataSource.AmazonAbrechnungsdaten.DataChanged += (sender, e) => amazon++;
                dataSource.EbayKundenfeedback.DataChanged += (sender, e) => ebay++;

                Assert.That(new CQuadeDor().CYLATRO_MarktplatzVerwaltungFocus("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                Assert.That(new[] { amazon, ebay }, Is.EqualTo(new[] { 1, 1 }), "focused, the area's shown lists reload");

                Assert.That(new CQuadeDor().CYLATRO_RefreshEbayPlattformVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3), Is.EqualTo(0));
                Assert.That(new[] { amazon, ebay }, Is.EqualTo(new[] { 1, 2 }), "after an eBay change only the eBay lists reload");
                Assert.That(CppConnector.Instance.MarktplatzVerwaltungController, Is.SameAs(area));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }
    }
}
