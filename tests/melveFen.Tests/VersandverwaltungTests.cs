/*
 * Drives the shipping area Versandverwaltung, its data source and its list controls from outside:
 * each test swaps prireTec.DB.Verbindung for a FakeConnection whose callback answers SQL by
 * prefix, then runs a private action handler by reflection or clicks a real WinForms control, and
 * checks the statements the fake recorded and the calls on substitutes. SetUp starts the core and
 * registers a substitute IMessageWindowService whose Yes/No questions answer Yes. Tests that need
 * other services load them through small ModuleBase registrars, and TearDown or a test's finally
 * block puts the program's own services, connection factory and rights back for later fixtures.
 * Control tests pump Application.DoEvents until a list has rows or thirty seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using melveFen.Classes.CppConnector;
using melveFen.Forms;
using melveFen.Forms.Versandverwaltung;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using System.Threading.Tasks;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using talteNor.Actions;
using Pickliste = melveFen.Forms.Versandverwaltung.Pickliste.Models.Pickliste;

namespace melveFen.Tests
{
    /// <summary>
    /// The shipping area as the main program asks for it (036's CYLATRO_Versandverwaltung reaches it through CppConnector's
    /// WawiViewLocator): the first commit's Versandverwaltung, its window, and its actions on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class VersandverwaltungTests
    {
        /// <summary>
        /// Created fresh in each SetUp; TearDown calls its Zuruecksetzen after the connection
        /// factory is reset.
        /// </summary>
        private Verbindungsstand _stand;
        /// <summary>
        /// The running test's substitute message window service; tests re-stub ShowMessage on it to
        /// script the user's answers and read its received calls afterwards.
        /// </summary>
        private IMessageWindowService _meldungen;

        /// <summary>
        /// Registers the given message window service as the container's singleton when loaded;
        /// used both for the substitute in SetUp and for the program's own MessageWindowService in
        /// TearDown.
        /// </summary>
        private sealed class Meldungen : ModuleBase
        {
            private readonly IMessageWindowService _meldungen;

            public Meldungen(IMessageWindowService meldungen) => _meldungen = meldungen;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_meldungen);
        }

        /// <summary>Puts one service into the container: a fake, or the program's own again.</summary>
        private sealed class Dienst<TService> : ModuleBase
            where TService : class
        {
            private readonly TService _dienst;

            public Dienst(TService dienst) => _dienst = dienst;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_dienst);
        }

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The core is started first, so the module loaded below makes the substitute the
            // registered message service for this test.
            WawiKernStartup.Run(0, false);
            _meldungen = Substitute.For<IMessageWindowService>();
            // Every Yes/No question answers Yes by default; calls with any other button set get
            // NSubstitute's default value for the result.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>()).Returns(DialogResult.Yes);
            DiContainer.Instance.LoadModules(new[] { new Meldungen(_meldungen) });
        }

        [TearDown]
        public void TearDown()
        {
            // Back to the factory the connection normally comes from, after each test assigned its
            // own fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            WawiKernStartup.Run(0, false);
            // The program's real MessageWindowService replaces the substitute, so later fixtures
            // do not see this fixture's scripted answers.
            DiContainer.Instance.LoadModules(new[] { new Meldungen(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        [Test]
        public void Versandverwaltung_FromTheStart_IsTheFirstCommitsArea_AndFocusingItReloadsItsLists()
        {
            // Only the fulfilment order list query is answered, ordinal prefix match, with order 7
            // and note LS-4; every other list's query gets null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tFulfillmentAuftrag.kFulfillmentAuftrag", StringComparison.Ordinal) ? FakeConnection.Row("kFulfillmentAuftrag", 7, "cLieferscheinnummer", "LS-4") : null);
            prireTec.DB.Verbindung = () => fake;

            // CppConnector's Versandverwaltung property is the way in that the main program uses.
            var bereich = CppConnector.Instance.Versandverwaltung;
            Assert.That(bereich, Is.InstanceOf<Versandverwaltung>());
            // A second read returns the same instance, so the area is created once and then kept.
            Assert.That(CppConnector.Instance.Versandverwaltung, Is.SameAs(bereich));

            // Its window hosts the delivery note list, whose WPF query tab sits in an ElementHost, a type mono does not have:
            // the lists are taken from the area's data source, which the window would be handed.
            var listen = (VersandverwaltungDataSource)typeof(VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>)
                .GetProperty("DataSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bereich);
            // The handler is attached after Resume, so geladen counts only from this point; the
            // assertion expects exactly one change, caused by RefreshView.
            listen.Fulfillmentauftraege.Resume(false);
            int geladen = 0;
            listen.Fulfillmentauftraege.DataChanged += (sender, e) => geladen++;
            // As 036's CYLATRO_VersandverwaltungFocus: the main program brings the area to the front.
            bereich.RefreshView();

            Assert.That(geladen, Is.EqualTo(1));
            // The loaded rows come from the fake's single answer row, so the list holds exactly
            // LS-4.
            Assert.That(listen.Fulfillmentauftraege.GetData().Select(auftrag => auftrag.cLieferscheinnummer), Is.EqualTo(new[] { "LS-4" }));
        }

        [Test]
        public void DeleteAsync_DeletesTheChosenNotes_ButOneHoldingWmsStockOnlyAfterItsOwnQuestion()
        {
            // Note 5's goods were booked out of a WMS bin; the user may delete (4 and 5), then keeps 5 at the second question.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Lieferscheinverwaltung_Loeschen)
                : sql.StartsWith("SELECT DISTINCT tLieferscheinPos.kLieferschein") ? FakeConnection.Row("kLieferschein", 5)
                : sql.StartsWith("SELECT * FROM tLieferschein WHERE kLieferschein IN") ? FakeConnection.Row("kLieferschein", parameters.Values.First(), "cLieferscheinNr", "LS-" + parameters.Values.First())
                : null);
            // The rights query answers with the delete right, the WMS stock query names note 5,
            // and each note lookup echoes its first parameter as the key and as "LS-" plus that
            // key.
            prireTec.DB.Verbindung = () => fake;
            // The data layer's manager gets parameters built from a connection string with a fake
            // server before the action runs.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Rights are cleared before the action and again in finally, so the right granted by
            // the fake's single kRecht row is neither taken from nor left for another test.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Returns with two values scripts consecutive answers: the first Yes/No question gets
            // Yes, the second and any later ones get No.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>()).Returns(DialogResult.Yes, DialogResult.No);
            // Notes 4 and 5 as chosen list items, each numbered "LS-" plus its key.
            var lieferscheine = new[] { 4, 5 }.Select(kLieferschein => new Lieferschein(new LieferscheinBase { kLieferschein = kLieferschein, cLieferscheinNr = "LS-" + kLieferschein })).ToList();

            try
            {
                // The task is waited on synchronously, so every question and delete has happened
                // before the asserts run.
                new Versandverwaltung().DeleteAsync(new ActionRunEventArgs<IList<Lieferschein>>(lieferscheine)).GetAwaiter().GetResult();
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            // Only note 4 reaches the delete procedure: the first Yes allowed the deletion, and
            // the second question, note 5's own, got No.
            Assert.That(fake.Sent("EXEC Versand.spLieferscheinLoeschen").Select(p => p["@kLieferschein"]), Is.EqualTo(new object[] { 4 }));
            // Exactly two Yes/No questions: the general one for both notes and the extra one for
            // the note holding WMS stock.
            _meldungen.Received(2).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
        }

        [Test]
        public void BuyPrimeLabel_AboveTheMaximum_BuysNothingWhenTheUserDeclinesTheQuestion()
        {
            // The label costs 19.90, above the configured maximum of 12.50: the user answers the question with No.
            var kauf = Substitute.For<CYLATRO.Wawi.Amazon.Contracts.PrimeLabels.IPurchasePrimeShippingLabelCommand>();
            // The substitute purchase command becomes the registered one, so any purchase the
            // handler makes is recorded here.
            DiContainer.Instance.LoadModules(new[] { new Dienst<CYLATRO.Wawi.Amazon.Contracts.PrimeLabels.IPurchasePrimeShippingLabelCommand>(kauf) });
            // Every Yes/No question now answers No, which is the user's decline.
            _meldungen.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>()).Returns(DialogResult.No);
            var meldung = Substitute.For<melveFen.Models.MVCModels.Versand.IVersandmeldungenViewModel>();
            // The message's content is the only place the test gives the two amounts.
            meldung.MessageContent.Returns("Maximum 12.50 EUR, Label 19.90 EUR");
            // Package key 9 is the package a purchase would be made for.
            meldung.VersandKey.Returns(new CYLATRO.Data.Contracts.Keys.VersandKey(9));

            // The handler is private, so it is found by reflection and invoked with a null sender
            // and one selected message.
            typeof(Versandverwaltung).GetMethod("ActionBuyPrimeLabelRun", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new Versandverwaltung(), new object[] { null, new ActionRunEventArgs<IList<melveFen.Models.MVCModels.Versand.IVersandmeldungenViewModel>>(new[] { meldung }) });

            // No purchase for any package once the question was declined.
            kauf.DidNotReceive().Execute(Arg.Any<int>());
        }

        /// <summary>
        /// Registers the given IFulfillmentNetwork as a singleton, so the handler's network calls
        /// reach the substitute.
        /// </summary>
        private sealed class Netzwerk : ModuleBase
        {
            private readonly IFulfillmentNetwork _netzwerk;

            public Netzwerk(IFulfillmentNetwork netzwerk) => _netzwerk = netzwerk;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_netzwerk);
        }

        [Test]
        public void FulfillmentauftragLoeschen_CancelsANetworkOrderAtTheNetwork_AndDeletesHereOnlyOneTheNetworkNeverGot()
        {
            // Orders 7 and 8 of the CYLATRO Fulfillment Network (provider 2): 7's order was sent there (tOutboundRef), 8's not.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tFulfillmentAuftrag") ? FakeConnection.Row("kFulfillmentAuftrag", parameters.Values.First(), "kLieferschein", (int)parameters.Values.First() - 3,
                    "kBestellung", (int)parameters.Values.First() == 7 ? 6 : 9, "nFulfillmentDienstleister", 2, "nStatus", 1, "cLieferscheinnummer", "LS-" + parameters.Values.First())
                : null);
            // The fake builds each order's row from the queried key: order 7 gets note 4 and sale
            // 6, order 8 gets note 5 and sale 9, both provider 2 and status 1.
            prireTec.DB.Verbindung = () => fake;
            // The goods receipt dialog that the network's deletion prepares reads the data layer's connection.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The earlier DatabaseConnectionFactory is kept for the finally block.
            var datenbank = prireTec.DB.DatabaseConnectionFactory;
            var kern = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The outbound reference query counts 1 only when its parameter object's kBestellung
            // is 6, order 7's sale; for sale 9 the substitute returns 0, so order 8 counts as
            // never sent to the network.
            kern.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("FulfillmentNetwork.tOutboundRef")), Arg.Is<object>(o => (int)o.GetType().GetProperty("kBestellung").GetValue(o) == 6)).Returns(1);
            // Every data-layer connection asked for is this one substitute.
            prireTec.DB.DatabaseConnectionFactory = _ => kern;
            var netzwerk = Substitute.For<IFulfillmentNetwork>();
            // The network refuses to cancel order 7: the result is Failed with an error text meant
            // for the user.
            netzwerk.DeleteFulfillentOrder(7).Returns(Task.FromResult(new DeleteOutboundResponse { Result = CallResult.Failed, ShowError = "Der Fulfiller packt den Auftrag schon." }));
            DiContainer.Instance.LoadModules(new[] { new Netzwerk(netzwerk) });
            // Both list items carry only their key and provider 2.
            var auftraege = new[] { 7, 8 }.Select(id => new Fulfillmentauftrag(new FulfillmentauftragBase { kFulfillmentAuftrag = id, nFulfillmentDienstleister = 2 })).ToList();
            try
            {
                // The private handler is invoked by reflection with the test as sender.
                typeof(Versandverwaltung).GetMethod("ActionFulfillmentauftragLoeschenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new Versandverwaltung(), new object[] { this, new ActionRunEventArgs<IList<Fulfillmentauftrag>>(auftraege) });
            }
            finally
            {
                // The earlier factory is restored whether the handler succeeded or threw.
                prireTec.DB.DatabaseConnectionFactory = datenbank;
                // The program's own network service again for the tests after this one.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new CYLATRO.Wawi.FulfillmentNetworkModule.FulfillmentNetworkModule() });
            }

            // Only order 7, the one the network had, is cancelled there; order 8 is never sent to
            // the network.
            netzwerk.Received(1).DeleteFulfillentOrder(7);
            netzwerk.DidNotReceive().DeleteFulfillentOrder(8);
            // Shown once as a warning ending in the network's error text, with the button value Ok
            // and false as last argument.
            _meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.EndsWith("Der Fulfiller packt den Auftrag schon.")), Arg.Any<string>(), MessageBoxButton.Ok, MessageBoxIcon.Warning, false);
            // Only order 8, which the network never got, is deleted here; order 7 is not.
            Assert.That(fake.Sent("DELETE FROM tFulfillmentAuftrag").Select(p => p.Values.Single()), Is.EqualTo(new object[] { 8 }));
        }

        [Test]
        public void FulfillmentauftragAnAmazonSenden_SendsAnOpenOrderWithItsAccountsSkus_AndNamesOneWhoseStateAllowsNoSending()
        {
            // Orders 7 (open) and 8 (finished) of Amazon's fulfilment (provider 1) in the FBA warehouse 2 of Amazon account 3.
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The order's columns also answer the record layer's question for the table's columns.
                if (sql.StartsWith("SELECT * FROM tFulfillmentAuftrag", StringComparison.Ordinal) || sql.StartsWith("SELECT TOP 0 * FROM tFulfillmentAuftrag", StringComparison.Ordinal))
                {
                    var auftraege = FakeConnection.Row("kFulfillmentAuftrag", 7, "kLieferschein", 4, "kBestellung", 6, "kWarenlager", 2, "nFulfillmentDienstleister", 1, "nStatus", 1, "cLieferscheinnummer", "LS-7");
                    // Values follow the column order of the row above: order 8, note 5, sale 9,
                    // warehouse 2, provider 1, status 50, LS-8.
                    auftraege.Rows.Add(8, 5, 9, 2, 1, 50, "LS-8");
                    return auftraege;
                }

                // Warehouse 2 belongs to user 3, whose pf_user row carries the account's token;
                // the item query answers only for user 3 and note 4, so only order 7 has items,
                // SKU-1 twice, and the address answers only for sale 6.
                return sql.StartsWith("SELECT * FROM tWarenLager", StringComparison.Ordinal) ? FakeConnection.Row("kWarenLager", 2, "kUser", 3)
                    : sql.StartsWith("SELECT * FROM pf_user", StringComparison.Ordinal) ? FakeConnection.Row("kUser", 3, "cName", "konto", "cAuthToken", "t")
                    : sql.StartsWith("SELECT tLieferscheinPos.fAnzahl", StringComparison.Ordinal) && (int)parameters["@kUser"] == 3 && (int)parameters["@kLieferschein"] == 4
                        ? FakeConnection.Row("fAnzahl", 2.0, "cArtNr", "A-1", "cSellerSKU", "SKU-1")
                    : sql.StartsWith("SELECT cFirma, cVorname", StringComparison.Ordinal) && (int)parameters["@kAuftrag"] == 6
                        ? FakeConnection.Row("cFirma", "", "cVorname", "Eva", "cName", "Muster", "cStrasse", "Weg 1", "cAdressZusatz", "", "cPLZ", "12345", "cOrt", "Ort", "cBundesland", "", "cISO", "DE", "cTel", "")
                    : null;
            });
            prireTec.DB.Verbindung = () => fake;
            var auftraege = new[] { 7, 8 }.Select(id => new Fulfillmentauftrag(new FulfillmentauftragBase { kFulfillmentAuftrag = id, nFulfillmentDienstleister = 1 })).ToList();
            // Filled inside the using block from the decompressed upload and parsed after the
            // local service is disposed.
            string gesendet;
            // The call's debug log reads the data layer's connection.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var datenbank = prireTec.DB.DatabaseConnectionFactory;
            // Every data-layer connection is a fresh substitute, so the debug log's connection
            // reaches no database.
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // AmazonDienst is constructed with the JSON body it answers with; the test later reads
            // its recorded requests and raw bodies.
            using (var dienst = new AmazonDienst("{\"cResult\":\"SUCCESS\"}"))
            {
                try
                {
                    // The Amazon calls go to the local service's address while the handler runs;
                    // the finally block sets it back to null.
                    melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = dienst.Adresse;
                    // The fulfilment order list's "an Amazon senden" runs this handler of the window.
                    typeof(Versandverwaltung).GetMethod("ActionFulfillmentauftragAnAmazonSendenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(new Versandverwaltung(), new object[] { this, new ActionRunEventArgs<IList<Fulfillmentauftrag>>(auftraege) });
                }
                finally
                {
                    melveFen.Classes.Amazon.AmazonCalls.RenvenixDomainAmazon = null;
                    prireTec.DB.DatabaseConnectionFactory = datenbank;
                }

                // Exactly one request, to setzeFBAOutbound.php; each recorded request splits at
                // "|" and its first part is the path, so order 8 caused none.
                Assert.That(dienst.Anfragen.Select(anfrage => anfrage.Split('|')[0]), Is.EqualTo(new[] { "/setzeFBAOutbound.php" }));
                // The single raw body of that one request.
                var roh = dienst.Rohdaten.Single();
                // The body holds gzip data after a prefix: the search finds the first byte pair
                // 0x1f 0x8b, gzip's magic number, and decompression starts there; if no pair
                // exists, First throws.
                var start = Enumerable.Range(0, roh.Length - 1).First(i => roh[i] == 0x1f && roh[i + 1] == 0x8b);
                using (var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(roh, start, roh.Length - start), System.IO.Compression.CompressionMode.Decompress))
                using (var leser = new System.IO.StreamReader(gzip))
                {
                    gesendet = leser.ReadToEnd();
                }
            }

            // The decompressed body is the order as JSON.
            var auftrag = Newtonsoft.Json.Linq.JObject.Parse(gesendet);
            // The order id sent is the delivery note number, LS-7.
            Assert.That((string)auftrag["SellerFulfillmentOrderId"], Is.EqualTo("LS-7"));
            // Each item reads as SKU and quantity: the fake's 2.0 pieces of SKU-1 become "SKU-1
            // x2".
            Assert.That(auftrag["Items"].Select(item => (string)item["SellerSKU"] + " x" + (int)item["Quantity"]), Is.EqualTo(new[] { "SKU-1 x2" }));
            Assert.That((string)auftrag["DestinationAddress"]["PostalCode"], Is.EqualTo("12345"));
            // After the SUCCESS answer the order's status is written as 30.
            Assert.That(fake.Updated("tFulfillmentAuftrag", "nStatus"), Is.EqualTo(30));
            // All string arguments of every message call are searched, and the status refusal for
            // LS-8 appears exactly once.
            Assert.That(_meldungen.ReceivedCalls().SelectMany(call => call.GetArguments()).OfType<string>()
                .Count(text => text.StartsWith("LS-8: Der Fulfillmentauftrag befindet sich in einem Status", StringComparison.Ordinal)), Is.EqualTo(1));
        }

        [Test]
        public void Picklistenliste_ShowsTheWmsWarehousesPickLists_AndDeletesTheChosenOne()
        {
            // Only the pick list query with nLagerplatzVerwaltung 1 gets a row, pick list 9 of
            // warehouse 2 with status 20; the same query with any other value gets null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tPickliste.kPickliste", StringComparison.Ordinal) && (int)parameters["@nLagerplatzVerwaltung"] == 1
                    ? FakeConnection.Row("kPickliste", 9, "kWarenLager", 2, "nStatus", 20, "nLagerplatzVerwaltung", 1)
                    : null);
            prireTec.DB.Verbindung = () => fake;
            var listen = new VersandverwaltungDataSource();
            var geloescht = new List<int>();
            // The control sits in a shown form, so its window handles exist before the list view
            // is asked to fill.
            using (var form = new System.Windows.Forms.Form())
            {
                var liste = new melveFen.Forms.Versandverwaltung.Pickliste.Forms.PicklistelisteControl { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(liste);
                form.Show();
                // The data source hands out its WMS pick list source for the control.
                liste.Picklisten = listen.RequestWmsPicklistelisteDataSource(null);
                // Records the ids of the pick lists the delete action was run with.
                liste.ActionLoeschen.Run += (sender, e) => geloescht.AddRange(e.Element.Select(pickliste => pickliste.PicklisteId));
                // Resume starts loading the WMS list that the control shows.
                listen.WmsPicklisten.Resume();
                var picklisten = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvPicklisten", true).Single();
                // The message loop is pumped until the list view has a row or thirty seconds pass;
                // on timeout Items[0] below throws.
                var ende = DateTime.Now.AddSeconds(30);
                while (picklisten.Items.Count == 0 && DateTime.Now < ende)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // Selecting row 0 and pumping once more lets the control take the selection before
                // the button is clicked.
                picklisten.Items[0].Selected = true;
                System.Windows.Forms.Application.DoEvents();
                ((System.Windows.Forms.Button)liste.Controls.Find("btnLoeschen", true).Single()).PerformClick();
            }

            Assert.That(geloescht, Is.EqualTo(new[] { 9 }));
            // Loading the WMS list leaves the other pick list source's filter alone:
            // WawiPicklisten still has WMS false.
            Assert.That(listen.WawiPicklisten.Filter.WMS, Is.False);
        }

        [Test]
        public void Auftragsliste_ShowsTheOpenOrdersWithTheirNumbers_AndItsPaymentButtonRunsTheWindowsHandler()
        {
            // The order list query returns order 5 of customer 3 with its order number, customer
            // number and shipping method name.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tAuftrag.kAuftrag", StringComparison.Ordinal)
                    ? FakeConnection.Row("kAuftrag", 5, "kKunde", 3, "cVersandartName", "DHL Paket", "cAuftragsNr", "AU-5", "cKundenNr", "K-3")
                    : null);
            prireTec.DB.Verbindung = () => fake;
            // Payment dialogs go to a substitute; the finally block registers the program's
            // ZahlungDialogService again.
            var zahlungen = Substitute.For<IZahlungDialogService>();
            DiContainer.Instance.LoadModules(new[] { new Dienst<IZahlungDialogService>(zahlungen) });
            var bereich = new Versandverwaltung();
            // The window's private payment handler, wired to the control's action below and run on
            // this area.
            var handler = typeof(Versandverwaltung).GetMethod("ActionAuftragZahlungSetzenOnRun", BindingFlags.Instance | BindingFlags.NonPublic);
            var listen = new VersandverwaltungDataSource();
            string[] zeile;
            try
            {
                using (var form = new System.Windows.Forms.Form())
                {
                    var liste = new melveFen.Forms.Versandverwaltung.Auftragsliste.Forms.AuftragslisteControl { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(liste);
                    form.Show();
                    liste.Auftraege = listen.RequestAuftragslisteDataSource(null);
                    // The control's payment action runs the handler with the sender and event
                    // unchanged.
                    liste.ActionZahlungSetzen.Run += (sender, e) => handler.Invoke(bereich, new object[] { sender, e });
                    // Refresh starts loading the order list.
                    listen.Auftraege.Refresh();
                    var auftraege = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvAuftraege", true).Single();
                    var ende = DateTime.Now.AddSeconds(30);
                    while (auftraege.Items.Count == 0 && DateTime.Now < ende)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // Only columns wider than 0 are read from the first row, so the check covers
                    // exactly what the user sees.
                    zeile = auftraege.Columns.Cast<System.Windows.Forms.ColumnHeader>().Where(spalte => spalte.Width > 0)
                        .Select(spalte => auftraege.Items[0].SubItems[spalte.Index].Text).ToArray();
                    auftraege.Items[0].Selected = true;
                    System.Windows.Forms.Application.DoEvents();
                    ((System.Windows.Forms.Button)liste.Controls.Find("btnZahlung", true).Single()).PerformClick();
                }
            }
            finally
            {
                DiContainer.Instance.LoadModules(new[] { new Dienst<IZahlungDialogService>(new melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungDialogService()) });
            }

            // EquivalentTo ignores order: the visible cells are the order number, customer number
            // and shipping method, and nothing else.
            Assert.That(zeile, Is.EquivalentTo(new[] { "AU-5", "K-3", "DHL Paket" }));
            // Load is called once, with a single key equal to order 5's.
            zahlungen.Received(1).Load(Arg.Is<IEnumerable<CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey>>(keys => keys.Single().Equals(new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(5))));
        }

        [Test]
        public void Versandkategorien_AWarehousesPartlyDeliverableOrders_NarrowTheOrderListToThatWarehouse_AndTheOrdersCarryTheirSmartPickList()
        {
            // The active warehouse query returns only warehouse 2, named Halle 2, and the order
            // query answers only when its warehouse parameter is 2.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1", StringComparison.Ordinal) ? FakeConnection.Row("kWarenLager", 2, "cName", "Halle 2")
                : sql.StartsWith("SELECT tAuftrag.kAuftrag", StringComparison.Ordinal) && (int)parameters["@kWarenlager"] == 2
                    ? FakeConnection.Row("kAuftrag", 5, "kKunde", 3, "cVersandartName", "DHL Paket", "cAuftragsNr", "AU-5", "cKundenNr", "K-3")
                : null);
            prireTec.DB.Verbindung = () => fake;
            var listen = new VersandverwaltungDataSource();
            using (var form = new System.Windows.Forms.Form())
            {
                var kategorien = new VersandkategorienControl { Dock = System.Windows.Forms.DockStyle.Left };
                var liste = new melveFen.Forms.Versandverwaltung.Auftragsliste.Forms.AuftragslisteControl { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(liste);
                form.Controls.Add(kategorien);
                form.Show();
                // As the window's CreateForm hands them over.
                liste.Auftraege = listen.Auftraege;
                kategorien.Auftraege = listen.Auftraege;
                // The node selected next is keyed by warehouse 2's id under the partly deliverable
                // orders.
                kategorien.InitializeWarenlager(melveFen.Classes.Versand.Auslieferung.Warenlager.AuslieferungWarenlagerFactory.Instance.GetAllFuerPicken());
                var baum = (System.Windows.Forms.TreeView)kategorien.Controls.Find("kategorienTree", true).Single();
                // Selecting the node is the only step in this test that can narrow the shared
                // order source.
                baum.SelectedNode = baum.Nodes["Auftraege"].Nodes["Teillieferbar"].Nodes["Teillieferbar_Warenlager_2"];
                var auftraege = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvAuftraege", true).Single();
                var ende = DateTime.Now.AddSeconds(30);
                while (auftraege.Items.Count == 0 && DateTime.Now < ende)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                // The node shows the warehouse's name from the fake.
                Assert.That(baum.SelectedNode.Text, Is.EqualTo("Halle 2"));
                Assert.That(auftraege.Items.Count, Is.EqualTo(1));
            }

            // The shared order source's filter now holds warehouse 2.
            Assert.That(listen.Auftraege.Filter.WarenlagerId, Is.EqualTo(2));
            // The single loaded order carries the filter mode SmartPicklisteTeilweise.
            Assert.That(listen.Auftraege.GetData().Single().FilterModus, Is.EqualTo(prireTec.BusinessLayer.Versandverwaltung.Auftragsliste.AuftragFilter.FilterModus.SmartPicklisteTeilweise));
        }

        [Test]
        public void PicklisteLoeschen_DeletesTheChosenPickLists_ButNotThoseTheWmsIsWorkingOn_AndSaysSo()
        {
            // The WMS is packing pick list 6.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tWMSVersandLock") ? FakeConnection.Row("kWMSVersandLock", 1, "kPickliste", 6, "kBestellung", 3) : null);
            // The lock table query returns one lock, on pick list 6.
            prireTec.DB.Verbindung = () => fake;
            var bereich = new Versandverwaltung();
            // Pick lists 5, 6 and 7 are the chosen ones.
            var picklisten = new[] { 5, 6, 7 }.Select(kPickliste => new Pickliste(new PicklisteBase { kPickliste = kPickliste })).ToList();

            typeof(Versandverwaltung).GetMethod("ActionPicklisteLoeschenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(bereich, new object[] { this, new ActionRunEventArgs<IList<Pickliste>>(picklisten) });

            // The deletion is one batch starting with SET XACT_ABORT ON, sent exactly once.
            var geloescht = fake.Sent("SET XACT_ABORT ON").Single();
            // Its parameter values are 5 and 7 in that order; 6 is left out because the WMS lock
            // names it.
            Assert.That(geloescht.Values, Is.EqualTo(new object[] { 5, 7 }));
            // One question, then the notice of the pick lists left.
            _meldungen.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.YesNo, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
            // The question itself was answered Yes by SetUp's default, so the deletion went ahead.
            _meldungen.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
        }

        [Test]
        public void KundeOeffnen_OfAnOrder_OpensTheCustomerEditDialogOfItsCustomer()
        {
            // The user may edit all customers.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.KundenBearbeitenAlleKunden) : null);
            // The rights query grants editing of all customers.
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var geoeffnet = new List<string>();
            // On each idle moment of the message loop, every open modal form is recorded by title
            // and closed, so a dialog shown by the handler returns instead of blocking the test.
            EventHandler idle = (sender, e) =>
            {
                foreach (var fenster in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(fenster => fenster.Modal).ToList())
                {
                    geoeffnet.Add(fenster.Text);
                    fenster.Close();
                }
            };
            System.Windows.Forms.Application.Idle += idle;
            try
            {
                // The order list's "Kunde öffnen" runs this handler of the window with the order's customer.
                typeof(Versandverwaltung).GetMethod("ActionKundeOeffnenOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new Versandverwaltung(), new object[] { this, new ActionRunEventArgs<int>(3) });
            }
            finally
            {
                // The handler is removed in finally so it closes no dialogs of later tests.
                System.Windows.Forms.Application.Idle -= idle;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            // Exactly one modal dialog opened, titled with customer 3.
            Assert.That(geoeffnet, Is.EqualTo(new[] { "Kunde bearbeiten: 3" }));
        }

        [Test]
        public void PaketNachdruck_OfACloudPackage_TakesEachDocumentsPrinterOfTheCarrierAtThisWorkstation_LogsOneSetToNoPrinter_AndStopsAtAKindWithNone()
        {
            // Package 40 of a DHL (API 4) method through the shipping cloud holds a shipping label and a customs document; at
            // this workstation DHL's shipping labels are set to no printer (for all users), its customs documents to none.
            // (A document set to a printer is not tried: mono's printer settings know no printer here.)
            string cRechner = CYLATRO.Shared.EnvironmentHelper.LocalOrRemoteMachineName;
            // The printer setting query is answered only for the parameter
            // @nShippingServiceProviderType 3 and this workstation's name.
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tVersand WHERE"))
                    return FakeConnection.Row("kVersand", 40, "kLieferschein", 30, "kVersandArt", 5, "nViaAmazonMWS", 0);
                if (sql.StartsWith("SELECT * FROM tVersandArt WHERE"))
                    return FakeConnection.Row("kVersandArt", 5, "cName", "DHL", "nVersandSchnittstelle", 4, "kShippingServiceProviderType", 9);
                // Provider 9 of the shipping method has provider type 15.
                if (sql.StartsWith("SELECT * FROM Shipping.tShippingServiceProvider WHERE"))
                    return FakeConnection.Row("kShippingServiceProvider", 9, "nShippingServiceProviderType", 15);
                if (sql.StartsWith("SELECT * FROM tLieferschein WHERE"))
                    return FakeConnection.Row("kLieferschein", 30, "kBestellung", 20);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE"))
                    return FakeConnection.Row("kAuftrag", 20, "kBestellung", 20, "cAuftragsNr", "AU-20");
                if (sql.StartsWith("SELECT * FROM Shipping.tShippingDocument WHERE"))
                {
                    // Two documents of package 40: type 1 with one byte of data and, through
                    // Rows.Add, type 3.
                    var dokumente = FakeConnection.Row("kShippingDocument", 1, "kVersand", 40, "nDocumentType", 1, "bData", new byte[] { 1 });
                    dokumente.Rows.Add(2, 40, 3, new byte[] { 3 });
                    return dokumente;
                }
                // The setting row names printer "Kein Drucker", user 0 and one copy; any other
                // printer query gets null.
                if (sql.StartsWith("SELECT nDokumentDruckTyp") && (int)parameters["@nShippingServiceProviderType"] == 3 && (string)parameters["@cRechnername"] == cRechner)
                {
                    return FakeConnection.Row("nDokumentDruckTyp", 6, "kBenutzer", 0, "cRechnername", cRechner, "cDruckername", "Kein Drucker", "nPageScaling", 0, "nExemplare", 1);
                }
                if (sql == "SELECT TOP 0 * FROM Shipping.tShippingMessage")
                {
                    // An empty table that only gives the message table's six columns.
                    var table = FakeConnection.Row("kShippingMessage", 0, "kVersand", 0, "dZeitstempel", DateTime.MinValue, "cMessageContent", "", "nMessageType", 0, "nMessageSource", 0);
                    table.Rows.Clear();
                    return table;
                }
                return sql.StartsWith("INSERT INTO Shipping.tShippingMessage") ? FakeConnection.Row("k", 1) : null;
            });
            prireTec.DB.Verbindung = () => fake;
            // Reflection wraps the handler's exception in TargetInvocationException, so
            // InnerException is the one the handler threw.
            Exception fehler;
            try
            {
                // The delivery note list's label entry "Alle" runs this handler of the window with the package and no kind.
                fehler = Assert.Throws<TargetInvocationException>(() => typeof(Versandverwaltung).GetMethod("ActionPaketNachdruckOnRun", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new Versandverwaltung(), new object[] { this, new ActionRunEventArgs<Nachdruck>(new Nachdruck { kVersand = 40 }) })).InnerException;
            }
            finally
            {
                // The record layer read the message table's columns from the test's answer once: they are forgotten again.
                var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // Locked while the entry is removed, so the next fixture's answer defines the
                // columns again.
                lock (spalten)
                    spalten.Remove("Shipping.tShippingMessage");
            }

            // Two printer setting lookups, one for each document.
            Assert.That(fake.Sent("SELECT nDokumentDruckTyp"), Has.Count.EqualTo(2));
            // One shipping message is written, for package 40: the document set to no printer is
            // logged.
            Assert.That(fake.Sent("INSERT INTO Shipping.tShippingMessage"), Has.Count.EqualTo(1));
            Assert.That(fake.Inserted("Shipping.tShippingMessage", "kVersand"), Is.EqualTo(40));
            // The stop comes as a ShippingException whose message starts with the no-printer key.
            Assert.That(fehler, Is.InstanceOf<CYLATRO.Shipping.Shared.Exceptions.ShippingException>());
            Assert.That(fehler.Message, Does.StartWith("ShippingLabelPrinterConfigProvider_NoPrinterFound"));
        }
    }
}
