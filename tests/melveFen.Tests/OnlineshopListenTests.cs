/*
 * Replaces DB.DatabaseConnectionFactory with one that returns a substituted IDatabaseConnection,
 * and points DbConnectionManager at a fake connection string. It first saves the manager's private
 * _parameters by reflection, and TearDown restores both. Liefert makes the substitute return fixed
 * rows for one row type and records each query's SQL and parameter dictionary. Each test shows a
 * control on a form, gives it a data source, waits for the background load by pumping messages,
 * and reads rows, filter choices and the sent queries. It also reads the control's private fields
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;
using melveFen.Forms.Marktplatzverwaltung.Onlineshops.Kunden;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Shopverwaltung;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's shop lists (the first commit's new customers and faulty orders controls and data
    /// sources) on a faked connection: the rows with their customer group, the shop filter's choices as parameters,
    /// an order's positions when it is chosen.
    /// </summary>
    [TestFixture]
    public class OnlineshopListenTests
    {
        private Func<string, IDatabaseConnection> _factory;
        /// <summary>
        /// Setup overwrites this private field, so it is read before the test and written back
        /// afterwards to leave the manager as it was.
        /// </summary>
        private readonly System.Reflection.FieldInfo _anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        private object _angemeldet;
        private IDatabaseConnection _verbindung;
        private List<(string Sql, Dictionary<string, object> Werte)> _abfragen;

        [SetUp]
        public void Database()
        {
            _factory = DB.DatabaseConnectionFactory;
            _angemeldet = _anmeldung.GetValue(DbConnectionManager.Current);
            // Each test its own queries: a list of the test before that still loads writes into that test's.
            _abfragen = new List<(string, Dictionary<string, object>)>();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            _verbindung = Substitute.For<IDatabaseConnection>();
            // BeginSession returns the same substitute, so queries sent inside a session hit the
            // same stubs.
            _verbindung.BeginSession().Returns(_verbindung);
            // Every shop query returns shops 3 and 4, which fill the shop filter after "Alle
            // Shops".
            _verbindung.Query<ShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<ShopEntity> { new ShopEntity { Id = 3, Name = "Shop A" }, new ShopEntity { Id = 4, Name = "Shop B" } });
            DB.DatabaseConnectionFactory = _ => _verbindung;
        }

        [TearDown]
        public void Reset()
        {
            DB.DatabaseConnectionFactory = _factory;
            _anmeldung.SetValue(DbConnectionManager.Current, _angemeldet);
        }

        /// <summary>
        /// Stubs one row type; calling it again with another type, as the faulty-orders test does,
        /// adds a second stub beside the first.
        /// </summary>
        private void Liefert<T>(params T[] zeilen)
        {
            // Captures this test's list, and locks it because loads run on another thread. A
            // parameter object that is not a dictionary is recorded as null.
            var abfragen = _abfragen;
            _verbindung.Query<T>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                lock (abfragen)
                    abfragen.Add((call.ArgAt<string>(0), call.ArgAt<object>(1) as Dictionary<string, object>));
                return zeilen.ToList();
            });
        }

        [Test]
        public void Neukunden_ShowTheShopsCustomers_WithTheShopsStandardGroupWhereNoneIsSet_FilteredByShopAndNameAsParameters()
        {
            Liefert(new OnlineshopKundeBase { InetKundeId = 11, ShopId = 3, Nachname = "Müller", Vorname = "Anna", Mail = "anna@example.org" });
            // Groups 7 and 8 belong to shop 3 and group 9 to shop 4. The customer has no group
            // set, so it gets shop 3's standard group 8, and the edit choices hold only shop 3's
            // two groups.
            _verbindung.Query<KundenGruppeEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<KundenGruppeEntity>
            {
                new KundenGruppeEntity { KundenGruppeId = 7, Name = "Händler", ShopId = 3 },
                new KundenGruppeEntity { KundenGruppeId = 8, Name = "Endkunden", ShopId = 3, Standard = true },
                new KundenGruppeEntity { KundenGruppeId = 9, Name = "Fremd", ShopId = 4, Standard = true }
            });
            var liste = new OnlineshopKundenDataSource(_verbindung);
            List<OnlineshopKundeViewModel> kunden;
            using (var form = new Form())
            {
                var control = new OnlineshopKundenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                // Starts the data source's load, which fills the list in the background.
                liste.Resume(true);
                var zeilen = Feld<DataListView>(control, "dlvKunden");
                // Waits until loading has ended and the single customer row is shown.
                Warten(() => !zeilen.IsLoading && zeilen.Items.Count == 1);
                kunden = zeilen.Objects.Cast<OnlineshopKundeViewModel>().ToList();
                var shops = Feld<ComboBox>(Feld<OnlineShopFilterControl>(control, "onlineShopFilterControl"), "cbShop");
                Assert.That(shops.Items.Cast<object>().Select(shop => shop.ToString()), Is.EqualTo(new[] { "Alle Shops", "Shop A", "Shop B" }));
                // The list lets go of the source (its load manager ends), so the filter set below starts no load of the closed window's.
                control.DataSource = null;
            }

            var kunde = kunden.Single();
            Assert.That((kunde.InetKundeId, kunde.Nachname, kunde.KundenGruppe.Name), Is.EqualTo((11, "Müller", "Endkunden")));
            var bearbeiten = new ListViewBeforeEditArgs("Kundengruppe");
            kunde.BeforeEdit(bearbeiten);
            Assert.That(((RestrictedValuesEditMode)bearbeiten.EditMode).Values.Cast<KundenGruppeEntity>().Select(gruppe => gruppe.Name), Is.EqualTo(new[] { "Händler", "Endkunden" }));
            // The first load has no filter set, so the query has no WHERE clause.
            Assert.That(_abfragen.Last().Sql, Does.Contain("FROM dbo.tinetkunde").And.Not.Contain("WHERE"));

            // Shop 3 becomes @p0, and the name fragment becomes @p1 wrapped in % signs. @p1 is
            // used for both the last name and the first name.
            liste.Filter.Shop = liste.Filter.Shops.Single(shop => shop.Value == 3);
            liste.Filter.SucheNameVorname = "Müll";
            // ToList forces the enumeration, so the filtered query is actually sent.
            liste.GetData().ToList();
            var abfrage = _abfragen.Last();
            Assert.That(abfrage.Sql, Does.Contain("WHERE tinetkunde.kShop = @p0 AND (tinetkunde.cNachname LIKE @p1 OR tinetkunde.cVorname LIKE @p1)"));
            Assert.That(abfrage.Werte.Values, Is.EqualTo(new object[] { 3, "%Müll%" }));
        }

        [Test]
        public void FehlerhafteBestellungen_ShowTheOrders_AndTheChosenOrdersPositions()
        {
            Liefert(new OnlineshopFehlerhafteBestellungBase { InetBestellungId = 21, ShopId = 3, InetBestNr = "W-100", RechnungName = "Müller", RechnungPLZ = "Halle" });
            Liefert(new OnlineshopFehlerhafteBestellungPosition { InetBestellungId = 21, Artikelnummer = "A-1", Anzahl = 2, VkNetto = 10m, MwSt = 19m, VkBrutto = 11.9m });
            // Every count query answers 1.
            _verbindung.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(1);
            var liste = new OnlineshopFehlerhafteBestellungenDataSource(_verbindung);
            using (var form = new Form())
            {
                var control = new OnlineshopFehlerhafteBestellungenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                liste.Resume(true);
                var bestellungen = Feld<DataListView>(control, "dlvBestellung");
                var positionen = Feld<DataListView>(control, "dlvPositionen");
                Warten(() => bestellungen.Items.Count == 1);
                var bestellung = bestellungen.Objects.Cast<OnlineshopFehlerhafteBestellungViewModel>().Single();
                Assert.That((bestellung.InetBestNr, bestellung.RechnungName, bestellung.RechnungPLZ), Is.EqualTo(("W-100", "Müller", "Halle")));
                // Selecting the order row starts the load of its positions, which the next wait
                // awaits.
                bestellungen.Items[0].Selected = true;
                Warten(() => positionen.Items.Count == 1);
                var position = positionen.Objects.Cast<OnlineshopFehlerhafteBestellungPositionViewModel>().Single();
                // Menge comes out as 2m from the stored Anzahl of 2.
                Assert.That((position.Artikelnummer, position.Menge, position.VkBrutto), Is.EqualTo(("A-1", 2m, 11.9m)));
                // The lists let go of the source (their load managers end), as in the new customers' test.
                control.DataSource = null;
            }

            // The positions query filters by the order's key: kInetBestellung 21 is read by
            // reflection from the parameter object.
            _verbindung.Received().Query<OnlineshopFehlerhafteBestellungPosition>(Arg.Is<string>(sql => sql.Contains("WHERE tInetBestellungPos.kInetBestellung = @kInetBestellung")),
                Arg.Is<object>(p => (int)p.GetType().GetProperty("kInetBestellung").GetValue(p) == 21), Arg.Any<int?>());
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// call then throws.
        /// </summary>
        private static T Feld<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>
        /// Works like the log viewer's wait but allows 30 s, since these lists load through the
        /// data source's background load.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
