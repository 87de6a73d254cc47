/*
 * Drives the SCX sync dialog and the order step of one seller shop against substitutes and
 * scripted answers. SetUp points DB.DatabaseConnectionFactory and DbConnectionExtensionsType at
 * the NSubstitute connection _sql, which answers the shop list, the unique-session MERGE and the
 * log session and records what it runs in _gesendet. DbConnectionManager and DB.Verbindung get the
 * FakeConnection _fake, which answers the rights query; SetUp then runs the Wawi start and loads
 * TestModule, so the container hands out the substituted message service and seller API client.
 * The dialog tests go through Abgleichen, whose timer starts and closes the modal dialog. The
 * order step tests call BestellungenAbgleichen, which runs shop 3's queue on a fresh
 * FakeConnection shaped by the answer fields, and TearDown puts every factory and the container
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.ApplicationServices.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals;
using CYLATRO.Wawi.Sync.Core.Domain.Scx;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Sync.Core.Services.Scx.Queue;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.OnlineshopAbgleich;
using melveFen.Forms.SCX;
using melveFen.WawiKern;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using talteNor.Actions;
using DokumentTyp = CYLATRO.Data.Contracts.TransferObjects.Verkauf.DokumentTyp;
using ScxOrderInvoiceEvent = CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderInvoiceEvent;

namespace melveFen.Tests
{
    /// <summary>
    /// The SCX sync dialog (<see cref="ScxAbgleichController" />, started by its <c>Run</c> as the platform sync starts it) on
    /// the start's container and a faked database: a run syncs the SCX seller shops alone, holds the SCX session, resets the
    /// last event's time and writes its SCX log session; while another computer syncs it waits; without the right it tells why
    /// and starts nothing.
    /// </summary>
    [TestFixture]
    public class ScxAbgleichTests
    {
        /// <summary>
        /// Answers the rights query with the rights in _rechte and every other statement with null.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// The substitute handed out by both database-connection factories. Its MERGE, log-session
        /// insert and ExecuteNonQuery calls are written to _gesendet through Merke.
        /// </summary>
        private IDatabaseConnection _sql;
        private Verbindungsstand _stand;
        /// <summary>
        /// The factories found at set-up; TearDown puts them back.
        /// </summary>
        private Func<string, IDatabaseConnection> _dbFactory;
        private Func<SqlConnection, IDatabaseConnection> _sqlFactory;
        private Func<string, DbConnection> _managerFactory;
        /// <summary>
        /// The rights the rights query returns for the user. SetUp grants ScxAbgleich, and the
        /// no-right test empties the array.
        /// </summary>
        private BenutzerRecht[] _rechte;
        private IMessageWindowService _messages;
        /// <summary>
        /// Each statement the _sql substitute ran, with its parameter object. It is written from
        /// the substitutes' callbacks and read by Gesendet, both under a lock on the list.
        /// </summary>
        private readonly List<(string Sql, object Werte)> _gesendet = new List<(string, object)>();

        private IScxSellerApiClient _client;
        /// <summary>
        /// When true, a COUNT over SCX.tOrder answers 1, so the channel's order counts as already
        /// held.
        /// </summary>
        private bool _bestellungBekannt;
        /// <summary>
        /// The answers of BestellungenAbgleichen's connection for six lookups: Wawi orders by their
        /// SCX line, waiting orders, order positions, payments, matched articles and the channel's
        /// kept stock. SetUp resets each to null, and each test fills only what its step reads.
        /// </summary>
        private DataTable _auftragZeilen;
        private DataTable _wartendeAuftraege;
        private DataTable _positionen;
        private DataTable _zahlungen;
        private DataTable _artikel;
        private DataTable _lagerbestand;
        /// <summary>
        /// The value of the shop row's nRemainingQuantitySupported column.
        /// </summary>
        private bool _restmengen;
        /// <summary>
        /// Asked first for every statement of BestellungenAbgleichen's connection. A non-null table
        /// from it wins over the built-in answers, and an exception from it makes that statement
        /// fail.
        /// </summary>
        private Func<string, DataTable> _weitereAntworten;

        /// <summary>
        /// Registers the given message service and seller API client as singletons. SetUp loads it
        /// with substitutes; TearDown loads the platform's own message service and a new client, so
        /// later fixtures do not inherit this fixture's substitutes.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;
            private readonly IScxSellerApiClient _client;

            public TestModule(IMessageWindowService messages, IScxSellerApiClient client)
            {
                _messages = messages;
                _client = client;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
                typeRegistrar.AddSingleton(_client);
            }
        }

        [SetUp]
        public void SetUp()
        {
            // A new Verbindungsstand for each test; TearDown calls its Zuruecksetzen.
            _stand = new Verbindungsstand();
            // _gesendet and the answer fields are reset, because NUnit keeps one fixture instance
            // for all its tests.
            _gesendet.Clear();
            _bestellungBekannt = false;
            _auftragZeilen = null;
            _wartendeAuftraege = null;
            _positionen = null;
            _zahlungen = null;
            _artikel = null;
            _lagerbestand = null;
            _restmengen = false;
            _weitereAntworten = null;
            // The three factories are kept before SetUp replaces them below.
            _dbFactory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            _managerFactory = DbConnectionManager.ConnectionFactory;
            _rechte = new[] { BenutzerRecht.ScxAbgleich };
            // Only the rights query gets rows, built from _rechte when the query runs. A test can
            // therefore change _rechte after SetUp.
            _fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    foreach (var recht in _rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                return null;
            });
            // Calls not set up below return NSubstitute's defaults, such as 0 for
            // ExecuteScalar<int> and an empty result or null for other queries.
            _sql = Substitute.For<IDatabaseConnection>();
            // The shops: one SCX seller, one dbeS shop.
            _sql.Query<ShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<ShopEntity>
            {
                new ShopEntity { ShopId = 3, Name = "Seller A", ShopTyp = ShopTyp.SCX },
                new ShopEntity { ShopId = 4, Name = "Webshop", ShopTyp = ShopTyp.DBES }
            });
            // A non-zero key from the MERGE means the unique session was taken; 7 here. The
            // parameters are recorded under MERGE, so Gesendet finds them whatever whitespace the
            // SQL starts with.
            _sql.ExecuteScalar<int>(Arg.Is<string>(sql => sql.TrimStart().StartsWith("MERGE dbo.tUniqueSession")), Arg.Do<object>(p => Merke("MERGE", p)), Arg.Any<int?>()).Returns(7);
            // The new log session's key, 41, which every SCX log entry of the run must carry.
            _sql.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO Sync.tLogsitzung")), Arg.Do<object>(p => Merke("INSERT INTO Sync.tLogsitzung", p)), Arg.Any<int?>()).Returns(41);
            // Arg.Do<string> with an empty action matches any SQL. The Returns callback records
            // the statement and reports one affected row.
            _sql.ExecuteNonQuery(Arg.Do<string>(_ => { }), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                Merke(call.ArgAt<string>(0), call.ArgAt<object>(1));
                return 1;
            });
            // From here on, both database-connection factories hand out _sql, and the connection
            // manager hands out _fake.
            DB.DatabaseConnectionFactory = _ => _sql;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _sql;
            DbConnectionManager.ConnectionFactory = _ => _fake;
            // Connection settings the start reads. The factories set above decide which connection
            // is actually handed out.
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DB.Verbindung = () => _fake;
            // User 5, whom the log session records as kBenutzer.
            DB.kAngemeldeterBenutzer = 5;
            // Rights cached by an earlier test are dropped, so they are read again from _fake.
            Rechte.Instance.ClearRechte();
            _messages = Substitute.For<IMessageWindowService>();
            _client = Substitute.For<IScxSellerApiClient>();
            // Every event list is empty by default. A step only processes the events a test
            // scripts for shop 3.
            _client.GetChannelOrderEvents(default, default).ReturnsForAnyArgs(new List<ScxChannelOrderEvent>());
            _client.GetOrderStatusUpdateEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderStatusUpdateEvent>());
            _client.GetOrderCancellationRequestEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderCancellationRequestEvent>());
            _client.GetOrderCancellationDeniedEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderCancellationDeniedEvent>());
            _client.GetOrderReturnEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderReturnEvent>());
            _client.GetOrderReturnProcessingResultEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderReturnProcessingResultEvent>());
            _client.GetOrderAddressUpdateEvents(default, default).ReturnsForAnyArgs(new List<ScxOrderAddressUpdateEvent>());
            // The start builds the container, and the test module is loaded after it.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages, _client) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _dbFactory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            DbConnectionManager.ConnectionFactory = _managerFactory;
            Rechte.Instance.ClearRechte();
            // Puts the platform's own message service and a new seller API client into the
            // container in place of the substitutes.
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService(), new ScxSellerApi.ScxSellerApiClient()) });
            _stand.Zuruecksetzen();
        }

        private void Merke(string sql, object werte)
        {
            // Locked because Gesendet reads the same list.
            lock (_gesendet)
                _gesendet.Add((sql, werte));
        }

        /// <summary>
        /// Returns the parameter objects of the statements whose SQL, without leading whitespace,
        /// starts with anfang. The comparison is ordinal, so it is case-sensitive.
        /// </summary>
        private List<object> Gesendet(string anfang)
        {
            lock (_gesendet)
                return _gesendet.Where(s => s.Sql.TrimStart().StartsWith(anfang, StringComparison.Ordinal)).Select(s => s.Werte).ToList();
        }

        /// <summary>
        /// Reads a property of an anonymous parameter object by reflection. An unknown name makes
        /// GetProperty return null, and the call then throws NullReferenceException.
        /// </summary>
        private static object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);

        /// <summary>Runs the dialog (or what opens it): once shown, starts the sync, waits until its log session is closed, and closes it.</summary>
        private ScxAbgleichForm Abgleichen(Func<bool> fertig, Action starten = null)
        {
            // Set on the first tick that finds the dialog visible; later ticks only wait for
            // fertig.
            ScxAbgleichForm gezeigt = null;
            // A Windows Forms timer, so its ticks run on the UI thread inside the loop of the
            // modal dialog.
            var zeit = new Timer { Interval = 100 };
            zeit.Tick += (_, _) =>
            {
                // Only a visible ScxAbgleichForm counts; until Run shows it, ticks do nothing.
                var dialog = Application.OpenForms.OfType<ScxAbgleichForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                if (gezeigt == null)
                {
                    // The first sighting starts the sync through the dialog's StartAction and
                    // returns, so fertig is first checked on the next tick.
                    gezeigt = dialog;
                    ((BaseAction)dialog.StartAction).Fire();
                    return;
                }
                // Stops the timer before closing, so no later tick fires CloseAction a second
                // time.
                if (fertig())
                {
                    zeit.Stop();
                    ((BaseAction)dialog.CloseAction).Fire();
                }
            };
            // Run shows the dialog modally and blocks until it closes; meanwhile the timer ticks
            // in its loop.
            zeit.Start();
            try
            {
                (starten ?? ScxAbgleichController.Run)();
            }
            finally
            {
                zeit.Dispose();
            }
            // null if the dialog never became visible.
            return gezeigt;
        }

        /// <summary>
        /// The closing update of the log session (UPDATE Sync.tLogsitzung) marks the end of the
        /// run, and only then is the dialog closed.
        /// </summary>
        [Test]
        public void Run_SyncsTheScxSellersAlone_InTheScxSession_AfterResettingTheLastEvent_AndLogsTheRunAsAnScxSession()
        {
            var dialog = Abgleichen(() => Gesendet("UPDATE Sync.tLogsitzung").Any());

            Assert.That(dialog, Is.Not.Null);
            // Only the SCX seller is offered and synced; it ends as done.
            var seller = dialog.DataSource.SellerUserDataSource.GetData().Single();
            // Shop 4, of type DBES, is not offered; the only seller is shop 3.
            Assert.That(seller.Id, Is.EqualTo(3));
            Assert.That(seller.AbgleichStatus, Is.EqualTo(OnlineshopAbgleichStatus.Abgeschlossen));
            // The run held the database-wide SCX session and gave it back.
            var sitzung = ((SqlParameter[])Gesendet("MERGE").Single()).ToDictionary(p => p.ParameterName, p => p.Value);
            // The MERGE's parameters arrive as a SqlParameter array and are turned into a map from
            // name to value.
            Assert.That(sitzung["@cContext"], Is.EqualTo("ScxAbgleich"));
            // One DELETE gives the unique session back after the run.
            Assert.That(Gesendet("DELETE FROM dbo.tUniqueSession"), Has.Count.EqualTo(1));
            // Before the run, the last SCX event's time is forgotten, so all events SCX holds are asked for.
            Assert.That(_fake.Sent("DELETE FROM dbo.tOptions WHERE cKey = @cKey").Single().Values, Has.Member("ScxLastEventTimestamp"));
            // The run's log is a session of kind SCX (8) for the logged-in user; the seller's entries carry its shop; it ends successful.
            var logsitzung = Gesendet("INSERT INTO Sync.tLogsitzung").Single();
            // The session is of type 8 for user 5, who was set as the logged-in user in SetUp.
            Assert.That(Wert(logsitzung, "nTyp"), Is.EqualTo(8));
            Assert.That(Wert(logsitzung, "kBenutzer"), Is.EqualTo(5));
            var eintraege = Gesendet("INSERT INTO SCX.tLogeintrag");
            // Every entry carries 41, the key of this run's session insert.
            Assert.That(eintraege.Select(e => Wert(e, "kLogsitzung")).Distinct(), Is.EqualTo(new object[] { 41 }));
            // The start entry of the seller is written with kShop 0, and the completion entry with
            // shop 3.
            Assert.That(eintraege.Where(e => (string)Wert(e, "cMeldung") == "Starte Abgleich: Seller A").Select(e => Wert(e, "kShop")), Is.EqualTo(new object[] { 0 }));
            Assert.That(eintraege.Where(e => (string)Wert(e, "cMeldung") == "Abgleich abgeschlossen").Select(e => Wert(e, "kShop")), Has.Member(3));
            var ende = Gesendet("UPDATE Sync.tLogsitzung").Single();
            // The session is closed with nStatus 16, and no message window was shown during the
            // run.
            Assert.That(Wert(ende, "nStatus"), Is.EqualTo(16));
            _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(bool));
        }

        /// <summary>
        /// Returns(0, 7) answers the first MERGE with 0 and every later one with 7, NSubstitute
        /// repeating the last value. So the sync waits once and then gets the session.
        /// </summary>
        [Test]
        public void Run_WhileAnotherComputerSyncs_SaysWhichOnceInTheLog_AndSyncsWhenTheSessionIsFree()
        {
            // The first try finds the SCX session taken (the MERGE outputs no key), the next one, 15 seconds on, gets it.
            _sql.ExecuteScalar<int>(Arg.Is<string>(sql => sql.TrimStart().StartsWith("MERGE dbo.tUniqueSession")), Arg.Any<object>(), Arg.Any<int?>()).Returns(0, 7);
            // The query for the session's holder records its parameters under its own key and
            // names the holder's computer.
            _sql.ExecuteScalar<string>(Arg.Is<string>(sql => sql.Contains("FROM dbo.tUniqueSession")), Arg.Do<object>(p => Merke("SELECT tUniqueSession.cRechnername", p)), Arg.Any<int?>()).Returns("KASSE-2");

            Abgleichen(() => Gesendet("UPDATE Sync.tLogsitzung").Any());

            // Two tries: refused, then taken.
            Assert.That(Gesendet("MERGE"), Has.Count.EqualTo(2));
            // The holder is looked up for the same ScxAbgleich context the MERGE uses.
            Assert.That(Wert(Gesendet("SELECT tUniqueSession.cRechnername").Single(), "Context"), Is.EqualTo("ScxAbgleich"));
            var eintraege = Gesendet("INSERT INTO SCX.tLogeintrag").Select(e => (string)Wert(e, "cMeldung")).ToList();
            // The note about the other computer is logged once, not once per retry.
            Assert.That(eintraege.Count(e => e.StartsWith("Der Abgleich läuft gerade auf dem Rechner KASSE-2.")), Is.EqualTo(1));
            // Once the session is free, the seller is synced as usual.
            Assert.That(eintraege, Has.Member("Starte Abgleich: Seller A"));
        }

        [Test]
        public void Run_WithoutTheScxSyncRight_SaysWhy_AndStartsNoSessionAndNoLog()
        {
            // With no rights, the rights query returns no rows.
            _rechte = new BenutzerRecht[0];

            // fertig is true at once, so the dialog is closed on the tick after the start.
            Abgleichen(() => true);

            // The message is shown exactly once, with false as its second argument.
            _messages.Received(1).ShowMessage("Ihnen fehlt das Recht, den SCX-Abgleich zu starten.", false);
            Assert.That(Gesendet("MERGE"), Is.Empty);
            Assert.That(Gesendet("INSERT INTO Sync.tLogsitzung"), Is.Empty);
            // Not even the last event's time is reset without the right.
            Assert.That(_fake.Sent("DELETE FROM dbo.tOptions"), Is.Empty);
        }

        /// <summary>
        /// Every SELECT TOP 0 of the order step gets one table with all these columns, typed
        /// string, whatever table it names. The asserts therefore read amounts with
        /// Convert.ToDecimal and the invariant culture, which accepts a number or its text.
        /// </summary>
        private static readonly string[] Spalten =
        {
            "kKunde", "cKundenNr", "kKundenGruppe", "cMail", "cLand", "cISO", "kAdresse", "cVorname", "cName", "cStrasse", "cPLZ", "cOrt", "nTyp",
            "cHerkunft", "kSprache", "kAuftrag", "cAuftragsNr", "kFirma", "cWaehrung", "nType", "kVersandArt", "cExterneAuftragsnummer",
            "kAuftragPosition", "kArtikel", "cArtNr", "fAnzahl", "fVkNetto", "fMwSt", "fVkNettoGesamt", "fVkBruttoGesamt", "cHinweis", "kBestellung",
            "kZahlung", "fBetrag", "cExternalTransactionId", "dDatum", "kZahlungsart", "kBenutzer", "nZahlungstyp",
            "kAuftragAttribut", "kAttribut", "cWertVarchar", "nWertInt", "fWertDecimal", "dWertDateTime", "kLieferschein", "dVersendet", "nPending"
        };

        /// <summary>
        /// One channel order event E-1 for ORD-1 with one line OI-1: 2 pieces at 11.90 gross, 23.80
        /// in total, 19 % tax, and a SKU that no article answer matches. The currency goes through
        /// as given, so tests can pass lower case or null.
        /// </summary>
        private static ScxChannelOrderEvent Bestellung(string currency) => new ScxChannelOrderEvent
        {
            EventId = "E-1", OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", Currency = currency, OrderStatus = "ACCEPTED", Language = "de",
            Buyer = new ScxOrderBuyer { Email = "anna@example.org" },
            BillingAddress = new ScxAddress { FirstName = "Anna", LastName = "Schmidt", Street = "Hauptstr.", HouseNumber = "1", Postcode = "10115", City = "Berlin", Country = "DE" },
            OrderItems = new List<ScxOrderItem>
            {
                new ScxOrderItem { OrderItemId = "OI-1", Type = "ITEM", Sku = "UNBEKANNT", Title = "Tasse", Quantity = 2, GrossPrice = 11.90m, Total = 23.80m, TaxPercent = 19m }
            }
        };

        /// <summary>
        /// Runs the order step of the seller shop 3 as the dialog runs a seller (its queue from <see cref="ScxQueueFactory" />, run by
        /// <see cref="ScxAbgleichService" />) on a faked database that holds the seller shop (KAUFLAND, seller S-1) and the Wawi's data
        /// an order takes; the record layer's tables have the columns of <see cref="Spalten" />.
        /// </summary>
        private FakeConnection BestellungenAbgleichen()
        {
            // The record layer keeps each table's columns in the static dSpaltenJeTabelle. It is
            // emptied so that columns are read from this connection's TOP 0 answers, and refilled
            // in finally from the copy taken first.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var vorher = new System.Collections.Hashtable(spalten);
            lock (spalten)
                spalten.Clear();
            // Branch order matters: the first branch that matches wins.
            var fake = new FakeConnection((sql, p) =>
            {
                // Per-test answers come first. An answer function that throws makes that statement
                // fail.
                var weitere = _weitereAntworten?.Invoke(sql);
                if (weitere != null)
                    return weitere;
                // This check comes before the tShopScx branch, which a TOP 0 on that table would
                // otherwise match.
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in Spalten)
                        tabelle.Columns.Add(spalte, typeof(string));
                    return tabelle;
                }
                // The invoice-document transfer query gets no rows.
                if (sql.Contains("nInvoiceDocumentTransferType"))
                    return null;
                if (sql.StartsWith("SELECT tAuftrag.cExterneAuftragsnummer, tOrderItem.cOrderItemId", StringComparison.Ordinal))
                    return _auftragZeilen;
                if (sql.Contains("FROM dbo.tArtikel\nWHERE tArtikel.cArtNr IN") || sql.StartsWith("SELECT tArtikel.kArtikel,\n\tCASE WHEN tArtikel.nIstVater", StringComparison.Ordinal))
                    return _artikel;
                if (sql.StartsWith("SELECT kLagerbestandShop, kShop, cArtNr, fAnzahl, dBestandsdatum FROM dbo.tLagerbestandShop", StringComparison.Ordinal))
                    return _lagerbestand;
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                    return _positionen;
                if (sql.StartsWith("SELECT * FROM tZahlung WHERE kBestellung", StringComparison.Ordinal))
                    return _zahlungen;
                if (sql.StartsWith("SELECT tAuftrag.cExterneAuftragsnummer, tAuftrag.kAuftrag, CAST(tAuftrag.nPending", StringComparison.Ordinal))
                    return _wartendeAuftraege;
                // Delivery note 91 and shipment 92 are the keys the delivery tests expect.
                if (sql.StartsWith("EXEC dbo.spLieferscheinErstellen", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferschein", 91);
                if (sql.StartsWith("INSERT INTO tVersand (", StringComparison.Ordinal))
                    return FakeConnection.Row("kVersand", 92);
                // Any statement about tShopScx gets seller shop 3 of firm 1, with channel and
                // seller id. nRemainingQuantitySupported follows _restmengen.
                if (sql.Contains("tShopScx"))
                    return FakeConnection.Row("kShop", 3, "cChannel", "KAUFLAND", "cSellerId", "S-1", "cChannelDisplayName", "Kaufland", "kFirma", 1, "nRemainingQuantitySupported", _restmengen);
                // One currency, mapped from EUR with factor 1 and marked as standard.
                if (sql.Contains("tWaehrung"))
                    return FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR", "fFaktor", 1.0, "nStandard", 1);
                if (sql.Contains("tVersandartSprache"))
                    return null;
                if (sql.Contains("tversandart") || sql.Contains("tVersandArt"))
                    return FakeConnection.Row("kVersandArt", 6, "cName", "DHL Paket", "nPrioritaet", 0, "fEKPreis", 0.0);
                if (sql.Contains("tSpracheUsed"))
                    return FakeConnection.Row("kSprache", 1, "cISO", "ger", "nStandard", 1);
                if (sql.Contains("FROM tKundenGruppe"))
                    return FakeConnection.Row("kKundenGruppe", 2);
                // A count is 1 only over SCX.tOrder and only when _bestellungBekannt is set; every
                // other count is 0.
                if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", _bestellungBekannt && sql.Contains("FROM SCX.tOrder") ? 1 : 0);
                // Must come before the general FROM tFirma branch, which this statement would
                // match as well.
                if (sql.StartsWith("SELECT tLand.cISO, tFirma.cUSTID FROM tFirma", StringComparison.Ordinal))
                    return FakeConnection.Row("cISO", "DE", "cUSTID", "DE123456789");
                if (sql.Contains("FROM tFirma"))
                    return FakeConnection.Row("kFirma", 1, "cName", "Muster GmbH", "cLandISO", "DE");
                // New keys: customer 11, address 12, order 21, position 31. The asserts tie later
                // writes to these numbers.
                if (sql.StartsWith("INSERT INTO tKunde", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 11);
                if (sql.StartsWith("INSERT INTO tAdresse", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 12);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 21);
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 31);
                // Loading an order always gives order 21 with number AU-21 for ORD-1.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftrag", 21, "cAuftragsNr", "AU-21", "cExterneAuftragsnummer", "ORD-1", "kFirma", 1, "nType", 1, "kZahlungsart", 4);
                // The SCX order insert gets key 51, whether its column list starts on a new line
                // or after a space.
                if (sql.StartsWith("INSERT INTO SCX.tOrder\n", StringComparison.Ordinal) || sql.StartsWith("INSERT INTO SCX.tOrder (", StringComparison.Ordinal))
                    return FakeConnection.Row("kOrder", 51);
                // The attribute lookup finds attribute 14, which the old-device pickup test
                // expects on order 21.
                if (sql.StartsWith("SELECT TOP 1 tAttribut.kAttribut", StringComparison.Ordinal))
                    return FakeConnection.Row("kAttribut", 14, "cGruppeName", "Altgeraet");
                if (sql.StartsWith("INSERT INTO Verkauf.tAuftragAttribut (", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 41);
                if (sql.StartsWith("INSERT INTO tZahlung", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 81);
                // The open amount is 0 when any parameter equals 22, and 23.80 otherwise, the full
                // value of Bestellung's line.
                if (sql.StartsWith("SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl", StringComparison.Ordinal))
                    return FakeConnection.Row("fOffen", p.Values.Contains(22) ? 0m : 23.80m); // order 22 is paid
                if (sql.StartsWith("INSERT INTO SCX.tNotification (", StringComparison.Ordinal))
                    return FakeConnection.Row("kNotification", 61);
                if (sql.StartsWith("INSERT INTO [SCX].[tOrderCancellationEvent] (", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 71);
                return null;
            });
            // All three connection routes the step may take reach this connection now;
            // DbConnectionExtensionsType wraps whatever connection it is given.
            DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DbConnectionExtensionsType.DatabaseConnectionFactory = verbindung => new DatabaseConnection(verbindung, true);
            try
            {
                // Shop 3's sync queue, with a logger substitute.
                var queue = ScxQueueFactory.CreateScxAbgleichQueue(new SqlConnection("Data Source=fake;Initial Catalog=eazybusiness"), Substitute.For<IScxLogger>(), 3);
                // The queue's step information is added to the shared list before the service
                // runs.
                queue.Context.StepInformationService.ShareableStepInformations.AddRange(queue.GetSyncStepInformations());
                // Runs without taking the unique session. Wait blocks until the steps finish and
                // rethrows a failure of the run as AggregateException.
                new ScxAbgleichService(queue, queue.Context).RunWithoutSessionTokenAsync(System.Threading.CancellationToken.None).Wait();
                return fake;
            }
            finally
            {
                // Puts back the columns known before, under the same lock, so other tests keep
                // them.
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }

        /// <summary>
        /// Finds the one parameter whose name, without a leading @, equals name. Single throws when
        /// there is none or more than one.
        /// </summary>
        private static object Parameter(IDictionary<string, object> werte, string name) => werte.Single(w => w.Key.TrimStart('@') == name).Value;

        [Test]
        public void OrderStep_CreatesTheOrderThatScxHandsOut_KeepsItBesideTheWawisOrder_AndAcknowledgesItsEvent()
        {
            // The currency is given in lower case while the currency answer maps EUR, and the
            // order is still created.
            var bestellung = Bestellung("eur");
            bestellung.Note = "Bitte klingeln";
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });

            var fake = BestellungenAbgleichen();

            // The Wawi's order: the channel's order number, its unmatched line as a free position named as on the channel.
            Assert.That(fake.Inserted("Verkauf.tAuftrag", "cExterneAuftragsnummer"), Is.EqualTo("ORD-1"));
            // The SKU matches no article, so the position takes the channel line's title.
            Assert.That(fake.Inserted("Verkauf.tAuftragPosition", "cName"), Is.EqualTo("Tasse"));
            // The SCX order beside it, with its line tied to the saved position.
            var order = fake.Sent("INSERT INTO SCX.tOrder (").Single();
            // The SCX order points at Wawi order 21, the key of the order insert.
            Assert.That(Parameter(order, "AuftragId"), Is.EqualTo(21));
            Assert.That(Parameter(order, "SellerId"), Is.EqualTo("S-1"));
            // The channel's note on the order is the Wawi order's note.
            var anmerkung = fake.Sent("UPDATE t SET t.cAnmerkung = @cText").Single();
            // The channel's note is written with the order's key 21 as parameter k0.
            Assert.That(new[] { Parameter(anmerkung, "cText"), Parameter(anmerkung, "k0") }, Is.EqualTo(new object[] { "Bitte klingeln", 21 }));
            var item = fake.Sent("INSERT INTO SCX.tOrderItem (").Single();
            Assert.That(Parameter(item, "OrderId"), Is.EqualTo(51));
            Assert.That(Parameter(item, "AuftragPositionId"), Is.EqualTo(31));
            Assert.That(Parameter(item, "OrderItemId"), Is.EqualTo("OI-1"));
            // Received(1) with exactly E-1: acknowledged in one call.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-1" })));
        }

        [Test]
        public void OrderStep_AcknowledgesAnOrderThatTheWawiHoldsAlready_WithoutCreatingItAgain()
        {
            // The COUNT over SCX.tOrder now answers 1, so the order counts as held.
            _bestellungBekannt = true;
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { Bestellung("EUR") });

            var fake = BestellungenAbgleichen();

            // No Wawi order and no SCX order is written, yet E-1 is acknowledged.
            Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Empty);
            Assert.That(fake.Sent("INSERT INTO SCX.tOrder ("), Is.Empty);
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-1" })));
        }

        [Test]
        public void OrderStep_BooksThePaymentOfAPaidOrder_WithThePaidLinesAmountAndTheChannelsPaymentReference()
        {
            var bestellung = Bestellung("EUR");
            // The order has a payment reference, and its only line is paid.
            bestellung.PaymentReference = "PAY-1";
            bestellung.OrderItems[0].ItemPaymentStatus = "PAID";
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });

            var fake = BestellungenAbgleichen();

            // One payment for order 21: the open amount 23.80 (2 × 11.90) under the channel's
            // reference.
            Assert.That(fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(21));
            // The amount is read through Convert.ToDecimal with the invariant culture, because the
            // columns of this connection are typed string.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(23.80m));
            Assert.That(fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("PAY-1"));
        }

        [Test]
        public void OrderStep_MarksAnOrderWithAnOldDevicesPickupInTheWawisPickupField()
        {
            var bestellung = Bestellung("EUR");
            // The event asks for an old device's pickup.
            bestellung.WeeePickup = true;
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });

            var fake = BestellungenAbgleichen();

            // Attribute 14 from the attribute lookup goes onto order 21.
            Assert.That((fake.Inserted("Verkauf.tAuftragAttribut", "kAuftrag"), fake.Inserted("Verkauf.tAuftragAttribut", "kAttribut")), Is.EqualTo(((object)21, (object)14)));
            // The language row belongs to the new order attribute 41 and holds 1 as nWertInt.
            Assert.That((fake.Inserted("Verkauf.tAuftragAttributSprache", "kAuftragAttribut"), fake.Inserted("Verkauf.tAuftragAttributSprache", "nWertInt")), Is.EqualTo(((object)41, (object)1)));
        }

        [Test]
        public void OrderStep_PutsTheShippedLinesOfTheOrderOnADeliveryNote()
        {
            var bestellung = Bestellung("EUR");
            // A line already SHIPPED when the order arrives is delivered at once.
            bestellung.OrderItems[0].ItemStatus = "SHIPPED";
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });

            var fake = BestellungenAbgleichen();

            Assert.That(Parameter(fake.Sent("EXEC dbo.spLieferscheinErstellen").Single(), "kBestellung"), Is.EqualTo(21));
            var position = fake.Sent("EXEC dbo.spLieferscheinPosErstellen").Single();
            Assert.That(Parameter(position, "kBestellPos"), Is.EqualTo(31));
            // The whole line, 2 pieces of position 31, goes onto the delivery note of order 21.
            Assert.That(Parameter(position, "fAnzahl"), Is.EqualTo(2m));
        }

        [Test]
        public void OrderStep_WritesNoDeliveryNoteLinesAndNoShipment_WhenTheDeliveryNoteCannotBeCreated()
        {
            var bestellung = Bestellung("EUR");
            bestellung.OrderItems[0].ItemStatus = "SHIPPED";
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });
            // The answer function throws for the delivery-note procedure, so creating the note
            // fails; every other statement gets the built-in answers.
            _weitereAntworten = sql => sql.StartsWith("EXEC dbo.spLieferscheinErstellen", StringComparison.Ordinal) ? throw new InvalidOperationException("Lieferschein gesperrt") : (DataTable)null;

            var fake = BestellungenAbgleichen();

            // The procedure was tried exactly once; no line was added and nothing shipped, and the
            // run itself ended without throwing.
            Assert.That(fake.Sent("EXEC dbo.spLieferscheinErstellen"), Has.Count.EqualTo(1));
            Assert.That(fake.Sent("EXEC dbo.spLieferscheinPosErstellen"), Is.Empty);
            Assert.That(fake.Sent("INSERT INTO tVersand ("), Is.Empty);
        }

        [Test]
        public void OrderStep_DropsAnOrderEventWithoutACurrency_WithOneNotice_AndAcknowledgesNothing()
        {
            // The event carries no currency.
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { Bestellung(null) });

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftrag ("), Is.Empty);
            // Exactly one notification, referring to ORD-1 and event E-1.
            var hinweis = fake.Sent("INSERT INTO SCX.tNotification (").Single();
            Assert.That(Parameter(hinweis, "Reference"), Is.EqualTo("ORD-1"));
            Assert.That(Parameter(hinweis, "EventId"), Is.EqualTo("E-1"));
            // The detail row carries one string value, which names the order.
            Assert.That(fake.Sent("INSERT INTO SCX.tNotificationDetail").Single().Values.OfType<string>().Single(), Does.Contain("ORD-1"));
            // Not acknowledged at all.
            _client.DidNotReceiveWithAnyArgs().AcknowledgeEvents(default, default);
        }

        [Test]
        public void OrderStep_WritesTheStatusOfTheLinesThatScxReports_AndAcknowledgesTheStatusUpdate()
        {
            // No Wawi lines are scripted here (_auftragZeilen stays null), yet the status update
            // still writes the SCX order's status and its line's status and ship-from country.
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent>
            {
                new ScxOrderStatusUpdateEvent
                {
                    EventId = "E-2", OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", OrderStatus = "SHIPPED",
                    OrderItems = { new ScxOrderStatusUpdateItem { OrderItemId = "OI-1", ItemStatus = "SHIPPED", PaymentStatus = "PENDING", ShipFromCountry = "DE" } }
                }
            });

            var fake = BestellungenAbgleichen();

            // The SCX order takes the channel's status; its line, found by the channel's line, the line's status and ship-from country.
            Assert.That(Parameter(fake.Sent("UPDATE SCX.tOrder\n").Single(), "OrderStatus"), Is.EqualTo("SHIPPED"));
            var status = fake.Sent("UPDATE SCX.tOrderItem\nSET tOrderItem.cItemStatus").Single();
            Assert.That(Parameter(status, "ItemStatus"), Is.EqualTo("SHIPPED"));
            // itemId0 is the first entry of the line list the update names.
            Assert.That(Parameter(status, "itemId0"), Is.EqualTo("OI-1"));
            var land = fake.Sent("UPDATE SCX.tOrderItem\nSET tOrderItem.cShipFromCountryIso").Single();
            Assert.That(Parameter(land, "ShipFromCountry"), Is.EqualTo("DE"));
            // The ship-from country is found by order, seller and channel.
            Assert.That(new[] { Parameter(land, "ExternalOrderId"), Parameter(land, "SellerId"), Parameter(land, "ChannelId") }, Is.EqualTo(new object[] { "ORD-1", "S-1", "KAUFLAND" }));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-2" })));
        }

        [Test]
        public void OrderStep_PutsTheLineThatScxReportsShippedOnADeliveryNoteWithItsShipment()
        {
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent>
            {
                new ScxOrderStatusUpdateEvent
                {
                    EventId = "E-5", OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", OrderStatus = "SHIPPED",
                    OrderItems = { new ScxOrderStatusUpdateItem { OrderItemId = "OI-1", ItemStatus = "SHIPPED", PaymentStatus = "PENDING", ShipFromCountry = "DE" } }
                }
            });
            // The Wawi's order 21 holds the channel's line OI-1 as position 31, two pieces open, shipped by method 6.
            _auftragZeilen = FakeConnection.Row("cExterneAuftragsnummer", "ORD-1", "cOrderItemId", "OI-1", "kOrderItem", 61, "kAuftrag", 21, "kAuftragPosition", 31,
                "kShop", 3, "kVersandart", 6, "dErstellt", new DateTime(2026, 12, 1), "nType", (byte)1, "fAnzahl", 2m, "fAnzahlOffen", 2m, "fAnzahlGeliefert", 0m,
                "fVkNetto", 10m, "fMwSt", 19m, "cChannelDisplayName", "Kaufland", "cPaymentReference", "R-1", "cPaymentMethod", "CARD", "nItemPaymentStatus", (byte)1);

            var fake = BestellungenAbgleichen();

            // A delivery note for order 21, its open line on it, and the shipment of the note by the order's method.
            Assert.That(Parameter(fake.Sent("EXEC dbo.spLieferscheinErstellen").Single(), "kBestellung"), Is.EqualTo(21));
            var position = fake.Sent("EXEC dbo.spLieferscheinPosErstellen").Single();
            // The position goes onto delivery note 91, the key of the delivery-note procedure.
            Assert.That(Parameter(position, "kLieferschein"), Is.EqualTo(91));
            Assert.That(Parameter(position, "kBestellPos"), Is.EqualTo(31));
            Assert.That(Parameter(position, "fAnzahl"), Is.EqualTo(2m));
            Assert.That(fake.Inserted("tVersand", "kLieferschein"), Is.EqualTo(91));
            // The shipment belongs to delivery note 91 and uses the order's method 6.
            Assert.That(fake.Inserted("tVersand", "kVersandArt"), Is.EqualTo(6));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-5" })));
        }

        /// <summary>
        /// OI-2 has no status and is not held; it does not stop OI-1 from being delivered.
        /// </summary>
        [Test]
        public void OrderStep_PutsTheShippedLineOnADeliveryNote_WhenAnotherLineOfTheStatusUpdateHasNoStatus()
        {
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent>
            {
                new ScxOrderStatusUpdateEvent
                {
                    EventId = "E-5", OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", OrderStatus = "SHIPPED",
                    OrderItems =
                    {
                        new ScxOrderStatusUpdateItem { OrderItemId = "OI-2", ItemStatus = null, PaymentStatus = "PENDING", ShipFromCountry = "DE" },
                        new ScxOrderStatusUpdateItem { OrderItemId = "OI-1", ItemStatus = "SHIPPED", PaymentStatus = "PENDING", ShipFromCountry = "DE" }
                    }
                }
            });
            // Payment status 1 in the Auftragszeile row.
            _auftragZeilen = Auftragszeile(1);

            var fake = BestellungenAbgleichen();

            Assert.That(Parameter(fake.Sent("EXEC dbo.spLieferscheinPosErstellen").Single(), "kBestellPos"), Is.EqualTo(31));
            // Contains instead of SequenceEqual, since only E-5's acknowledgement is checked.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.Contains("E-5")));
        }

        /// <summary>
        /// The Wawi holds no lines for ORD-9, so the request is denied: type 2, the reason text and
        /// request C-1 are stored for SCX.
        /// </summary>
        [Test]
        public void OrderStep_DeniesACancellationRequestForAnOrderTheWawiDoesNotHold_KeepsTheAnswerForScx_AndAcknowledgesTheRequest()
        {
            _client.GetOrderCancellationRequestEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderCancellationRequestEvent>
            {
                new ScxOrderCancellationRequestEvent
                {
                    EventId = "E-3", OrderId = "ORD-9", SellerId = "S-1", Channel = "KAUFLAND", OrderCancellationRequestId = "C-1", CancelReason = "OTHER",
                    OrderItems = { new ScxOrderCancellationItem { OrderItemId = "OI-9", Quantity = 1 } }
                }
            });

            var fake = BestellungenAbgleichen();

            // The Wawi has no order ORD-9: the request is denied, with the reason, and the answer kept for SCX.
            var antwort = fake.Sent("INSERT INTO [SCX].[tOrderCancellationEvent] (").Single();
            Assert.That(Parameter(antwort, "OrderCancellationRequestId"), Is.EqualTo("C-1"));
            Assert.That(Parameter(antwort, "Type"), Is.EqualTo((byte)2));
            Assert.That(Parameter(antwort, "Reason"), Is.EqualTo("Es wurde kein Auftrag zum gesendeten Storno gefunden."));
            // The denied request is acknowledged as well.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-3" })));
        }

        [Test]
        public void OrderStep_NotesACancellationThatTheChannelDenied_WithItsReason_AndAcknowledgesTheDenial()
        {
            // A channel's denial of cancellation C-2, with its reason.
            _client.GetOrderCancellationDeniedEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderCancellationDeniedEvent>
            {
                new ScxOrderCancellationDeniedEvent { EventId = "E-4", SellerId = "S-1", OrderCancellationRequestId = "C-2", Reason = "Bereits versendet" }
            });

            var fake = BestellungenAbgleichen();

            // Notification type 6, whose detail repeats the channel's reason.
            Assert.That(Parameter(fake.Sent("INSERT INTO SCX.tNotification (").Single(), "Typ"), Is.EqualTo((byte)6));
            Assert.That(Parameter(fake.Sent("INSERT INTO SCX.tNotificationDetail (").Single(), "Message"), Is.EqualTo("Bereits versendet"));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-4" })));
        }

        [Test]
        public void OrderStep_NotesACancellationDenialThatTheChannelDeliveredTwiceInOneBatch_AndAcknowledgesIt()
        {
            // The same object is put into the list twice.
            var ablehnung = new ScxOrderCancellationDeniedEvent { EventId = "E-4", SellerId = "S-1", OrderCancellationRequestId = "C-2", Reason = "Bereits versendet" };
            _client.GetOrderCancellationDeniedEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderCancellationDeniedEvent> { ablehnung, ablehnung });

            var fake = BestellungenAbgleichen();

            // First(): only the first notification is checked.
            Assert.That(Parameter(fake.Sent("INSERT INTO SCX.tNotification (").First(), "Typ"), Is.EqualTo((byte)6));
            // Received(1): one call, whose ids without duplicates are E-4.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.Distinct().SequenceEqual(new[] { "E-4" })));
        }

        #region The status update's payment, acceptance and cancelled lines; the channel's request to cancel part of a line

        /// <summary>
        /// Builds a status update for one order, with one line OI-1 of the given item and payment
        /// status, shipped from DE.
        /// </summary>
        private static ScxOrderStatusUpdateEvent Statusmeldung(string eventId, string orderId, string orderStatus, string itemStatus, string paymentStatus) => new ScxOrderStatusUpdateEvent
        {
            EventId = eventId, OrderId = orderId, SellerId = "S-1", Channel = "KAUFLAND", OrderStatus = orderStatus,
            OrderItems = { new ScxOrderStatusUpdateItem { OrderItemId = "OI-1", ItemStatus = itemStatus, PaymentStatus = paymentStatus, ShipFromCountry = "DE" } }
        };

        /// <summary>The Wawi's order 21 holds the channel's line OI-1 (SCX line 61) as position 31: 2 pieces of 20.00 net at 19 %, open.</summary>
        private static DataTable Auftragszeile(byte zahlungsstatus) => FakeConnection.Row("cExterneAuftragsnummer", "ORD-1", "cOrderItemId", "OI-1", "kOrderItem", 61, "kAuftrag", 21,
            "kAuftragPosition", 31, "kShop", 3, "kVersandart", 6, "dErstellt", new DateTime(2026, 12, 1), "nType", (byte)1, "fAnzahl", 2m, "fAnzahlOffen", 2m,
            "fAnzahlGeliefert", 0m, "fVkNetto", 20m, "fMwSt", 19m, "cChannelDisplayName", "Kaufland", "cPaymentReference", "R-1", "cPaymentMethod", "CARD",
            "nItemPaymentStatus", zahlungsstatus);

        /// <summary>
        /// E-6 reports order 21's line OI-1 as succeeded. The line is worth 2 × 23.80 = 47.60
        /// gross, but the open-amount answer is 23.80, so only 23.80 is booked. E-12 is order 22,
        /// whose open amount is 0: no payment is booked, but its lines are marked paid.
        /// </summary>
        [Test]
        public void OrderStep_BooksThePaymentOfALineThatScxReportsSucceeded_AtMostTheOrdersOpenValue_AndMarksTheLinePaid_AndAnOrderWithNothingOpenPaidWithoutAPayment()
        {
            var bezahlteBestellung = Statusmeldung("E-12", "ORD-2", "UNSHIPPED", "UNSHIPPED", "SUCCEEDED");
            // The second event reports OI-2, which belongs to order 22.
            bezahlteBestellung.OrderItems[0].OrderItemId = "OI-2";
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent>
            {
                Statusmeldung("E-6", "ORD-1", "UNSHIPPED", "UNSHIPPED", "SUCCEEDED"), bezahlteBestellung
            });
            // The lines' payments are indicated (3); order 21's line is worth 47.60 gross, 23.80 of it is open; order 22 (line OI-2) is paid.
            _auftragZeilen = Auftragszeile(3);
            _auftragZeilen.Rows.Add("ORD-2", "OI-2", 62, 22, 32, 3, 6, new DateTime(2026, 12, 1), (byte)1, 1m, 1m, 0m, 10m, 19m, "Kaufland", "R-2", "CARD", (byte)3);

            var fake = BestellungenAbgleichen();

            // The payment of order 21 under the channel's reference, of the open value, not more; none for order 22.
            Assert.That(fake.Sent("INSERT INTO tZahlung"), Has.Count.EqualTo(1));
            Assert.That(fake.Inserted("tZahlung", "kBestellung"), Is.EqualTo(21));
            // 23.80 is the open amount, not the line's 47.60.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(23.80m));
            Assert.That(fake.Inserted("tZahlung", "cExternalTransactionId"), Is.EqualTo("R-1"));
            // Order 21's SCX line is paid (2) now, so a repeated report books nothing; order 22's lines are all marked paid.
            var bezahlt = fake.Sent("UPDATE SCX.tOrderItem\nSET tOrderItem.nItemPaymentStatus").Single();
            Assert.That((Parameter(bezahlt, "itemId0"), Parameter(bezahlt, "ItemPaymentStatus")), Is.EqualTo(((object)61, (object)(byte)2)));
            // The mark for the whole order 22 reached the _sql substitute, so it is read from
            // _gesendet.
            var ganzBezahlt = Gesendet("UPDATE SCX.tOrderItem\nSET tOrderItem.nItemPaymentStatus = @Status").Single();
            Assert.That(Wert(ganzBezahlt, "Status"), Is.EqualTo((byte)2));
            Assert.That(Wert(ganzBezahlt, "AuftragIds"), Is.EqualTo(new[] { 22 }));
            // Both events are acknowledged, in order.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-6", "E-12" })));
        }

        /// <summary>
        /// Three accepted reports: ORD-1 waits and has its addresses, ORD-2 waits without
        /// addresses, and ORD-3 has its addresses and no longer waits.
        /// </summary>
        [Test]
        public void OrderStep_AcceptsTheOrdersWhoseAddressesAreThere_EndsTheirWait_TellsTheWorkflowsOfTheWaitingOne_AndLeavesAnOrderWithoutAddressesForLater()
        {
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent>
            {
                Statusmeldung("E-7", "ORD-1", "ACCEPTED", "ACCEPTED", "PENDING"), Statusmeldung("E-8", "ORD-2", "ACCEPTED", "ACCEPTED", "PENDING"),
                Statusmeldung("E-9", "ORD-3", "ACCEPTED", "ACCEPTED", "PENDING")
            });
            // Order 21 waits with its addresses, 22 has none yet, 23 has its addresses and waits no more.
            _wartendeAuftraege = FakeConnection.Row("cExterneAuftragsnummer", "ORD-1", "kAuftrag", 21, "nPending", true, "nAdressenVorhanden", true);
            // The values follow the first row's columns: order number, order key, waiting flag,
            // addresses present.
            _wartendeAuftraege.Rows.Add("ORD-2", 22, true, false);
            _wartendeAuftraege.Rows.Add("ORD-3", 23, false, true);
            var gemeldet = new List<int>();
            // Records the event number of every notification about a DispatchableAuftrag, and -1
            // for any other object.
            Action<object, int, cyteVo.NotifyArguments> empfaenger = (objekt, ereignis, _) =>
            {
                lock (gemeldet)
                    gemeldet.Add(objekt is prireTec.classes.virtualDBClasses.DispatchableAuftrag ? ereignis : -1);
            };
            // Subscribed only for the run and removed in finally, even if the run throws.
            cyteVo.cyteVo.Receiver += empfaenger;
            FakeConnection fake;
            try
            {
                fake = BestellungenAbgleichen();
            }
            finally
            {
                cyteVo.cyteVo.Receiver -= empfaenger;
            }

            var status = fake.Sent("UPDATE SCX.tOrder\n").Single();
            // One update sets the status ACCEPTED for the orders it names.
            Assert.That(Parameter(status, "OrderStatus"), Is.EqualTo("ACCEPTED"));
            // Only ORD-1 and ORD-3 get the accepted status; ORD-2 still lacks addresses.
            Assert.That(status.Values.OfType<string>().Where(v => v.StartsWith("ORD-")), Is.EquivalentTo(new[] { "ORD-1", "ORD-3" }));
            // The waiting flag is cleared for the same two orders, with seller and channel among
            // the parameters.
            Assert.That(fake.Sent("UPDATE Verkauf.tAuftrag\nSET tAuftrag.nPending = 0").Single().Values.OfType<string>(), Is.EquivalentTo(new[] { "ORD-1", "ORD-3", "S-1", "KAUFLAND" }));
            // The workflows hear once that the waiting order 21 changed (2).
            lock (gemeldet)
                Assert.That(gemeldet, Is.EqualTo(new[] { 2 }));
            // Order 21 is loaded to notify about it. ORD-3 was not waiting and raises no event.
            Assert.That(fake.Sent("SELECT * FROM Verkauf.tAuftrag WHERE").Single().Values, Has.Member(21));
            // E-8 is left unacknowledged for a later run.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-7", "E-9" })));
        }

        [Test]
        public void OrderStep_CancelsTheWholeOrderWhoseOnlyLineScxReportsCancelled_AndClearsItsCancellationMark()
        {
            // The order is reported CANCELED, and its only line CANCELED_BY_BUYER.
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent> { Statusmeldung("E-10", "ORD-1", "CANCELED", "CANCELED_BY_BUYER", "PENDING") });
            // Payment status 0 in the Auftragszeile row.
            _auftragZeilen = Auftragszeile(0);

            var fake = BestellungenAbgleichen();

            // Order 21 is cancelled as a whole, delivered or paid or not, for the reason "other" (1).
            var storno = fake.Sent("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno").Single();
            // Verkauf.spAuftragStorno cancels order 21 with nValidate 0.
            Assert.That((storno["@kAuftrag"], storno["@nValidate"]), Is.EqualTo(((object)21, (object)0)));
            var grund = fake.Sent("UPDATE Verkauf.tAuftrag SET kAuftragStornogrund").Single();
            // The cancellation reason 1 is set on order 21.
            Assert.That((grund["@kAuftragStornogrund"], grund["@kAuftrag"]), Is.EqualTo(((object)1, (object)21)));
            // The cancellation mark is cleared through the _sql substitute, for ORD-1 only.
            Assert.That(Wert(Gesendet("UPDATE SCX.tOrder\nSET tOrder.nCancellationRequested = 0").Single(), "OrderIds"), Is.EqualTo(new[] { "ORD-1" }));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-10" })));
        }

        /// <summary>
        /// Position 31 is 2 × 20.00 net at 19 % = 47.60 gross; position 32 is one piece for 11.90;
        /// 30.00 was paid. OI-1 is cancelled and OI-2 stays, so 31 drops to 0 and 32 keeps 1. The
        /// refund is the smaller of 47.60 and 30.00, booked as -30.
        /// </summary>
        [Test]
        public void OrderStep_CancelsTheLineThatScxReportsCancelledInAnOrderThatKeepsAnother_AndRefundsItsPaidValueUpToWhatWasPaid()
        {
            var meldung = Statusmeldung("E-11", "ORD-1", "UNSHIPPED", "CANCELED_BY_BUYER", "PENDING");
            // The second line stays UNSHIPPED.
            meldung.OrderItems.Add(new ScxOrderStatusUpdateItem { OrderItemId = "OI-2", ItemStatus = "UNSHIPPED", PaymentStatus = "PENDING" });
            _client.GetOrderStatusUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderStatusUpdateEvent> { meldung });
            // Order 21 holds the paid (2) lines OI-1 as position 31 (47.60) and OI-2 as position 32 (one piece, 11.90); 30.00 of it were paid.
            _auftragZeilen = Auftragszeile(2);
            // OI-2 is position 32 of the same order 21, with payment status 2.
            _auftragZeilen.Rows.Add("ORD-1", "OI-2", 62, 21, 32, 3, 6, new DateTime(2026, 12, 1), (byte)1, 1m, 1m, 0m, 10m, 19m, "Kaufland", "R-1", "CARD", (byte)2);
            _positionen = FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 21, "cName", "Tasse", "nType", 1, "fAnzahl", 2m, "fVkNetto", 20m, "fMwSt", 19m,
                "fVkNettoGesamt", 40m, "fVkBruttoGesamt", 47.60m, "nSort", 1);
            _positionen.Rows.Add(32, 21, "Teller", 1, 1m, 10m, 19m, 10m, 11.90m, 2);
            // One payment of 30.00 for order 21.
            _zahlungen = FakeConnection.Row("kZahlung", 80, "kBestellung", 21, "fBetrag", 30m, "dDatum", new DateTime(2026, 12, 2));

            var fake = BestellungenAbgleichen();

            // Not the whole order: its line 31 drops to nothing, line 32 stays, and the order is kept so.
            Assert.That(fake.Sent("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno"), Is.Empty);
            // In each position update, the text after [fAnzahl] = names the parameter that holds
            // the quantity. The pairs read are the position key @pk0 and that quantity.
            var mengen = fake.Statements.ToArray().Where(st => st.Key.StartsWith("UPDATE Verkauf.tAuftragPosition SET", StringComparison.Ordinal))
                .Select(st => (Convert.ToInt32(st.Value["@pk0"]), Convert.ToDecimal(st.Value[st.Key.Split(new[] { "[fAnzahl] = " }, StringSplitOptions.None)[1].Split(',')[0]])));
            // EquivalentTo ignores the order in which the updates came.
            Assert.That(mengen, Is.EquivalentTo(new[] { (31, 0m), (32, 1m) }));
            // The cancelled line's paid 47.60 are refunded as far as they were paid: 30.00 back, noted as the channel's cancellation.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-30m));
            // The refund belongs to order 21, and its note names the channel's display name.
            Assert.That((fake.Inserted("tZahlung", "kBestellung"), fake.Inserted("tZahlung", "cHinweis")), Is.EqualTo(((object)21, (object)"Erzeugt durch Marktplatzstorno (Kaufland)")));
            Assert.That(Wert(Gesendet("UPDATE SCX.tOrder\nSET tOrder.nCancellationRequested = 0").Single(), "OrderIds"), Is.EqualTo(new[] { "ORD-1" }));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-11" })));
        }

        /// <summary>
        /// Two request items of one piece each on OI-1, which has three pieces: 3 − 2 = 1 piece
        /// remains, worth 20.00 net and 23.80 gross. Both cancelled pieces were paid, so 2 × 23.80
        /// = 47.60 is refunded. The acceptance, type 1 for order 21 under C-3, is kept for SCX.
        /// </summary>
        [Test]
        public void OrderStep_AcceptsTheChannelsRequestToCancelPartOfALine_ByReducingTheLineByTheRequestedPieces_RefundsTheirPaidValue_AndKeepsTheAnswerForScx()
        {
            _client.GetOrderCancellationRequestEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderCancellationRequestEvent>
            {
                new ScxOrderCancellationRequestEvent
                {
                    EventId = "E-13", OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", OrderCancellationRequestId = "C-3", CancelReason = "OTHER",
                    OrderItems = { new ScxOrderCancellationItem { OrderItemId = "OI-1", Quantity = 1 }, new ScxOrderCancellationItem { OrderItemId = "OI-1", Quantity = 1 } }
                }
            });
            // Order 21 holds the channel's paid (2) line OI-1 as position 31 of three open pieces (71.40), all of it paid.
            _auftragZeilen = Auftragszeile(2);
            // Three pieces ordered, all three open.
            _auftragZeilen.Rows[0]["fAnzahl"] = 3m;
            _auftragZeilen.Rows[0]["fAnzahlOffen"] = 3m;
            _positionen = FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 21, "cName", "Tasse", "nType", 1, "fAnzahl", 3m, "fVkNetto", 20m, "fMwSt", 19m,
                "fVkNettoGesamt", 60m, "fVkBruttoGesamt", 71.40m, "nSort", 1);
            // All of 71.40 (3 × 23.80) was paid, so the refund is not capped.
            _zahlungen = FakeConnection.Row("kZahlung", 80, "kBestellung", 21, "fBetrag", 71.40m, "dDatum", new DateTime(2026, 12, 2));

            var fake = BestellungenAbgleichen();

            // Not the whole order: the line keeps the one piece the two requests leave, at the value of that piece, and the acceptance is kept for SCX.
            Assert.That(fake.Sent("DECLARE @returnValue INT; EXEC Verkauf.spAuftragStorno"), Is.Empty);
            // Two requests of one piece each leave one of the three pieces.
            Assert.That(fake.Updated("Verkauf.tAuftragPosition", "fAnzahl"), Is.EqualTo(1m));
            // Totals of the remaining piece: 20.00 net and 23.80 gross.
            Assert.That((fake.Updated("Verkauf.tAuftragPosition", "fVkNettoGesamt"), fake.Updated("Verkauf.tAuftragPosition", "fVkBruttoGesamt")), Is.EqualTo(((object)20m, (object)23.80m)));
            // The value of the two cancelled pieces only is refunded.
            Assert.That(Convert.ToDecimal(fake.Inserted("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-47.60m));
            var antwort = fake.Sent("INSERT INTO [SCX].[tOrderCancellationEvent] (").Single();
            // Acceptance type 1 for request C-3 and order 21.
            Assert.That((Parameter(antwort, "OrderCancellationRequestId"), Parameter(antwort, "Type"), Parameter(antwort, "AuftragId")), Is.EqualTo(((object)"C-3", (object)(byte)1, (object)21)));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-13" })));
        }

        #endregion

        #region The order creation's matched article with the channel's stock, its waiting orders; the platform sync's SCX button

        /// <summary>
        /// SKU ART-7 matches article 7 through the _artikel answer. The shop supports remaining
        /// quantities, so the channel's 5 replaces the 9 kept in stock row 17, dated with the
        /// order's last change time. Article 7's offers in shop 3 get their quantity time cleared,
        /// so they are sent again.
        /// </summary>
        [Test]
        public void OrderStep_SellsTheWawisArticleOfTheChannelsSku_AndKeepsTheStockThatTheChannelReportsWithTheOrder()
        {
            var bestellung = Bestellung("EUR");
            // The order's last change time, which becomes the kept stock's date.
            bestellung.LastChangedAtUtc = new DateTime(2026, 12, 10);
            bestellung.OrderItems[0].Sku = "ART-7";
            // The channel reports 5 pieces left.
            bestellung.OrderItems[0].RemainingQuantity = 5m;
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { bestellung });
            // The Wawi's article 7 "Becher" has the number ART-7; the seller's channel reports the stock left, and the stock kept
            // for ART-7 is 9 pieces of 1 December.
            _artikel = FakeConnection.Row("kOffer", 0L, "cChannelOfferId", "", "kArtikel", 7, "kShop", 0, "cSku", "ART-7", "nIstVariationsKombiVater", false,
                "cArtNr", "ART-7", "cName", "Becher", "fEKNetto", 4m, "nIstStueckliste", false);
            // The shop row says remaining quantities are supported.
            _restmengen = true;
            _lagerbestand = FakeConnection.Row("kLagerbestandShop", 17, "kShop", 3, "cArtNr", "ART-7", "fAnzahl", 9m, "dBestandsdatum", new DateTime(2026, 12, 1));

            var fake = BestellungenAbgleichen();

            // The order sells article 7 under its number and name.
            Assert.That((fake.Inserted("Verkauf.tAuftragPosition", "kArtikel"), fake.Inserted("Verkauf.tAuftragPosition", "cArtNr"), fake.Inserted("Verkauf.tAuftragPosition", "cName")),
                Is.EqualTo(((object)7, (object)"ART-7", (object)"Becher")));
            // The kept stock of ART-7 is the channel's 5 of the order's time; the SCX line keeps it; the shop's offers of article 7 are sent again.
            var bestand = fake.Sent("UPDATE [dbo].[tLagerbestandShop]").Single();
            // Stock row 17 now holds 5, dated with the order's last change time.
            Assert.That((Parameter(bestand, "LagerbestandShopId"), Parameter(bestand, "Anzahl"), Parameter(bestand, "Bestandsdatum")), Is.EqualTo(((object)17, (object)5m, (object)new DateTime(2026, 12, 10))));
            // The SCX line keeps the remaining quantity too.
            Assert.That(Parameter(fake.Sent("INSERT INTO SCX.tOrderItem (").Single(), "RemainingQuantity"), Is.EqualTo(5m));
            var angebote = fake.Sent("UPDATE SCX.tOffer SET dMengeAktualisiert = NULL").Single();
            // Article 7 as the first article parameter, in shop 3.
            Assert.That((Parameter(angebote, "Artikel0"), Parameter(angebote, "ShopId")), Is.EqualTo(((object)7, (object)3)));
        }

        /// <summary>
        /// ORD-1 is ACCEPTED and ORD-2 UNPAID. The order inserts carry nPending 0 and then 1, and
        /// workflow event 1 comes once, for the accepted order only.
        /// </summary>
        [Test]
        public void OrderStep_CreatesAnOrderThatTheChannelHasNotAcceptedYetAsWaiting_AndStartsTheWorkflowsOnlyForAnAcceptedOne()
        {
            var wartend = Bestellung("EUR");
            wartend.EventId = "E-2";
            wartend.OrderId = "ORD-2";
            // UNPAID, so the order is not yet accepted.
            wartend.OrderStatus = "UNPAID";
            _client.GetChannelOrderEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxChannelOrderEvent> { Bestellung("EUR"), wartend });
            var gemeldet = new List<int>();
            Action<object, int, cyteVo.NotifyArguments> empfaenger = (objekt, ereignis, _) =>
            {
                if (objekt is prireTec.classes.virtualDBClasses.DispatchableAuftrag)
                    lock (gemeldet)
                        gemeldet.Add(ereignis);
            };
            cyteVo.cyteVo.Receiver += empfaenger;
            FakeConnection fake;
            try
            {
                fake = BestellungenAbgleichen();
            }
            finally
            {
                cyteVo.cyteVo.Receiver -= empfaenger;
            }

            // The accepted order waits for nothing; the other one waits (nPending) until SCX reports it accepted.
            var auftraege = fake.Statements.ToArray().Where(st => st.Key.StartsWith("INSERT INTO Verkauf.tAuftrag (", StringComparison.Ordinal))
                .Select(st => st.Value["@p" + st.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList().IndexOf("[nPending]")]);
            // For each order insert, auftraege takes the parameter @pN where N is the position of
            // [nPending] in the insert's column list; for example @p5 if it is the sixth column.
            Assert.That(auftraege.Select(Convert.ToInt32), Is.EqualTo(new[] { 0, 1 }));
            // Only the accepted order starts the workflows of a new order (1).
            lock (gemeldet)
                Assert.That(gemeldet, Is.EqualTo(new[] { 1 }));
            // Both events are acknowledged, in the order received.
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-1", "E-2" })));
        }

        [Test]
        public void PlattformAbgleich_ScxButton_RunsTheScxSync_AndMarksTheScxListsForRefresh()
        {
            // The platform sync dialog as the marketplace window opens it; its SCX button is pressed once the dialog shows.
            var dataSource = new melveFen.ControllerClasses.Abgleich.PlattformAbgleichDataSource(Substitute.For<IDatabaseConnection>()) { SchließenNachAbgleich = true };
            bool gedrueckt = false;
            using (var knopf = new Timer { Interval = 100 })
            {
                // A second timer, beside Abgleichen's, presses the SCX button once the platform
                // dialog is visible.
                knopf.Tick += (_, _) =>
                {
                    var dialog = Application.OpenForms.OfType<melveFen.ControllerClasses.Abgleich.PlattformAbgleichForm>().FirstOrDefault(f => f.Visible);
                    // Pressed only once, however often the timer ticks.
                    if (dialog == null || gedrueckt)
                        return;
                    gedrueckt = true;
                    // BeginInvoke runs the click after the tick. The SCX dialog it opens runs its
                    // own modal loop, in which Abgleichen's timer has to tick.
                    dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls.Find("btnScxAbgleich", true).Single()).PerformClick()));
                };
                knopf.Start();
                // starten opens the platform dialog, while Abgleichen's own timer drives the SCX
                // dialog that the button opens.
                Abgleichen(() => Gesendet("UPDATE Sync.tLogsitzung").Any(), () => melveFen.ControllerClasses.PlattformAbgleichController.Run(dataSource));
            }

            // The SCX sync ran its session of kind SCX (8) to its end, and the SCX lists are marked for refresh.
            Assert.That(Wert(Gesendet("INSERT INTO Sync.tLogsitzung").Single(), "nTyp"), Is.EqualTo(8));
            Assert.That(Wert(Gesendet("UPDATE Sync.tLogsitzung").Single(), "nStatus"), Is.EqualTo(16));
            // After the SCX run, the data source asks for the SCX lists to be refreshed.
            Assert.That(dataSource.RefreshScx, Is.True);
        }

        #endregion

        /// <summary>
        /// A step data source for one invoice event: its ids, order ORD-n of Wawi order n, the
        /// document number, its type and the downloaded bytes, which may be null.
        /// </summary>
        private static ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse> Beleg(int id, int shop, int auftrag, string nummer, byte[] pdf,
            ScxInvoiceType typ = ScxInvoiceType.UseRechnung) =>
            new ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>
            {
                DbEntity = new ScxOrderInvoiceEvent { OrderInvoiceEventId = id, ShopId = shop, AuftragId = auftrag, OrderId = "ORD-" + auftrag, InvoiceNumber = nummer, Type = typ },
                RequestEntity = new ScxInvoiceDownloadRequest(),
                ResponseEntity = new ScxBinaryResponse { Data = pdf }
            };

        [Test]
        public void SaveScxInvoiceFile_KeepsTheInvoiceDocumentWithItsOrderInvoiceAndScxOrder_TiesACreditNotesToItsScxOrder_KeepsAnEmptyDownloadForTheNextRun_AndSkipsAShopThatKeepsNone()
        {
            // Seller shop 3 keeps its documents, shop 4 does not; the Wawi's invoice RE-70 bills order 21, whose SCX order is 51, and
            // its credit note GU-5 corrects it.
            var fake = new FakeConnection((sql, p) =>
            {
                // Shop 3 keeps documents; shop 4 does not.
                if (sql.Contains("FROM dbo.tShopScx"))
                {
                    var shops = new DataTable();
                    shops.Columns.Add("kShop", typeof(int));
                    shops.Columns.Add("cSellerId", typeof(string));
                    shops.Columns.Add("nSaveDocuments", typeof(bool));
                    shops.Rows.Add(3, "S-1", true);
                    shops.Rows.Add(4, "S-2", false);
                    return shops;
                }
                if (sql.StartsWith("SELECT kRechnung, cRechnungsnr FROM Rechnung.tRechnung", StringComparison.Ordinal))
                    return FakeConnection.Row("kRechnung", 70, "cRechnungsnr", "RE-70");
                if (sql.StartsWith("SELECT kGutschrift, cGutschriftNr FROM dbo.tGutschrift", StringComparison.Ordinal))
                    return FakeConnection.Row("kGutschrift", 5, "cGutschriftNr", "GU-5");
                if (sql.StartsWith("SELECT kAuftrag, kOrder FROM SCX.tOrder", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftrag", 21, "kOrder", 51);
                if (sql.StartsWith("INSERT INTO dbo.tFile", StringComparison.Ordinal))
                    return FakeConnection.Row("kFile", 90);
                if (sql.StartsWith("INSERT INTO [", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 1);
                return null;
            });
            // The service's connection manager gets this connection.
            DbConnectionManager.ConnectionFactory = _ => fake;
            // The downloaded bytes of events 7, 9 and 10.
            var pdf = new byte[] { 37, 80, 68, 70 };

            // Event 7 is shop 3's invoice re-70 of order 21, with bytes. Event 8 is shop 3's with
            // null bytes. Event 9 belongs to shop 4, which keeps nothing. Event 10 is shop 3's
            // credit note GU-5 of order 21.
            DiContainer.Instance.GetInstance<CYLATRO.Wawi.Sync.Core.Services.ISyncCoreService>().SaveScxInvoiceFile(
                new List<ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>> { Beleg(7, 3, 21, "re-70", pdf), Beleg(8, 3, 22, "RE-71", null), Beleg(9, 4, 23, "RE-72", pdf),
                    Beleg(10, 3, 21, "GU-5", pdf, ScxInvoiceType.UseGutschrift) },
                new ScxContext(fake, Substitute.For<IScxLogger>(), 3));

            // Only events 7 and 10 are stored as files: 8 has no data, and 9's shop keeps none.
            Assert.That(fake.Sent("INSERT INTO dbo.tFile").Select(p => Parameter(p, "Data")), Is.EqualTo(new[] { pdf, pdf }));
            var auftragFile = fake.Sent("INSERT INTO [Verkauf].[tAuftragFile]").First();
            // The file name is the document number as the event gave it, plus .pdf.
            Assert.That((Parameter(auftragFile, "AuftragId"), Parameter(auftragFile, "FileId"), Parameter(auftragFile, "Filename"), Parameter(auftragFile, "DokumentTyp")), Is.EqualTo(((object)21, (object)90, (object)"re-70.pdf", (object)(int)DokumentTyp.Rechnung)));
            // The invoice's file is tied to invoice 70 from the invoice lookup.
            Assert.That(Parameter(fake.Sent("INSERT INTO [Rechnung].[tRechnungFile]").Single(), "RechnungId"), Is.EqualTo(70));
            var links = fake.Sent("UPDATE SCX.tOrderExternalDocument");
            // One external-document update per kept document: invoice 70 and credit note 5, each
            // on SCX order 51, with the other id DBNull.
            Assert.That(links.Select(link => (Parameter(link, "OrderId"), Parameter(link, "RechnungId"), Parameter(link, "GutschriftId"))),
                Is.EqualTo(new[] { ((object)51, (object)70, (object)DBNull.Value), ((object)51, (object)DBNull.Value, (object)5) }));
            // The credit note is filed with the order as document type Gutschrift.
            Assert.That(Parameter(fake.Sent("INSERT INTO [Verkauf].[tAuftragFile]").Last(), "DokumentTyp"), Is.EqualTo((int)DokumentTyp.Gutschrift));
            // The empty download is kept for the next run; shop 4's document is neither kept nor retried.
            Assert.That(Parameter(fake.Sent("UPDATE SCX.tOrderInvoiceEvent").Single(), "OrderInvoiceEventId"), Is.EqualTo(8));
        }

        [Test]
        public void LogbuchButton_OpensTheSyncLogViewer_ThroughTheStartsMarketplaceService()
        {
            // The log book is the marketplace service's (IMarktplatzVerwaltungUIService, from the start's container); it starts the
            // sync log viewer, which builds its data source first: the accounts its entry filters offer. Its window cannot load
            // under mono (the session tree is a WPF ElementHost), so the accounts' query is what shows the viewer was started.
            bool gelesen = false;
            // The check runs inside the tick right after LogbuchAction fires, so the accounts
            // query must have been sent during that call.
            var zeit = new Timer { Interval = 100 };
            zeit.Tick += (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<ScxAbgleichForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopped before acting, so the log book is opened only once.
                zeit.Stop();
                ((BaseAction)dialog.LogbuchAction).Fire();
                // Looks for a Query call on _sql whose SQL joins dbo.tShopSubshop.
                gelesen = _sql.ReceivedCalls().Any(c => c.GetMethodInfo().Name == "Query" && c.GetArguments()[0] is string sql && sql.Contains("LEFT JOIN dbo.tShopSubshop"));
                ((BaseAction)dialog.CloseAction).Fire();
            };
            zeit.Start();
            try
            {
                ScxAbgleichController.Run();
            }
            finally
            {
                zeit.Dispose();
            }

            Assert.That(gelesen, Is.True);
        }
    
        #region The channels' returns

        /// <summary>
        /// A channel return R-&lt;eventId&gt; of ORD-1: one piece of OI-1 returned as DEFECT with a
        /// note, with tracking T-1.
        /// </summary>
        private static ScxOrderReturnEvent Retoure(string eventId) => new ScxOrderReturnEvent
        {
            EventId = eventId, OrderId = "ORD-1", SellerId = "S-1", Channel = "KAUFLAND", ChannelReturnId = "R-" + eventId,
            OrderItem = { new ScxOrderReturnItem { OrderItemId = "OI-1", Quantity = 1, ReturnReason = "DEFECT", Note = "Henkel ab" } },
            ReturnTracking = new ScxOrderReturnTracking { TrackingNumber = "T-1", Carrier = "DHL" }
        };

        /// <summary>
        /// Answers what a return of the SCX order ORD-1 reads where the Wawi holds it (<paramref name="bekannt"/>: order 51, the Wawi's
        /// 21, customer 11, return warehouse 4, its line OI-1 delivered on delivery note position 95 with article 7), the Wawi's reason
        /// 8 for the channel's DEFECT, the next return number, the return tables' columns and their new keys (return 101, position
        /// 102), and the returns kept from earlier runs (<paramref name="behalten"/>).
        /// </summary>
        private void RetourenBeantworten(bool bekannt, DataTable behalten = null, bool schonAngelegt = false)
        {
            // Replaces _weitereAntworten. Tests that need more answers wrap the function set here.
            _weitereAntworten = sql =>
            {
                // With schonAngelegt, the mapping already holds channel return R-E-6 of order 51
                // as return 100; otherwise there is no mapping.
                if (sql.StartsWith("SELECT kOrder AS OrderId, kRMRetoure AS RMRetoureId", StringComparison.Ordinal))
                    return schonAngelegt ? FakeConnection.Row("OrderId", 51, "RMRetoureId", 100, "ChannelReturnId", "R-E-6") : null;
                // One column set for every return table, all typed string.
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal) && sql.Contains("tRMRetoure"))
                {
                    var tabelle = new DataTable();
                    foreach (var spalte in new[] { "kRMRetoure", "kRMRetourePos", "kRMRetoureAbholAdresse", "cRetoureNr", "kKunde", "kFirma", "kWarenlager", "kBestellung",
                                 "nHerkunft", "dErstellt", "kArtikel", "kLieferscheinPos", "fAnzahl", "kRMGrund", "kRMStatus", "cKommentar", "cZustandKommentar", "cName", "cIdentCode", "cVersandArtManuell" })
                        tabelle.Columns.Add(spalte, typeof(string));
                    return tabelle;
                }
                // The returns kept from earlier runs; null means none.
                if (sql.StartsWith("SELECT kFailedEvent", StringComparison.Ordinal))
                    return behalten;
                // An unknown order is answered with an empty table, not null. A null answer would
                // fall through to BestellungenAbgleichen's built-in answers.
                if (sql.StartsWith("SELECT tOrder.kOrder, tAuftrag.kAuftrag, tAuftrag.kKunde", StringComparison.Ordinal))
                    return bekannt ? FakeConnection.Row("kOrder", 51, "kAuftrag", 21, "kKunde", 11, "kFirma", 1, "kWarenlagerRetoure", 4, "cExterneAuftragsnummer", "ORD-1", "cSellerId", "S-1") : new DataTable();
                if (sql.StartsWith("SELECT tOrderItem.cOrderItemId, tOrder.kAuftrag, tLieferscheinPos.kLieferscheinPos", StringComparison.Ordinal))
                {
                    var zeile = FakeConnection.Row("cOrderItemId", "OI-1", "kAuftrag", 21, "kLieferscheinPos", 95, "kArtikel", 7, "cArtNr", "TASSE", "cName", "Tasse");
                    // An extra decimal column, left empty (DBNull) on the row.
                    zeile.Columns.Add("fAnzahlStuecklistenkomponente", typeof(decimal));
                    return zeile;
                }
                if (sql.StartsWith("SELECT kRMGrund, cScxMapping", StringComparison.Ordinal))
                    return FakeConnection.Row("kRMGrund", 8, "cScxMapping", "DEFECT");
                if (sql.Contains("spGetNextNummer"))
                    return FakeConnection.Row("n", "RE-1");
                // The position insert is checked first, because INSERT INTO tRMRetoure is a prefix
                // of it. The label insert matches that prefix as well and also gets 101.
                if (sql.StartsWith("INSERT INTO tRMRetourePos", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 102);
                if (sql.StartsWith("INSERT INTO tRMRetoure", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 101);
                return null;
            };
        }

        [Test]
        public void OrderStep_CreatesTheReturnThatAChannelReports_OnTheOrdersDeliveredLine_KeepsItUnderTheChannelsReturn_AndAcknowledgesIt()
        {
            // One return event, E-6, for channel return R-E-6.
            _client.GetOrderReturnEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderReturnEvent> { Retoure("E-6") });
            RetourenBeantworten(true);

            var fake = BestellungenAbgleichen();

            // The Wawi's return of order 21 from SCX (origin 6) into the shop's return warehouse, its line as delivered, with the Wawi's reason.
            Assert.That((fake.Inserted("tRMRetoure", "kBestellung"), fake.Inserted("tRMRetoure", "kKunde"), fake.Inserted("tRMRetoure", "kWarenlager"), fake.Inserted("tRMRetoure", "nHerkunft")),
                Is.EqualTo(((object)21, (object)11, (object)4, (object)6)));
            // The position takes delivery note position 95 and article 7, reason 8 mapped from
            // DEFECT, and the channel's note.
            Assert.That((fake.Inserted("tRMRetourePos", "kLieferscheinPos"), fake.Inserted("tRMRetourePos", "kArtikel"), fake.Inserted("tRMRetourePos", "kRMGrund"), fake.Inserted("tRMRetourePos", "cKommentar")),
                Is.EqualTo(((object)95, (object)7, (object)8, (object)"Henkel ab")));
            // The tracking becomes a label of return 101.
            Assert.That((fake.Inserted("tRMRetourenEtikett", "kRMRetoure"), fake.Inserted("tRMRetourenEtikett", "cIdentCode")), Is.EqualTo(((object)101, (object)"T-1")));
            var zuordnung = fake.Sent("UPDATE SCX.tOrderReturnMapping").Single();
            // The mapping ties SCX order 51 to return 101 under the channel's return id.
            Assert.That((Parameter(zuordnung, "OrderId"), Parameter(zuordnung, "RMRetoureId"), Parameter(zuordnung, "ChannelReturnId")), Is.EqualTo(((object)51, (object)101, (object)"R-E-6")));
            // Nothing is kept for another try.
            Assert.That(fake.Sent("INSERT INTO SCX.tFailedEvent"), Is.Empty);
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-6" })));
        }

        /// <summary>
        /// The existing mapping names R-E-6, the channel return id of Retoure("E-6"). Nothing is
        /// created, and the event is still acknowledged.
        /// </summary>
        [Test]
        public void OrderStep_AcknowledgesAReturnThatTheWawiHasCreatedAlready_WithoutCreatingItAgain()
        {
            _client.GetOrderReturnEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderReturnEvent> { Retoure("E-6") });
            RetourenBeantworten(true, schonAngelegt: true);

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Sent("INSERT INTO tRMRetoure"), Is.Empty);
            Assert.That(fake.Sent("UPDATE SCX.tOrderReturnMapping"), Is.Empty);
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-6" })));
        }

        /// <summary>
        /// With no order, the event is kept in SCX.tFailedEvent with ApiType 1 and Count 0, as JSON
        /// that deserializes back to the same channel return, and it is acknowledged.
        /// </summary>
        [Test]
        public void OrderStep_KeepsAReturnForAnOrderTheWawiDoesNotHold_ToTryItAgain_AndAcknowledgesIt()
        {
            _client.GetOrderReturnEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderReturnEvent> { Retoure("E-7") });
            RetourenBeantworten(false);

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Sent("INSERT INTO tRMRetoure"), Is.Empty);
            var behalten = fake.Sent("INSERT INTO SCX.tFailedEvent").Single();
            Assert.That((Parameter(behalten, "EventId"), Parameter(behalten, "ApiType"), Parameter(behalten, "Count")), Is.EqualTo(((object)"E-7", (object)(byte)1, (object)0)));
            // The kept JSON holds the whole event.
            Assert.That(Newtonsoft.Json.JsonConvert.DeserializeObject<ScxOrderReturnEvent>((string)Parameter(behalten, "Json")).ChannelReturnId, Is.EqualTo("R-E-7"));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-7" })));
        }

        /// <summary>
        /// First round: the kept event E-8 (Id 5, two tries) now finds its order. The return is
        /// created, the kept event deleted, no count is updated, and nothing is acknowledged
        /// because the client lists no new events. Second round, with the order unknown: nothing is
        /// created or deleted, and the count goes from 2 to 3.
        /// </summary>
        [Test]
        public void OrderStep_CreatesAKeptReturnOnceTheWawiHoldsItsOrder_AndKeepsItNoLonger_ButCountsTheTriesOfOneStillWithoutOrder()
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(Retoure("E-8"));
            // The kept row: key 5, event E-8, its JSON, ApiType 1 and two tries so far.
            var behalten = FakeConnection.Row("Id", 5, "EventId", "E-8", "Json", json, "ApiType", (byte)1, "Count", 2);
            RetourenBeantworten(true, behalten);

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Inserted("tRMRetoure", "kBestellung"), Is.EqualTo(21));
            var entfernt = fake.Sent("DELETE FROM SCX.tFailedEvent").Single();
            Assert.That(entfernt.Values, Does.Contain("E-8"));
            Assert.That(fake.Sent("UPDATE SCX.tFailedEvent"), Is.Empty);
            _client.DidNotReceiveWithAnyArgs().AcknowledgeEvents(default, default);

            // Clears what the _sql substitute recorded in the first round.
            _gesendet.Clear();
            RetourenBeantworten(false, behalten);
            // A fresh connection, so the second round's statements are counted on their own.
            fake = BestellungenAbgleichen();

            Assert.That(fake.Sent("INSERT INTO tRMRetoure"), Is.Empty);
            Assert.That(fake.Sent("DELETE FROM SCX.tFailedEvent"), Is.Empty);
            var gezaehlt = fake.Sent("UPDATE SCX.tFailedEvent").Single();
            // Id 5 with Count 3, one more than the kept 2.
            Assert.That((Parameter(gezaehlt, "Id"), Parameter(gezaehlt, "Count")), Is.EqualTo(((object)5, (object)3)));
        }

        /// <summary>
        /// E-9 is accepted, so nothing is noted. E-10 is rejected: notification type 7, severity 3,
        /// for return 101 with its number RE-1, plus a detail with the channel's code and message.
        /// Both events are acknowledged in order.
        /// </summary>
        [Test]
        public void OrderStep_NotesTheErrorsOfAReturnThatAChannelDidNotTake_AndAcknowledgesEveryAnswer()
        {
            _client.GetOrderReturnProcessingResultEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderReturnProcessingResultEvent>
            {
                new ScxOrderReturnProcessingResultEvent { EventId = "E-9", SellerId = "S-1", SellerReturnId = 101, IsAccepted = true },
                new ScxOrderReturnProcessingResultEvent
                {
                    EventId = "E-10", SellerId = "S-1", SellerReturnId = 101, IsAccepted = false,
                    ProcessingErrorList = new List<ScxProcessingError> { new ScxProcessingError { Code = "R17", Message = "Frist abgelaufen" } }
                }
            });
            RetourenBeantworten(true);
            var vorher = _weitereAntworten;
            // Wraps the previous answer function, so only the return lookup changes.
            _weitereAntworten = sql => sql.StartsWith("SELECT tRMRetoure.kRMRetoure, tRMRetoure.cRetoureNr", StringComparison.Ordinal)
                ? FakeConnection.Row("kRMRetoure", 101, "cRetoureNr", "RE-1", "cAuftragsNr", "AU-21")
                : vorher(sql);

            var fake = BestellungenAbgleichen();

            var hinweis = fake.Sent("INSERT INTO SCX.tNotification (").Single();
            Assert.That((Parameter(hinweis, "Typ"), Parameter(hinweis, "Severity"), Parameter(hinweis, "EventId"), Parameter(hinweis, "Entity"), Parameter(hinweis, "Reference")),
                Is.EqualTo(((object)(byte)7, (object)(byte)3, (object)"E-10", (object)101, (object)"RE-1")));
            var detail = fake.Sent("INSERT INTO SCX.tNotificationDetail (").Single();
            Assert.That((Parameter(detail, "Code"), Parameter(detail, "Message")), Is.EqualTo(((object)"R17", (object)"Frist abgelaufen")));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-9", "E-10" })));
        }

        #endregion

        #region The channels' address updates

        /// <summary>
        /// An address update for orderId, with the buyer's new mail and VAT id and a new billing
        /// address.
        /// </summary>
        private static ScxOrderAddressUpdateEvent Adressaenderung(string eventId, string orderId) => new ScxOrderAddressUpdateEvent
        {
            EventId = eventId, OrderId = orderId, SellerId = "S-1", Channel = "KAUFLAND",
            Buyer = new ScxOrderBuyer { Email = "anna.neu@example.org", VatId = "DE999" },
            BillingAddress = new ScxAddress { FirstName = "Anna", LastName = "Schmidt", Street = "Neue Str.", HouseNumber = "5", Postcode = "20095", City = "Hamburg", Country = "DE" }
        };

        /// <summary>
        /// Answers the address update's lookup of the SCX order ORD-1 (the Wawi's order 21, of customer 11 where <paramref name="mitKunde"/>)
        /// where the Wawi holds it, and the customers' columns.
        /// </summary>
        private void AdressenBeantworten(bool bekannt, bool mitKunde = true)
        {
            // The order row. kKunde is added as an int column, so it can stay DBNull when mitKunde
            // is false.
            var auftrag = FakeConnection.Row("cChannel", "KAUFLAND", "cExterneAuftragsnummer", "ORD-1", "cSellerId", "S-1", "kAuftrag", 21, "nRecalculateTax", false);
            auftrag.Columns.Add("kKunde", typeof(int));
            if (mitKunde)
                auftrag.Rows[0]["kKunde"] = 11;
            // The shop lookup by channel goes through the _sql substitute and yields shop 3.
            _sql.Query<CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.ShopEntity>(Arg.Is<string>(sql => sql.Contains("tShopScx.cChannel = @Channel")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.ShopEntity> { new CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.ShopEntity { ShopId = 3, Channel = "KAUFLAND", SellerId = "S-1", ChannelDisplayName = "Kaufland" } });
            _weitereAntworten = sql =>
            {
                // Customer table columns: the shared Spalten plus cAnrede and cUSTID.
                if (sql.StartsWith("SELECT TOP 0 * FROM tKunde", StringComparison.Ordinal))
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in Spalten.Concat(new[] { "cAnrede", "cUSTID" }))
                        tabelle.Columns.Add(spalte, typeof(string));
                    return tabelle;
                }
                // Loading customer 11 gives customer number K-11 and customer group 2.
                if (sql.StartsWith("SELECT * FROM tKunde WHERE [kKunde]", StringComparison.Ordinal))
                    return FakeConnection.Row("kKunde", 11, "cKundenNr", "K-11", "kKundenGruppe", 2);
                // An unknown order is answered with an empty table rather than null, which would
                // fall through to the built-in answers.
                return sql.StartsWith("SELECT tOrder.cChannel, tAuftrag.cExterneAuftragsnummer", StringComparison.Ordinal) ? bekannt ? auftrag : new DataTable() : null;
            };
        }

        /// <summary>
        /// The order's new address is written as one row: street and house number joined with a
        /// space, the city, and the buyer's new mail. Customer 11 gets the same address as a new
        /// billing address.
        /// </summary>
        [Test]
        public void OrderStep_GivesTheOrderTheBillingAddressThatTheChannelChanged_KeepsItWithTheCustomer_AndAcknowledgesTheUpdate()
        {
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { Adressaenderung("E-11", "ORD-1") });
            AdressenBeantworten(true);

            var fake = BestellungenAbgleichen();

            // The order 21's billing address, with the buyer's new mail; the customer 11 keeps it as a new billing address.
            Assert.That((fake.Inserted("Verkauf.tAuftragAdresse", "kAuftrag"), fake.Inserted("Verkauf.tAuftragAdresse", "cStrasse"), fake.Inserted("Verkauf.tAuftragAdresse", "cOrt"), fake.Inserted("Verkauf.tAuftragAdresse", "cMail")),
                Is.EqualTo(((object)21, (object)"Neue Str. 5", (object)"Hamburg", (object)"anna.neu@example.org")));
            // The customer's address is of type Rechnungsadresse.
            Assert.That((fake.Inserted("tAdresse", "kKunde"), fake.Inserted("tAdresse", "cStrasse"), fake.Inserted("tAdresse", "nTyp")), Is.EqualTo(((object)11, (object)"Neue Str. 5", (object)(int)CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects.AdressTyp.Rechnungsadresse)));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-11" })));
        }

        /// <summary>
        /// An existing customer address (40) matches the update, so only the order's address is
        /// written.
        /// </summary>
        [Test]
        public void OrderStep_KeepsTheCustomersAddressThatTheUpdateMatches_WithoutWritingItAgain()
        {
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { Adressaenderung("E-12", "ORD-1") });
            AdressenBeantworten(true);
            var vorher = _weitereAntworten;
            // Only the lookup for a matching customer address changes.
            _weitereAntworten = sql => sql.StartsWith("SELECT TOP 1 kAdresse FROM tAdresse", StringComparison.Ordinal) ? FakeConnection.Row("kAdresse", 40) : vorher(sql);

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Inserted("Verkauf.tAuftragAdresse", "cStrasse"), Is.EqualTo("Neue Str. 5"));
            Assert.That(fake.Sent("INSERT INTO tAdresse"), Is.Empty);
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-12" })));
        }

        /// <summary>
        /// Without a customer, one is created. Gender female gives the salutation Frau, the origin
        /// is the channel's display name, and the buyer's VAT id is stored. The customer insert's
        /// key 11 and the loaded number K-11 then go onto order 21.
        /// </summary>
        [Test]
        public void OrderStep_GivesAnOrderWithoutCustomerTheCustomerOfTheNewBillingAddress_FromTheChannel()
        {
            var aenderung = Adressaenderung("E-15", "ORD-1");
            aenderung.BillingAddress.Gender = "female";
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { aenderung });
            // The order row's kKunde stays DBNull.
            AdressenBeantworten(true, mitKunde: false);

            var fake = BestellungenAbgleichen();

            // A new customer of the billing address, from the shop's channel, with the buyer's VAT id; the order is now his.
            Assert.That((fake.Inserted("tKunde", "cAnrede"), fake.Inserted("tKunde", "cStrasse"), fake.Inserted("tKunde", "cHerkunft"), fake.Inserted("tKunde", "cUSTID")),
                Is.EqualTo(((object)"Frau", (object)"Neue Str. 5", (object)"Kaufland", (object)"DE999")));
            // Order 21 now belongs to customer 11, number K-11.
            Assert.That((fake.Updated("Verkauf.tAuftrag", "kKunde"), fake.Updated("Verkauf.tAuftrag", "cKundenNr")), Is.EqualTo(((object)11, (object)"K-11")));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-15" })));
        }

        /// <summary>
        /// With nRecalculateTax true, position 31 at 7 % is looked up through tax class 1, zone 2
        /// and key 3 at 19 %. It is updated to 19 % with its net 10 unchanged.
        /// </summary>
        [Test]
        public void OrderStep_DeterminesTheTaxesOfTheLinesThatScxMarks_AgainByTheNewBillingAddress()
        {
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { Adressaenderung("E-16", "ORD-1") });
            AdressenBeantworten(true);
            var vorher = _weitereAntworten;
            // Order 21's line 31 (7 %) is marked to have its taxes determined again; the firm's zone 2 of Germany taxes the standard class 1 at 19 %.
            _weitereAntworten = sql =>
            {
                // This answer replaces AdressenBeantworten's order row, with the tax flag set.
                if (sql.StartsWith("SELECT tOrder.cChannel", StringComparison.Ordinal))
                    return FakeConnection.Row("cChannel", "KAUFLAND", "cExterneAuftragsnummer", "ORD-1", "cSellerId", "S-1", "kAuftrag", 21, "kKunde", 11, "nRecalculateTax", true);
                if (sql.StartsWith("SELECT tOrder.kAuftrag, tOrderItem.kAuftragPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftrag", 21, "kAuftragPosition", 31);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftragPosition", 31, "kAuftrag", 21, "cName", "Tasse", "fAnzahl", 1m, "fVkNetto", 10m, "fMwSt", 7m, "nType", (byte)1);
                if (sql.StartsWith("SELECT TOP 1 kSteuerklasse FROM tSteuerklasse", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerklasse", 1);
                if (sql.StartsWith("SELECT TOP 1 z.kSteuerzone FROM tSteuerzone", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerzone", 2);
                if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerschluessel", 3, "kSteuerschluesselIG", 0, "kSteuerschluesselDrittland", 0, "kSteuerschluesselReverseCharge", 0, "fSteuersatz", 19m);
                return vorher(sql);
            };

            var fake = BestellungenAbgleichen();

            // The new rate is 19 %, and the net price stays 10.
            Assert.That((fake.Updated("Verkauf.tAuftragPosition", "fMwSt"), fake.Updated("Verkauf.tAuftragPosition", "fVkNetto")), Is.EqualTo(((object)19m, (object)10m)));
            _client.Received(1).AcknowledgeEvents(3, Arg.Is<IEnumerable<string>>(ids => ids.SequenceEqual(new[] { "E-16" })));
        }

        /// <summary>
        /// For an order the Wawi does not hold, no address is written and the event is not
        /// acknowledged.
        /// </summary>
        [Test]
        public void OrderStep_ChangesNoOrderForAnUpdateOfAnOrderTheWawiDoesNotHold_AndLeavesItUnacknowledged()
        {
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { Adressaenderung("E-13", "ORD-9") });
            AdressenBeantworten(false);

            var fake = BestellungenAbgleichen();

            Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftragAdresse"), Is.Empty);
            Assert.That(fake.Sent("INSERT INTO tAdresse"), Is.Empty);
            _client.DidNotReceiveWithAnyArgs().AcknowledgeEvents(default, default);
        }

        /// <summary>
        /// A null OrderId gives notification type 8, severity 2, for shop 3, with the last detail
        /// OrderId fehlt. Nothing is written and nothing is acknowledged.
        /// </summary>
        [Test]
        public void OrderStep_NotesAnAddressUpdateWithoutItsOrderNumber_WithWhatItLacks_AndTakesNothingOfIt()
        {
            _client.GetOrderAddressUpdateEvents(3, Arg.Any<System.Threading.CancellationToken>()).Returns(new List<ScxOrderAddressUpdateEvent> { Adressaenderung("E-14", null) });
            AdressenBeantworten(true);

            var fake = BestellungenAbgleichen();

            var hinweis = fake.Sent("INSERT INTO SCX.tNotification (").Single();
            Assert.That((Parameter(hinweis, "Typ"), Parameter(hinweis, "Severity"), Parameter(hinweis, "EventId"), Parameter(hinweis, "ShopId")), Is.EqualTo(((object)(byte)8, (object)(byte)2, (object)"E-14", (object)3)));
            // The last detail row names what is missing.
            Assert.That(fake.Sent("INSERT INTO SCX.tNotificationDetail (").Select(detail => Parameter(detail, "Message")).Last(), Is.EqualTo("OrderId fehlt."));
            Assert.That(fake.Sent("INSERT INTO Verkauf.tAuftragAdresse"), Is.Empty);
            _client.DidNotReceiveWithAnyArgs().AcknowledgeEvents(default, default);
        }

        #endregion
    }
}
