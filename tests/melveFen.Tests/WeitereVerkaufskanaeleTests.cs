using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using Microsoft.Extensions.DependencyInjection;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using melveFen.WawiKern;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Angebote.Forms;
using CYLATRO.Database.Entities.SCX;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse;

namespace melveFen.Tests
{
    /// <summary>
    /// The further channels' lists of the marketplace window on a faked connection: the window's data source loads the
    /// offers only when shown, the node's mode reaches the query as a parameter, and the chosen offer's errors are read
    /// for it alone; the offers list shows the offers, its filter bar's choices reach the query as parameters, and the
    /// chosen offer's prices come from the core's price service; the events list shows the events, its filter bar's choices reach the query as parameters, choosing
    /// an unread event marks it read, and only an event with a record may be opened; the events' service, as the core's
    /// container hands it out, marks the chosen events read and deletes them with their details.
    /// </summary>
    [TestFixture]
    public class WeitereVerkaufskanaeleTests
    {
        private Func<string, IDatabaseConnection> _factory;
        private Func<System.Data.Common.DbConnection> _recordVerbindung;
        private readonly System.Reflection.FieldInfo _anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        private object _angemeldet;
        private IDatabaseConnection _verbindung;
        private readonly List<(string Sql, Dictionary<string, object> Werte)> _abfragen = new List<(string, Dictionary<string, object>)>();

        [SetUp]
        public void Database()
        {
            _factory = DB.DatabaseConnectionFactory;
            _recordVerbindung = DB.Verbindung;
            _angemeldet = _anmeldung.GetValue(DbConnectionManager.Current);
            // The settlement list beside them reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            _verbindung = Substitute.For<IDatabaseConnection>();
            DB.DatabaseConnectionFactory = _ => _verbindung;
        }

        [TearDown]
        public void Reset()
        {
            DB.DatabaseConnectionFactory = _factory;
            DB.Verbindung = _recordVerbindung;
            _anmeldung.SetValue(DbConnectionManager.Current, _angemeldet);
        }

        private void Liefert<T>(params T[] zeilen)
        {
            _verbindung.Query<T>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                lock (_abfragen)
                    _abfragen.Add((call.ArgAt<string>(0), new Dictionary<string, object>(call.ArgAt<object>(1) as Dictionary<string, object> ?? new Dictionary<string, object>())));
                return zeilen.ToList();
            });
        }

        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheOffersOfTheNodesMode_AndTheChosenOffersErrors()
        {
            Liefert(new SCXAngeboteBase { Id = 4, kOffer = 4, SKU = "SKU-4", Channel = "Kaufland", ArtikelId = 9, Status = (byte)ScxAngebotStatus.Liste, WawiStatus = (int)ScxAngebotWawiStatus.Fehler });
            Liefert(new ScxAngeboteFehlerBase { kOffer = 4, Code = "E-1", Message = "EAN fehlt" });

            var dataSource = new MarktplatzVerwaltungDatasource();
            dataSource.Suspend();
            var angebote = dataSource.ScxDatasource.ScxAngebote;
            Assert.That(dataSource.ScxDatasource.Connection, Is.SameAs(_verbindung));
            Assert.That(angebote.GetData(), Is.Empty);
            Assert.That(_abfragen, Is.Empty);

            // As the window's "active offers" node does.
            angebote.Filter.Modus = ScxAngebotModus.Active;
            angebote.Resume(true);
            var angebot = angebote.GetData().Single();

            Assert.That((angebot.kOffer, angebot.SKU, angebot.AngebotStatus, angebot.ArtikelId), Is.EqualTo((4L, "SKU-4", ScxAngebotStatus.Liste, (int?)9)));
            Assert.That(_abfragen.Single().Sql, Does.Contain("FROM SCX.tOffer").And.Contain("WHERE tOffer.nStatus = @nStatus"));
            Assert.That(_abfragen.Single().Werte["@nStatus"], Is.EqualTo((byte)ScxAngebotStatus.Liste));

            angebote.Filter.Modus = ScxAngebotModus.All;
            angebote.GetData().ToList();
            Assert.That(_abfragen.Last().Sql, Does.Not.Contain("WHERE"));

            var fehler = angebote.ScxAngeboteFehlerDatasource;
            Assert.That(fehler.GetData(), Is.Empty, "no offer chosen");
            fehler.Filter.OfferId = angebot.kOffer;
            Assert.That(fehler.GetData().Single().Message, Is.EqualTo("EAN fehlt"));
            Assert.That(_abfragen.Last().Werte["@kOffer"], Is.EqualTo(4L));
        }

        [Test]
        public void SCXWichtigeEreignisseControl_ShowsTheEvents_FiltersByParameter_MarksAChosenUnreadOneRead_OpensOnlyOneWithARecord()
        {
            Liefert(
                new ScxWichtigesEreignisBase { Id = 7, Typ = (byte)ScxNotificationType.NotificationIncomingOrder, Severity = (byte)ScxNotificationSeverity.Error, EntityId = 0, Referenz = "B-7", Meldung = "Adresse fehlt", Gelesen = true },
                new ScxWichtigesEreignisBase { Id = 8, Typ = (byte)ScxNotificationType.NotificationIncomingOrder, Severity = (byte)ScxNotificationSeverity.Warning, EntityId = 44, Referenz = "B-8", Meldung = "Neu" });
            Liefert("Kaufland", "Otto");
            var liste = new MarktplatzVerwaltungDatasource().ScxDatasource.ScxWichtigeEreignisse;
            var gelesen = new List<int>();
            using (var form = new Form())
            {
                var control = new SCXWichtigeEreignisseControl { Dock = DockStyle.Fill };
                control.ActionAlsGelesenMarkieren.Run += (sender, e) => gelesen.AddRange(e.Element.Select(ereignis => ereignis.Id));
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                liste.Resume(true);
                T Feld<T>(string name) => (T)typeof(SCXWichtigeEreignisseControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var zeilen = Feld<DataListView>("lvEreignisse");
                Warten(() => zeilen.Items.Count == 2);
                Assert.That(_abfragen.First(a => a.Sql.Contains("FROM SCX.tNotification")).Sql, Does.Contain("AS Meldung ORDER BY"), "no criterion");

                // The read event without a record: nothing to mark, nothing to open.
                zeilen.SelectedItems.Clear();
                Warten(() => !Feld<Button>("btnDetailsOeffnen").Enabled);
                gelesen.Clear();
                zeilen.Items.Cast<ListViewItem>().Single(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text == "B-7")).Selected = true;
                Warten(() => Feld<Button>("btnDetailsOeffnen").Enabled);
                Assert.That((Feld<Button>("btnOpen").Enabled, string.Join(",", gelesen)), Is.EqualTo((false, "")));

                // The unread event of an order is marked read when chosen, and may be opened.
                zeilen.SelectedItems.Clear();
                zeilen.Items.Cast<ListViewItem>().Single(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text == "B-8")).Selected = true;
                Warten(() => gelesen.Count > 0);
                Assert.That(gelesen, Is.EqualTo(new[] { 8 }));
                Assert.That(Feld<Button>("btnOpen").Enabled, Is.True);

                // The filter bar's choices reach the query as parameters.
                var filter = liste.Filter;
                var filterBar = Feld<SCXWichtigeEreignisseFilterControl>("scxWichtigeEreignisseFilterControl");
                Assert.That(filterBar.ScxChannels.Cast<string>(), Is.EqualTo(new[] { "Kaufland", "Otto" }));
                filter.Channel = "Otto";
                filter.Severity = ScxNotificationSeverity.Error;
                filter.Suchtext = "B-";
                liste.GetData().ToList();
                var abfrage = _abfragen.Last();
                Assert.That(abfrage.Sql, Does.Contain("WHERE tShopScx.cChannel = @p0 AND tNotification.nSeverity = @p1 AND (tNotification.cReferenz LIKE @p2 OR Meldung.cNachricht LIKE @p2)"));
                Assert.That(abfrage.Werte.Values, Is.EqualTo(new object[] { "Otto", (byte)ScxNotificationSeverity.Error, "%B-%" }));
            }
        }

        [Test]
        public void SCXAngeboteControl_ShowsTheOffers_ItsFilterBarOffersTheShopsChannelsAndSellers_AndItsChoicesReachTheQueryAsParameters()
        {
            Liefert(new SCXAngeboteBase { Id = 4, kOffer = 4, SKU = "SKU-4", Channel = "Kaufland", Status = (byte)ScxAngebotStatus.Liste });
            Liefert<ScxAngeboteFehlerBase>();
            DB.Verbindung = () => new FakeConnection((sql, p) => sql.Contains("DISTINCT tShopScx.cChannel") ? Namen("Kaufland", "Otto") : sql.Contains("JOIN dbo.tShop ON") ? Namen("Shop A") : null);
            (string Sql, Dictionary<string, object> Werte) Angebotsabfrage()
            {
                lock (_abfragen)
                    return _abfragen.Last(a => a.Sql.Contains("AS KundenGruppeId"));
            }

            var liste = new MarktplatzVerwaltungDatasource().ScxDatasource.ScxAngebote;
            using (var form = new Form())
            {
                var control = new SCXAngeboteControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                liste.Resume(true);
                T Feld<T>(object von, string name) => (T)von.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(von);
                Warten(() => Feld<DataListView>(control, "lvAngebote").Items.Count == 1);

                var filterBar = Feld<SCXAngeboteFilterControl>(control, "_scxAngeboteFilterControl");
                Assert.That((filterBar.ChannelList.Cast<string>(), filterBar.SellerList.Cast<string>()), Is.EqualTo((new[] { "Kaufland", "Otto" }, new[] { "Shop A" })));
                Assert.That((filterBar.Channel, filterBar.Seller, filterBar.DataSource.StatusForBinding), Is.EqualTo((null as object, null as object, null as object)), "none chosen");

                // Chosen in the bar's boxes, as a user does.
                filterBar.Channel = "Otto";
                filterBar.Seller = "Shop A";
                filterBar.Angebotstyp = ScxAngebotType.Fremdangebot;
                filterBar.Status = ScxAngebotStatus.Error;
                Warten(() => Angebotsabfrage().Werte.Count == 3);
                var abfrage = Angebotsabfrage();
                Assert.That(abfrage.Sql, Does.Contain("WHERE tExternOffer.kOffer IS NOT NULL AND tShopScx.cChannel = @cChannel AND tShop.cName = @cSeller AND tOffer.nStatus = @nFilterStatus"));
                Assert.That(abfrage.Werte, Is.EqualTo(new Dictionary<string, object> { ["@cChannel"] = "Otto", ["@cSeller"] = "Shop A", ["@nFilterStatus"] = (byte)ScxAngebotStatus.Error }));

                // The own offers, then the bar's clear button: all offers again.
                filterBar.Angebotstyp = ScxAngebotType.Angebot;
                Warten(() => Angebotsabfrage().Sql.Contains("tExternOffer.kOffer IS NULL"));
                Feld<Button>(filterBar, "buttonClear").PerformClick();
                Warten(() => !Angebotsabfrage().Sql.Contains("WHERE"));
                Assert.That(Angebotsabfrage().Sql, Does.Not.Contain("WHERE"));
                Assert.That(filterBar.Channel, Is.Null);
            }
        }

        [Test]
        public void SCXAngeboteControl_ShowsTheChosenOffersPricesByQuantity_FromTheCoresPriceService()
        {
            Liefert(new SCXAngeboteBase { Id = 4, kOffer = 4, SKU = "SKU-4", Waehrung = "EUR", Status = (byte)ScxAngebotStatus.Liste });
            Liefert<ScxAngeboteFehlerBase>();
            var preisAbfragen = new List<(string Sql, object Angebot)>();
            _verbindung.Query<OfferPriceDetailEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                lock (preisAbfragen)
                    preisAbfragen.Add((call.ArgAt<string>(0), call.ArgAt<object>(1).GetType().GetProperty("kOffer").GetValue(call.ArgAt<object>(1))));
                return new List<OfferPriceDetailEntity>
                {
                    new OfferPriceDetailEntity { Quantity = 0, CurrentPrice = 12.5m, LastPrice = 11m, LastPriceDateUtc = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc) },
                    new OfferPriceDetailEntity { Quantity = 5, CurrentPrice = 10m }
                };
            });
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new VerbindungsModul(() => _verbindung) });
            try
            {
                var liste = new MarktplatzVerwaltungDatasource().ScxDatasource.ScxAngebote;
                using (var form = new Form())
                {
                    var control = new SCXAngeboteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = liste;
                    liste.Resume(true);
                    T Feld<T>(object von, string name) => (T)von.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(von);
                    var preise = Feld<Control>(control, "flpPricedetails");

                    // The list chooses its first offer; its prices come in one column each.
                    Warten(() => preise.Controls.Count == 2);
                    Assert.That(preisAbfragen.First().Sql, Does.Contain("FROM SCX.tOffer").And.Contain("WHERE tOffer.kOffer = @kOffer"));
                    Assert.That(preisAbfragen.Select(a => a.Angebot).Distinct(), Is.EqualTo(new object[] { 4L }));
                    string Texte(Control spalte) => string.Join("|", new[] { "lblCurrentPrice", "lblLastPrice", "lblQuantity" }.Select(name => Feld<Label>(spalte, name).Text));
                    Assert.That(preise.Controls.Cast<Control>().Select(Texte).Distinct(), Is.EqualTo(new[] { 12.5m.ToString("N2") + " EUR|" + 11m.ToString("N2") + " EUR|0", 10m.ToString("N2") + " EUR||5" }));
                }
            }
            finally
            {
                DiContainer.Instance.LoadModules(new[] { new VerbindungsModul(() => DbConnectionManager.Current.GetDatabaseConnection()) });
            }
        }

        private static System.Data.DataTable Namen(params string[] namen)
        {
            var tabelle = new System.Data.DataTable();
            tabelle.Columns.Add("cName", typeof(string));
            foreach (var name in namen)
                tabelle.Rows.Add(name);
            return tabelle;
        }

        private sealed class VerbindungsModul : ModuleBase
        {
            private readonly Func<IDatabaseConnection> _connectionFactory;

            public VerbindungsModul(Func<IDatabaseConnection> connectionFactory) => _connectionFactory = connectionFactory;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_connectionFactory);
        }

        [Test]
        public void ScxNotificationService_FromTheCoresContainer_MarksTheChosenEventsRead_AndDeletesThemWithTheirDetails()
        {
            var befehle = new List<(string Sql, int Ereignis)>();
            _verbindung.BeginBatch().Returns(_verbindung);
            _verbindung.When(v => v.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call => befehle.Add((call.ArgAt<string>(0), (int)call.ArgAt<object>(1).GetType().GetProperty("kNotification").GetValue(call.ArgAt<object>(1)))));
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new VerbindungsModul(() => _verbindung) });
            try
            {
                var service = DiContainer.Instance.GetInstance<IScxNotificationService>();

                service.AlsGelesenSetzen(new[] { new ScxNotificationKey(8), new ScxNotificationKey(9) });
                Assert.That(befehle, Is.EqualTo(new[] { ("UPDATE SCX.tNotification SET nGelesen = 1 WHERE kNotification = @kNotification", 8), ("UPDATE SCX.tNotification SET nGelesen = 1 WHERE kNotification = @kNotification", 9) }));

                befehle.Clear();
                service.DeleteById(new[] { new ScxNotificationKey(7) });
                Assert.That(befehle.Select(b => b.Sql.Split(' ')[2] + " " + b.Ereignis), Is.EqualTo(new[] { "SCX.tNotificationDetail 7", "SCX.tNotification 7" }));

                service.DeleteById(Enumerable.Empty<ScxNotificationKey>());
                Assert.That(befehle.Count, Is.EqualTo(2), "nothing chosen, nothing written");
            }
            finally
            {
                // The program's own connections again for the fixtures after this one (the core starts only once).
                DiContainer.Instance.LoadModules(new[] { new VerbindungsModul(() => DbConnectionManager.Current.GetDatabaseConnection()) });
            }
        }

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
