/*
 * Exercises the fulfilment order lists and their tools against two faked layers. The data layer is
 * DbConnectionManager.ConnectionFactory together with DB.DatabaseConnectionFactory, and the record
 * layer is DB.Verbindung. MitDatenbank points both layers at fakes, configures the connection
 * manager and restores everything in finally. Tests that need other services load them into the
 * container through the Dienst module after WawiKernStartup.Run, then restore the program's
 * registrations. Assertions read the statements and parameters that the fakes recorded, where Sent
 * and Updated pick out a table's sent statements and written values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Application;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using talteNor.cylatroListViewEx;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon multi-channel fulfilment orders on a faked SQL Server: the fulfilment orders with
    /// their state and delivery priority load when their list is shown and narrow by the search, and by the filter bar's
    /// account and state, as parameters; the positions list reads the chosen order's positions only; the list's tools
    /// change the chosen orders' state and give an order of the fulfillment network to the network (the list's control
    /// hosts the WPF custom queries, which mono lacks, so its actions run here through the tools it binds them to).
    /// </summary>
    [TestFixture]
    public class AmazonMultiChannelAuftraegeTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheFulfilmentOrdersWhenShown_AndThePositionsOfTheChosenOne()
        {
            // One order in state 40 with the priority in lowercase and provider 1, and one
            // position in state 50.
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT Auftraege.*", StringComparison.Ordinal))
                    return FakeConnection.Row("Id", 4, "FulfillmentAuftragId", 4, "Bestellnummer", "AU-7", "Status", 40, "Lieferprioritaet", "expedited",
                        "FulfillmentDienstleister", 1, "WarenlagerFulfillment", 2, "PfUsername", "haendler-de");
                if (sql.StartsWith("SELECT Positionen.*", StringComparison.Ordinal))
                    return FakeConnection.Row("Id", 9, "FulfillmentAuftragPosId", 9, "ArtNr", "A-1", "Anzahl", 2m, "Status", 50);
                return null;
            });
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            // The settlement list beside it reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            // The connection manager's login is a private field; it is read by reflection so that
            // finally can restore it.
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Both data-layer paths share one fake, so fake.Statements records every statement
            // either path sends.
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                var auftraege = new MarktplatzVerwaltungDatasource().AmazonMultiChannelAuftraege;
                // Until the list is shown, GetData gives nothing and sends nothing.
                Assert.That(auftraege.GetData(), Is.Empty);
                Assert.That(fake.Statements, Is.Empty);

                auftraege.Resume(false);
                var auftrag = auftraege.GetData().Single();
                // State 40 reads as "Fehler", "expedited" maps onto Expedited regardless of case,
                // and provider 1 reads as "Amazon".
                Assert.That(new object[] { auftrag.Id, auftrag.Bestellnummer, auftrag.Status, auftrag.Lieferprioritaet, auftrag.FulfillmentDienstleister, auftrag.PfUsername },
                    Is.EqualTo(new object[] { 4, "AU-7", "Fehler", AmazonMultiChannelAuftragViewModel.LieferprioritaetStatus.Expedited, "Amazon", "haendler-de" }));
                var zeile = new ListViewRenderArgs { BackgroundColor = Color.White };
                auftrag.BeforeRender(zeile);
                // A failed order's row renders red.
                Assert.That(zeile.BackgroundColor, Is.EqualTo(Color.Red));
                // A single statement means Resume read the orders exactly once.
                Assert.That(fake.Statements.Single().Key, Does.Contain("FROM dbo.tFulfillmentAuftrag").And.EndWith(") AS Auftraege ORDER BY Auftraege.ErstelltAm DESC"));

                auftraege.Filter.SearchText = "AU-7";
                auftraege.GetData().ToList();
                Assert.That(fake.Statements.Last().Key, Does.Contain(" WHERE (Auftraege.Bestellnummer LIKE @Suche OR Auftraege.Lieferscheinnummer LIKE @Suche"));
                // The search is wrapped in % on both sides. Data-layer parameters are keyed
                // without the @ that the SQL uses.
                Assert.That(fake.Statements.Last().Value["Suche"], Is.EqualTo("%AU-7%"));

                var positionen = new AmazonMultiChannelAuftragPosDatasource();
                var anzahl = fake.Statements.Count;
                // With no order chosen, the positions datasource returns empty without sending a
                // statement.
                Assert.That(positionen.GetData(), Is.Empty);
                Assert.That(fake.Statements.Count, Is.EqualTo(anzahl));
                positionen.Filter.AmazonFulfillmentAuftrag = auftrag.Id;
                var position = positionen.GetData().Single();
                // State 50 of a position reads as "Abgeschlossen", and the chosen order's Id
                // becomes kFulfillmentAuftrag.
                Assert.That((position.ArtNr, position.Anzahl, position.Status), Is.EqualTo(("A-1", 2m, "Abgeschlossen")));
                Assert.That(fake.Statements.Last().Value["kFulfillmentAuftrag"], Is.EqualTo(4));
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }

        [Test]
        public void FilterBar_NarrowsTheFulfilmentOrdersByAccountAndState_AndItsClearButtonShowsThemAllAgain()
        {
            // The data layer answers nothing, because only the SQL sent by the filter bar matters
            // here. The record layer serves the two account names.
            var fake = new FakeConnection((sql, parameter) => null);
            var konten = FakeConnection.Row("cName", "haendler-de");
            konten.Rows.Add("haendler-fr");
            MitDatenbank(fake, new FakeConnection((sql, p) => sql.StartsWith("SELECT pf_user.cName", StringComparison.Ordinal) ? konten : null), () =>
            {
                var auftraege = new MarktplatzVerwaltungDatasource().AmazonMultiChannelAuftraege;
                auftraege.Resume(false);
                using (var form = new Form())
                {
                    var filterBar = new AmazonMultiChannelAuftraegeFilterControl { DataSource = auftraege.Filter };
                    form.Controls.Add(filterBar);
                    form.Show();
                    var status = Feld<ComboBox>(filterBar, "cbStatus");
                    // The first entry, value 0, stands for no state filter; the rest are listed in
                    // this order.
                    Assert.That(status.Items.Cast<cylatroComboBoxFilterItem>().Select(item => item.Name + " " + item.Value),
                        Is.EqualTo(new[] { "Alle Status 0", "Offen 1", "Fehler 40", "In Bearbeitung 30", "Abgeschlossen 50" }));

                    Feld<ComboBox>(filterBar, "cbAmazonUser").SelectedItem = "haendler-fr";
                    // Index 2 is "Fehler", state 40.
                    status.SelectedIndex = 2;
                    Assert.That((auftraege.Filter.AmazonUserForBinding, auftraege.Filter.FulfillmentStatus), Is.EqualTo(((object)"haendler-fr", 40)));
                    auftraege.GetData().ToList();
                    var abfrage = fake.Statements.Last();
                    // Account and state narrow the orders together, both as parameters.
                    Assert.That(abfrage.Key, Does.EndWith(") AS Auftraege WHERE Auftraege.PfUsername = @AmazonUser AND Auftraege.Status = @Status ORDER BY Auftraege.ErstelltAm DESC"));
                    Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Status"] }, Is.EqualTo(new object[] { "haendler-fr", 40 }));

                    Feld<Button>(filterBar, "btnClear").PerformClick();
                }

                // Clearing resets the account to null and the state to 0, so the next read has no
                // WHERE clause.
                Assert.That((auftraege.Filter.AmazonUserForBinding, auftraege.Filter.FulfillmentStatus), Is.EqualTo(((object)null, 0)));
                auftraege.GetData().ToList();
                Assert.That(fake.Statements.Last().Key, Does.EndWith(") AS Auftraege ORDER BY Auftraege.ErstelltAm DESC"));
            });
        }

        [Test]
        public void StatusAendernInBearbeitung_WritesTheStateAndItsStartToEachChosenOrder_AndReloadsBothLists()
        {
            // The record layer reads the table's columns through a TOP 0 statement, and the fake
            // gives it the three columns that the update writes.
            var datensaetze = new FakeConnection((sql, parameter) => sql.StartsWith("SELECT TOP 0 * FROM tFulfillmentAuftrag", StringComparison.Ordinal)
                ? FakeConnection.Row("kFulfillmentAuftrag", 0, "nStatus", 0, "dInBearbeitung", DateTime.MinValue)
                : null);
            MitDatenbank(new FakeConnection((sql, parameter) => null), datensaetze, () =>
            {
                int auftraegeGeladen = 0, positionenGeladen = 0;
                // Each callback counts how often its list is reloaded.
                var tools = new FulfillmentAuftraegeTools(() => auftraegeGeladen++, () => positionenGeladen++);
                // Orders 4 and 5 are both open (state 1).
                var gewaehlt = new[] { 4, 5 }.Select(id => new AmazonMultiChannelAuftragViewModel(new AmazonFulfillmentAuftragBase { Id = id, FulfillmentAuftragId = id, Status = 1 })).ToList();
                var vorher = DateTime.Now;

                tools.StatusAendernInBearbeitung(this, new ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>>(gewaehlt));

                var geschrieben = datensaetze.Statements.Where(s => s.Key.StartsWith("UPDATE tFulfillmentAuftrag SET ", StringComparison.Ordinal)).ToList();
                // Each chosen order gets its own UPDATE, keyed by @pk0.
                Assert.That(geschrieben.Select(s => s.Value["@pk0"]), Is.EqualTo(new object[] { 4, 5 }));
                // State 30 is the one shown as "In Bearbeitung".
                Assert.That(datensaetze.Updated("tFulfillmentAuftrag", "nStatus"), Is.EqualTo(30));
                // The start is taken from the clock, and the one-second slack covers the clock's
                // resolution.
                Assert.That((DateTime)datensaetze.Updated("tFulfillmentAuftrag", "dInBearbeitung"), Is.GreaterThanOrEqualTo(vorher.AddSeconds(-1)));
                // Each list reloads once for the whole run, not once per order.
                Assert.That((auftraegeGeladen, positionenGeladen), Is.EqualTo((1, 1)));
            });
        }

        /// <summary>Puts one service into the container: a fake.</summary>
        private sealed class Dienst<TService> : ModuleBase
            where TService : class
        {
            private readonly TService _dienst;

            public Dienst(TService dienst) => _dienst = dienst;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_dienst);
        }

        [Test]
        public void Loeschen_DeletesAnOwnWarehousesOrderInAnyState_AndAProvidersOrderOnlyWhileOpenOrFailed()
        {
            // Order 4 in the own fulfilment warehouse 3 (no provider), finished; orders 5 (failed) and 6 (in progress) in
            // warehouse 2 of Amazon's fulfilment.
            var datensaetze = new FakeConnection((sql, parameter) =>
                sql.StartsWith("SELECT * FROM tFulfillmentAuftrag ", StringComparison.Ordinal)
                    ? FakeConnection.Row("kFulfillmentAuftrag", parameter.Values.First(), "nFulfillmentDienstleister", 1, "cLieferscheinnummer", "LS-" + parameter.Values.First())
                    : sql.StartsWith("SELECT * FROM tWarenLagerFulfillmentDienstleister ", StringComparison.Ordinal)
                        ? FakeConnection.Row("kWarenLager", parameter.Values.First(), "kFulfillmentDienstleister", (int)parameter.Values.First() == 3 ? 0 : 5)
                    : null);
            // The message service answers Yes to every Yes/No question, so each deletion's
            // confirmation passes.
            var meldungen = Substitute.For<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>();
            meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo,
                Arg.Any<CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon>(), Arg.Any<bool>()).Returns(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);
            WawiKernStartup.Run(0, false);
            // Loaded after Run, the substitute takes the message service's place in the container.
            DiContainer.Instance.LoadModules(new[] { new Dienst<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>(meldungen) });
            try
            {
                MitDatenbank(new FakeConnection((sql, parameter) => null), datensaetze, () =>
                {
                    int auftraegeGeladen = 0;
                    var tools = new FulfillmentAuftraegeTools(() => auftraegeGeladen++, () => { });
                    // Each tuple holds the id, the warehouse and the state.
                    var gewaehlt = new[] { (4, 3, 50), (5, 2, 40), (6, 2, 30) }
                        .Select(auftrag => new AmazonMultiChannelAuftragViewModel(new AmazonFulfillmentAuftragBase
                            { Id = auftrag.Item1, FulfillmentAuftragId = auftrag.Item1, WarenlagerId = auftrag.Item2, Status = auftrag.Item3 }))
                        .ToList();

                    tools.Loeschen(this, new ActionRunEventArgs<IList<AmazonMultiChannelAuftragViewModel>>(gewaehlt));

                    // Order 4 (own warehouse, state 50) and order 5 (provider's warehouse, state
                    // 40) are deleted. Order 6 (provider's warehouse, state 30) stays.
                    Assert.That(datensaetze.Sent("DELETE FROM tFulfillmentAuftrag").Select(p => p.Values.Single()), Is.EqualTo(new object[] { 4, 5 }));
                    // The orders reload once after all deletions.
                    Assert.That(auftraegeGeladen, Is.EqualTo(1));
                });
            }
            finally
            {
                // The program's own message windows again for the tests after this one.
                WawiKernStartup.Run(0, false);
            }
        }

        [Test]
        public void SendLautVoreinstellung_GivesANetworkOrderToTheNetworkExpectingItsDocuments_AndKeepsTheNetworksRefusalOnTheOrder()
        {
            // Orders 7 and 8 of the CYLATRO Fulfillment Network (provider 2) in warehouse 2, whose provider names a network
            // delivery note and invoice form; their sales order's invoice is the Wawi's own.
            var datensaetze = new FakeConnection((sql, parameter) =>
                sql.StartsWith("SELECT * FROM tFulfillmentAuftrag ", StringComparison.Ordinal)
                    ? FakeConnection.Row("kFulfillmentAuftrag", parameter.Values.First(), "kWarenlager", 2, "kBestellung", 6, "nFulfillmentDienstleister", 2, "nStatus", 1)
                    : sql.StartsWith("SELECT * FROM tWarenLager ", StringComparison.Ordinal) ? FakeConnection.Row("kWarenLager", 2)
                    : sql.StartsWith("SELECT * FROM tWarenLagerFulfillmentDienstleister ", StringComparison.Ordinal)
                        ? FakeConnection.Row("kWarenLager", 2, "kFulfillmentDienstleister", 5, "kFormularDraderioLieferschein", 3, "kFormularDraderioRechnung", 4)
                    : sql.StartsWith("SELECT * FROM Verkauf.tAuftrag ", StringComparison.Ordinal) ? FakeConnection.Row("kAuftrag", 6, "nIstExterneRechnung", 0)
                    : null);
            // The data-layer substitute records whether an error text is written to an order.
            var kern = Substitute.For<IDatabaseConnection>();
            var netzwerk = Substitute.For<IFulfillmentNetwork>();
            // The network accepts order 7 and refuses order 8 with a message.
            netzwerk.SendFulfillmentOrder(7).Returns(Task.FromResult(new PostOutboundResponse { Result = CallResult.Success }));
            netzwerk.SendFulfillmentOrder(8).Returns(Task.FromResult(new PostOutboundResponse { Result = CallResult.Failed, ShowError = "Artikel im Netzwerk unbekannt" }));
            // The connection state is captured before Setup changes it, so that finally can
            // restore it.
            var stand = new Verbindungsstand();
            WawiKernStartup.Run(0, false);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DiContainer.Instance.LoadModules(new[] { new Dienst<IFulfillmentNetwork>(netzwerk) });
            var datenbank = DB.DatabaseConnectionFactory;
            var verbindung = DB.Verbindung;
            DB.Verbindung = () => datensaetze;
            DB.DatabaseConnectionFactory = _ => kern;
            try
            {
                // An accepted order counts as sent, and its delivery process records the documents
                // it expects from the provider's delivery note and invoice forms.
                Assert.That(FulfillmentAuftraegeTools.SendLautVoreinstellung(new cylatroFulfillmentauftrag(7)).DraderioVersendet, Is.True);
                Assert.That(Draderio.Merchant.MerchantAuftragAusliefernVorgangService.Get(new FulfillmentAuftragKey(7)).Eintraege,
                    Is.EqualTo(new[] { "An das Fulfillment-Netzwerk gesendet; erwartete Dokumente: DeliveryNote, Invoice" }));
                // A success writes no error text.
                kern.DidNotReceive().ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>());

                Assert.That(FulfillmentAuftraegeTools.SendLautVoreinstellung(new cylatroFulfillmentauftrag(8)).DraderioVersendet, Is.False);
                // The refusal is written to order 8 as cFehlermeldung. The anonymous parameter
                // object's properties are read by reflection.
                kern.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.StartsWith("UPDATE dbo.tFulfillmentAuftrag SET cFehlermeldung = @cFehlermeldung", StringComparison.Ordinal)),
                    Arg.Is<object>(werte => Equals(werte.GetType().GetProperty("cFehlermeldung").GetValue(werte), "Artikel im Netzwerk unbekannt")
                                            && Equals(werte.GetType().GetProperty("kFulfillmentAuftrag").GetValue(werte), 8)), Arg.Any<int?>());
            }
            finally
            {
                DB.DatabaseConnectionFactory = datenbank;
                DB.Verbindung = verbindung;
                // The program's own network service again for the tests after this one.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new CYLATRO.Wawi.FulfillmentNetworkModule.FulfillmentNetworkModule() });
                stand.Zuruecksetzen();
            }
        }

        /// <summary>
        /// GetField returns null for a renamed field, so the cast call then throws instead of
        /// returning.
        /// </summary>
        private static T Feld<T>(object control, string name) => (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);

        /// <summary>Runs the test with the data layer on <paramref name="daten"/> and the record layer on <paramref name="datensaetze"/>.</summary>
        private static void MitDatenbank(FakeConnection daten, FakeConnection datensaetze, Action test)
        {
            // Both factories are kept so that finally can restore them.
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            DB.Verbindung = () => datensaetze;
            // The connection state is captured before Setup replaces the login, and finally resets
            // it last.
            var stand = new Verbindungsstand();
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Both data-layer paths use the same fake, so it records everything the data layer
            // sends.
            DbConnectionManager.ConnectionFactory = _ => daten;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(daten, false);
            try
            {
                test();
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }
        }
    }
}
