/*
 * Tests for the sales area and its services, run against a faked database. Each test builds a
 * FakeConnection whose lambda picks a canned answer by how the SQL statement begins and returns
 * null for anything else. It then starts the core and points prireTec.DB.Verbindung at the fake,
 * and where needed the data layer's connection manager and factory too. Next it drives the area, a
 * list control, an overview model or a service, and checks both the results and the statements the
 * fake recorded through Sent or Statements. SetUp keeps the connection factory and a
 * Verbindungsstand, and TearDown restores them, restarts the core and reloads the Dienste module
 * with real services. Private controller members are reached by reflection, Warten pumps the
 * Windows Forms loop for list views that fill later, and Mail plays an SMTP server for one
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.CppConnector;
using melveFen.Forms;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung;
using melveFen.Forms.Verkaufsverwaltung.Abonnementliste;
using melveFen.Forms.Verkaufsverwaltung.Angebotsliste;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using talteNor.Actions;
using Form = System.Windows.Forms.Form;

namespace melveFen.Tests
{
    /// <summary>
    /// The sales area as the main program asks for it (036's CYLATRO_Verkaufsverwaltung and CYLATRO_VerkaufverwaltungFocus reach it
    /// through CppConnector's WawiViewLocator), on the record layer's faked connection. Its window hosts the order list, whose WPF
    /// query tab sits in an ElementHost, a type mono does not have: the lists are taken from the area's data source, which the
    /// window would be handed, and resumed as its list controls resume them.
    /// </summary>
    [TestFixture]
    public class VerkaufsverwaltungTests
    {
        /// <summary>
        /// Created fresh in SetUp; TearDown calls its Zuruecksetzen after the connection settings
        /// have been put back.
        /// </summary>
        private Verbindungsstand _stand;

        /// <summary>
        /// Container module that hands out the four given service instances as singletons once
        /// loaded, so a test can swap in NSubstitute fakes for the voucher, output and message
        /// services.
        /// </summary>
        private sealed class Dienste : ModuleBase
        {
            private readonly IVoucherCloudService _voucherCloud;
            private readonly IVoucherCloudAusgabeService _ausgabe;
            private readonly IMessageWindowService _meldungen;
            private readonly IAuftragsdetailsDialogService _auftragsdetails;

            public Dienste(IVoucherCloudService voucherCloud, IVoucherCloudAusgabeService ausgabe, IMessageWindowService meldungen,
                IAuftragsdetailsDialogService auftragsdetails = null)
            {
                _voucherCloud = voucherCloud;
                _ausgabe = ausgabe;
                _meldungen = meldungen;
                // Without a dialog service the module registers a new
                // AuftragsdetailsDialogService; no call in this file passes one.
                _auftragsdetails = auftragsdetails ?? new CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails.AuftragsdetailsDialogService();
            }

            /// <summary>
            /// Registers the held instances; the container serves these for the interfaces after
            /// LoadModules until another module is loaded.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_voucherCloud);
                typeRegistrar.AddSingleton(_ausgabe);
                typeRegistrar.AddSingleton(_meldungen);
                typeRegistrar.AddSingleton(_auftragsdetails);
            }
        }

        /// <summary>
        /// Kept in SetUp because several tests replace the factory with a substitute; TearDown puts
        /// it back.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _datenbank;

        [SetUp]
        public void SetUp()
        {
            // New per test, so each TearDown resets only what this test's run changed.
            _stand = new Verbindungsstand();
            // Read before any test body replaces the factory.
            _datenbank = prireTec.DB.DatabaseConnectionFactory;
        }

        [TearDown]
        public void TearDown()
        {
            // Undoes the tests' `() => fake`, so later fixtures get connections from
            // ConnectionFactory again.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            // Restores the factory saved in SetUp; the mail test otherwise leaves its template
            // substitute in place.
            prireTec.DB.DatabaseConnectionFactory = _datenbank;
            _stand.Zuruecksetzen();
            // The program's own services again for the fixtures after this one (the core starts only once).
            WawiKernStartup.Run(0, false);
            // Loading Dienste here also drops substitutes that GutscheineErneutAusgeben registered
            // in the container.
            DiContainer.Instance.LoadModules(new[] { new Dienste(new VoucherCloud.VoucherCloudService(), new VoucherCloud.VoucherCloudAusgabeService(), new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// Reads the non-public instance property DataSource declared on the generic
        /// VerwaltungBase. GetValue throws if the area is not of that type, and the cast throws if
        /// the value is no VerkaufsverwaltungDataSource.
        /// </summary>
        private static VerkaufsverwaltungDataSource Listen(IVerwaltung bereich) =>
            (VerkaufsverwaltungDataSource)typeof(VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>)
                .GetProperty("DataSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bereich);

        /// <summary>
        /// The area taken from CppConnector is kept after the first access, and RefreshView loads
        /// both its order list and its cancellation document list.
        /// </summary>
        [Test]
        public void Verkaufsverwaltung_FromTheStart_IsTheFirstCommitsArea_AndFocusingItLoadsItsOrdersAndCancellationDocuments()
        {
            // One order row (key 6, AU-6) for the order list's select and one cancellation
            // document (ST-4 for invoice RE-9) for the cancellation list's select.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tAuftrag.kAuftrag") ? FakeConnection.Row("kAuftrag", 6, "cAuftragsNr", "AU-6", "fWertNetto", 10.0m, "fWertBrutto", 11.90m, "cKundenNr", "K-1")
                : sql.StartsWith("SELECT tRechnungStorno.kRechnungStorno") ? FakeConnection.Row("kRechnungStorno", 4, "cStornobelegNr", "ST-4", "kRechnung", 9, "cRechnungsnr", "RE-9",
                    "cStornogrund", "Doppelt", "fVkBruttoGesamt", 11.90m, "kKunde", 3, "RacName", "Muster")
                : null);
            // Starts the core before the connection is replaced, so the fake is what the area sees
            // when it is first built.
            WawiKernStartup.Run(0, false);
            // Every record-layer connection is this one fake, so statements from both lists land
            // on one recorder.
            prireTec.DB.Verbindung = () => fake;
            // The order list reads the rounding setting (tOptions) on the data layer's connection: not set.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Anything read through the data layer's factory gets a substitute, which returns
            // NSubstitute's default values.
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();

            var bereich = CppConnector.Instance.Verkaufsverwaltung;
            Assert.That(bereich, Is.InstanceOf<VerkaufsverwaltungController>());
            // A second access returns the same instance, so the main program's two entry points
            // share one area.
            Assert.That(CppConnector.Instance.Verkaufsverwaltung, Is.SameAs(bereich));

            var listen = Listen(bereich);
            // Resumed before the counting handlers are attached, so DataChanged events raised
            // during Resume are not counted.
            listen.Auftragsliste.Resume(false);
            listen.Stornobelegliste.Resume(false);
            // Counts DataChanged from both lists. The expected 2, with one handler per list, is
            // reached by the RefreshView call alone.
            int geladen = 0;
            listen.Auftragsliste.DataChanged += (sender, e) => geladen++;
            listen.Stornobelegliste.DataChanged += (sender, e) => geladen++;
            // As 036's CYLATRO_VerkaufverwaltungFocus: the main program brings the area to the front.
            bereich.RefreshView();

            Assert.That(geladen, Is.EqualTo(2));
            Assert.That(listen.Auftragsliste.GetData().Select(auftrag => auftrag.Auftragsnummer), Is.EqualTo(new[] { "AU-6" }));
            // Anonymous types with the same property names and order compare by value, so the
            // pairs are compared field by field.
            Assert.That(listen.Stornobelegliste.GetData().Select(beleg => new { beleg.Stornobelegnummer, beleg.Rechnungsnummer }),
                Is.EqualTo(new[] { new { Stornobelegnummer = "ST-4", Rechnungsnummer = "RE-9" } }));
        }

        /// <summary>
        /// The external receipts' list as the window hosts it, on the area's data source and joined to the area's handlers as
        /// its CreateForm joins them: the Amazon marketplaces' receipts, the chosen one's positions following it, and "update
        /// tax data" running the procedure for the chosen receipt on the data layer's connection.
        /// </summary>
        [Test]
        public void ExterneBelegliste_ShowsTheAreasReceipts_ItsPositionsFollowTheChoice_AndTheTaxDataOfTheChosenOneAreUpdated()
        {
            // One marketplace (51) for the platform list and receipt 12 on that marketplace with
            // error code 0. Positions are answered only when @kExternerBeleg is 12, so they only
            // appear for that receipt.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform") ? FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR")
                : sql.StartsWith("SELECT kExternerBeleg, dBelegdatumUtc") ? FakeConnection.Row("kExternerBeleg", 12, "dBelegdatumUtc", new DateTime(2026, 3, 1), "cBelegnummer", "EB-12", "fSummeBrutto", 30m, "kPlattform", 51, "nFehlercode", 0)
                : sql.StartsWith("SELECT kExternerBelegPosition") && Equals(parameters["@kExternerBeleg"], 12)
                    ? FakeConnection.Row("kExternerBelegPosition", 121, "cArtNr", "A-1", "fAnzahl", 3m, "fSummeBrutto", 30m)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The data layer's connection factory is saved and pointed at the fake so the stored
            // procedure call is recorded; the finally block restores it.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                // A window of its own: the area CppConnector keeps has built its receipts list with an earlier fixture's marketplaces.
                var bereich = new VerkaufsverwaltungController();
                var listen = Listen(bereich);
                // The control lives in a shown form that the using block disposes at its end.
                using (var form = new Form())
                {
                    var liste = new ExterneBeleglisteControl { Dock = System.Windows.Forms.DockStyle.Fill };
                    form.Controls.Add(liste);
                    form.Show();
                    // The control gets the area's data sources, as the window's CreateForm hands
                    // them.
                    liste.ExterneBelege = listen.ExterneRechnungsliste;
                    liste.Positionen = listen.ExterneRechnungspositionen;
                    // Verbinden ties the control's actions to the controller's private handlers,
                    // the path the window would wire.
                    Verbinden(liste.ActionExterneRechnungSelectionChanged, bereich, "ActionExterneRechnungSelectionChangedOnRun");
                    Verbinden(liste.ActionExternerBelegSteuerdatenAktualisieren, bereich, "ActionExternerBelegSteuerdatenAktualisierenOnRun");
                    listen.ExterneRechnungsliste.Resume(false);
                    // As 036's CYLATRO_VerkaufverwaltungFocus: the main program brings the area to the front.
                    bereich.RefreshView();
                    // Found by name through all nested controls; Single throws unless exactly one
                    // matches.
                    var belege = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("lvExterneBelege", true).Single();
                    var positionen = (CYLATRO.Common.Forms.ListView.DataListView)liste.Controls.Find("tvPositionen", true).Single();
                    // Waits for the receipts list view to fill. Warten returns quietly after 30
                    // seconds, so a timeout shows as a failed assertion further on.
                    Warten(() => belege.Items.Count > 0);
                    var aktualisieren = (System.Windows.Forms.Button)liste.Controls.Find("btnSteuerdatenAktualisieren", true).Single();
                    // The button stays disabled while no receipt is chosen.
                    Assert.That(aktualisieren.Enabled, Is.False);

                    // Selecting receipt 12 runs the selection action, and the fake answers
                    // positions only for key 12.
                    belege.Items[0].Selected = true;
                    Warten(() => positionen.Items.Count > 0);
                    // Runs the update action for the chosen receipt.
                    aktualisieren.PerformClick();

                    Assert.That(listen.ExterneRechnungspositionen.GetData().Select(position => position.Artikelnummer), Is.EqualTo(new[] { "A-1" }));
                    // Exactly one EXEC of the procedure, whose only parameter value is 12, the
                    // chosen receipt's key.
                    Assert.That(fake.Sent("EXEC Rechnung.spExternerBelegSteuerdatenAktualisieren").Single().Values, Is.EqualTo(new object[] { 12 }));
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later tests get the data layer's own
                // connections.
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }

        /// <summary>
        /// The offers' overview that the window shows in the first commit's host AngebotNeu, as the container gives it: the offers
        /// of Verkauf.tAuftrag (the offer kind, not the orders), and "Auftrag erstellen" (the first commit's AngebotActionService)
        /// saves the chosen offer's order through the sales core, a copy under the company's next order number, and opens it.
        /// </summary>
        [Test]
        public void Angebotsuebersicht_ListsTheOffers_AndSavesAndOpensTheOrderOfTheChosenOne()
        {
            // Offer 5 (AN-5) answers only the select filtered by nType = @p0 with 0, and any other
            // tAuftrag select gets order AU-6. The company lookup answers only for offer 5 with
            // @nAngebot 0. The number counter yields AU-1003 and the copy script returns new key
            // 22.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tAuftrag.kAuftrag") && sql.Contains("tAuftrag.nType = @p0") && Equals(parameters["@p0"], 0) ? FakeConnection.Row("kAuftrag", 5, "cAuftragsNr", "AN-5", "fWertBrutto", 11.90m)
                : sql.StartsWith("SELECT tAuftrag.kAuftrag") ? FakeConnection.Row("kAuftrag", 6, "cAuftragsNr", "AU-6")
                : sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag") ? (Equals(parameters["@kAngebot"], 5) && Equals(parameters["@nAngebot"], 0) ? FakeConnection.Row("kFirma", 1) : null)
                : sql.StartsWith("UPDATE tLaufendeNummern") ? FakeConnection.Row("cNummer", "AU-1003")
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 22)
                : null);
            WawiKernStartup.Run(0, false);
            // Registers the program's own voucher and message services in the container for this
            // test.
            DiContainer.Instance.LoadModules(new[] { new Dienste(new VoucherCloud.VoucherCloudService(), new VoucherCloud.VoucherCloudAusgabeService(), new CYLATRO.Wawi.Windows.MessageWindowService()) });
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();

            // Cast to the concrete model to reach Angebote and Ausgewaehlt.
            var uebersicht = (AngebotOverviewModel)DiContainer.Instance.GetInstance<IAngebotOverviewModel>().ViewModel;
            // Only AN-5 is listed, so the overview's query is the one filtered to offers; the AU-6
            // row would reveal an unfiltered one.
            Assert.That(uebersicht.Angebote.Select(angebot => angebot.Auftragsnummer), Is.EqualTo(new[] { "AN-5" }));
            uebersicht.Ausgewaehlt = uebersicht.Angebote.Single();
            // The command runs inside Standfenster.Titel, whose result is compared below with the
            // single expected window title.
            var titel = Standfenster.Titel(() => uebersicht.AuftragErstellenCommand.Execute(null));

            var kopie = fake.Sent("SET XACT_ABORT ON;").Single();
            // Source 5, @nAuftrag 1 and number AU-1003. DuplizierenAlsAngebot sends @nAuftrag 0
            // for an offer, so 1 is the order kind.
            Assert.That(new[] { kopie["@kAngebot"], kopie["@nAuftrag"], kopie["@cAuftragsNr"] }, Is.EqualTo(new object[] { 5, 1, "AU-1003" }));
            // The number comes from the counter named "Auftrag".
            Assert.That(fake.Sent("UPDATE tLaufendeNummern").Single()["@cName"], Is.EqualTo("Auftrag"));
            // The opened window's title carries 22, the key the copy script returned as kNeu.
            Assert.That(titel, Is.EqualTo(new[] { "Auftragsdetails: EditModel 22" }));
        }

        /// <summary>
        /// The order list's "Duplizieren als Angebot" (the first commit's AuftragActionService, with the rights to make an offer
        /// and to change orders) saves a copy of the order as a new offer through the sales core, dated today under the company's
        /// next offer number, and opens it.
        /// </summary>
        [Test]
        public void DuplizierenAlsAngebot_SavesACopyOfTheOrderAsANewOfferDatedToday_AndOpensIt()
        {
            // The rights select yields the two rights. The company lookup matches by exact
            // statement text and key 7 and gives company 2. The counter gives AN-9 and the copy
            // script new key 23.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? RechteTabelle(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.VerkaufAngebotNeu,
                    CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.VerkaufAuftragAendern)
                : sql == "SELECT kFirma FROM Verkauf.tAuftrag WHERE kAuftrag = @kAngebot" && Equals(parameters["@kAngebot"], 7) ? FakeConnection.Row("kFirma", 2)
                : sql.StartsWith("UPDATE tLaufendeNummern") ? FakeConnection.Row("cNummer", "AN-9")
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 23)
                : null);
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new Dienste(new VoucherCloud.VoucherCloudService(), new VoucherCloud.VoucherCloudAusgabeService(), new CYLATRO.Wawi.Windows.MessageWindowService()) });
            prireTec.DB.Verbindung = () => fake;
            // Clears the rights held by the shared Rechte instance before and after, so rights
            // loaded in other tests do not carry into or out of this one.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();

            bool dupliziert = false;
            // The flag captures the service's return value; Standfenster.Titel collects the window
            // titles.
            var titel = Standfenster.Titel(() => dupliziert = melveFen.Forms.Verkaufsverwaltung.Service.AuftragActionService.GetDefaultInstance().DuplizierenAlsAngebot(7));

            Assert.That(dupliziert, Is.True);
            var kopie = fake.Sent("SET XACT_ABORT ON;").Single();
            // @nAuftrag 0 makes the copy an offer, and @nHeute 1 dates it today.
            Assert.That(new[] { kopie["@kAngebot"], kopie["@nAuftrag"], kopie["@cAuftragsNr"], kopie["@nHeute"] }, Is.EqualTo(new object[] { 7, 0, "AN-9", 1 }));
            var nummer = fake.Sent("UPDATE tLaufendeNummern").Single();
            // The offer counter is drawn for company 2, the company the lookup returned for order
            // 7.
            Assert.That(new[] { nummer["@cName"], nummer["@kFirma"] }, Is.EqualTo(new object[] { "Angebot", 2 }));
            Assert.That(titel, Is.EqualTo(new[] { "Auftragsdetails: EditModel 23" }));
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
        }

        /// <summary>
        /// One int column kRecht with a row per given right, in the given order. Duplicates give
        /// duplicate rows, and no arguments give an empty table.
        /// </summary>
        private static System.Data.DataTable RechteTabelle(params CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht[] rechte)
        {
            var tabelle = new System.Data.DataTable();
            tabelle.Columns.Add("kRecht", typeof(int));
            foreach (var recht in rechte)
                tabelle.Rows.Add((int)recht);
            return tabelle;
        }

        /// <summary>
        /// The subscriptions' overview that the window shows in the first commit's host AbonnementNeu, as the container gives it:
        /// the subscriptions of Verkauf.tAuftrag (the subscription kind), and "Auftrag erstellen" saves the chosen one's order
        /// through the first commit's AbonnementActionService: a copy of the subscription as an order with the company's next
        /// order number, dated today.
        /// </summary>
        [Test]
        public void Abonnementuebersicht_ListsTheSubscriptions_AndSavesAnOrderOfTheChosenOneDatedToday()
        {
            // Subscription 8 (AB-8, payment type Rechnung) answers only the select filtered by
            // nType 3, and the company lookup answers only for key 8 with @nAngebot 3.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT tAuftrag.kAuftrag") && sql.Contains("tAuftrag.nType = @p0") && Equals(parameters["@p0"], 3) ? FakeConnection.Row("kAuftrag", 8, "cAuftragsNr", "AB-8", "cZahlungsart", "Rechnung")
                : sql.StartsWith("SELECT tAuftrag.kAuftrag") ? FakeConnection.Row("kAuftrag", 6, "cAuftragsNr", "AU-6")
                : sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag") ? (Equals(parameters["@kAngebot"], 8) && Equals(parameters["@nAngebot"], 3) ? FakeConnection.Row("kFirma", 1) : null)
                : sql.StartsWith("UPDATE tLaufendeNummern") ? FakeConnection.Row("cNummer", "AU-1002")
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 21)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            prireTec.DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();

            var uebersicht = (AbonnementOverviewModel)DiContainer.Instance.GetInstance<IAbonnementOverviewModel>().ViewModel;
            Assert.That(uebersicht.Abonnements.Select(abonnement => new { abonnement.Abonnementsnummer, abonnement.Zahlungsartname }),
                Is.EqualTo(new[] { new { Abonnementsnummer = "AB-8", Zahlungsartname = "Rechnung" } }));
            uebersicht.Ausgewaehlt = uebersicht.Abonnements.Single();
            // Runs without Standfenster; no window title is checked here.
            uebersicht.AuftragErstellenCommand.Execute(null);

            var kopie = fake.Sent("SET XACT_ABORT ON;").Single();
            // Source 8, @nAuftrag 1 for an order, the drawn number AU-1002 and @nHeute 1 for
            // today.
            Assert.That(new[] { kopie["@kAngebot"], kopie["@nAuftrag"], kopie["@cAuftragsNr"], kopie["@nHeute"] }, Is.EqualTo(new object[] { 8, 1, "AU-1002", 1 }));
        }

        /// <summary>
        /// The orders from subscriptions (the sales core's service that the subscriptions' "Auftrag erstellen" runs): a key that
        /// is no subscription gives no order and marks the result's error, and the other subscriptions still get theirs.
        /// </summary>
        [Test]
        public void AuftraegeAusAbonnements_OneThatIsNoSubscription_MarksTheError_AndTheOthersStillGetTheirOrder()
        {
            // The company lookup answers only for key 8 as a subscription, so key 9 finds no
            // company.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag") ? (Equals(parameters["@kAngebot"], 8) && Equals(parameters["@nAngebot"], 3) ? FakeConnection.Row("kFirma", 1) : null)
                : sql.StartsWith("UPDATE tLaufendeNummern") ? FakeConnection.Row("cNummer", "AU-1002")
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 21)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;

            // Key 9 comes first, so the test shows that a failing key does not stop the keys after
            // it.
            var ergebnis = DiContainer.Instance.GetInstance<IAuftragsdetailsService>()
                .CreateAndSaveAuftraegForAbonnements(new[] { new VerkaufAuftragKey(9), new VerkaufAuftragKey(8) });

            Assert.That(ergebnis.HasError, Is.True);
            // Only the order copied from 8, key 21 from kNeu, is reported as created.
            Assert.That(ergebnis.AngelegteAuftragKeys, Is.EqualTo(new[] { new VerkaufAuftragKey(21) }));
            // The copy script went out once, for 8 alone; key 9 never reached it.
            Assert.That(fake.Sent("SET XACT_ABORT ON;").Select(kopie => kopie["@kAngebot"]), Is.EqualTo(new object[] { 8 }));
        }

        /// <summary>
        /// The subscriptions' orders made with the mail flag (the first commit's AbonnementActionService.CreateAuftraege): the new
        /// order is mailed with the mail template of the orders' template set to its invoice address, through the company's mail settings.
        /// </summary>
        [Test]
        public void AuftraegeAusAbonnements_Mailen_MailsTheNewOrderToItsInvoiceAddress()
        {
            // Port 0 lets the system pick a free loopback port; it is read back and given to the
            // company's mail settings.
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            int port = ((System.Net.IPEndPoint)server.LocalEndpoint).Port;
            // Besides the copy answers, the fake gives order 21's address rows and the company's
            // mail settings, which point SMTP at the local listener with no security and empty
            // credentials, plus the order row.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag") ? FakeConnection.Row("kFirma", 1)
                : sql.StartsWith("UPDATE tLaufendeNummern") ? FakeConnection.Row("cNummer", "AU-1002")
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 21)
                : sql.Contains("tAuftragAdresse") ? FakeConnection.Row("kAuftrag", 21, "nTyp", (byte)1, "cMail", "kunde@beispiel.de", "cFax", "")
                : sql.Contains("tFirmaMailEinstellung") ? FakeConnection.Row("kFirma", 1, "cMailAdresse", "versand@firma.de", "cBCC", "", "cSMTPServer", "127.0.0.1", "nPort", port, "nSecure", 0, "cBenutzerName", "", "cPass", "")
                : sql.Contains("tBestellung") ? FakeConnection.Row("kBestellung", 21, "cBestellNr", "AU-1002", "kFirma", 1, "tKunde_kKunde", 4)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // A mail template of the orders' set type in set 1; its subject is what the received
            // message is searched for.
            var mail = new Vorlage("Auftrag per Mail", Vorlagentypen.Mailen, Vorlagensettyp.Auftrag, null) { VorlagensetId = 1 };
            mail.Mailen.Template.Subject = "Ihr Auftrag";
            var vorlagen = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // The set repository finds one standard set, id 1, of the order set type.
            vorlagen.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity> { new VorlagensetEntity { Id = 1, Name = "Standard", Vorlagensettyp = Vorlagensettyp.Auftrag.Id, IstStandard = true } });
            // The template is stored as JSON with TypeNameHandling.Auto, so type names are written
            // where the runtime type differs from the declared one and reading it back restores
            // the same types.
            vorlagen.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = mail.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Auftrag.Id, Descriptor = Newtonsoft.Json.JsonConvert.SerializeObject(mail, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto }) }
            });
            // From here the data layer's connections are the template substitute, which both
            // refreshes read through.
            prireTec.DB.DatabaseConnectionFactory = _ => vorlagen;
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            try
            {
                // The server side starts before the orders are made, so the listener accepts while
                // the service sends.
                var empfangen = System.Threading.Tasks.Task.Run(() => Mail(server));

                // Order from subscription 8 with the mail flag set; the logging and dialog facades
                // are substitutes.
                new AbonnementActionService(Substitute.For<ILoggingFacade>(), Substitute.For<IDialogMessageFacade>(), null)
                    .CreateAuftraege(new[] { new VerkaufAuftragKey(8) }, mailen: true);

                // Waits at most 60 seconds for the SMTP exchange to end.
                Assert.That(empfangen.Wait(60000), Is.True, "no mail reached the server");
                // The recipient command and the subject header both appear in the transcript.
                Assert.That(empfangen.Result, Does.Contain("RCPT TO:<kunde@beispiel.de>").And.Contain("Subject: Ihr Auftrag"));
            }
            finally
            {
                // Stops the listener in every case, so the port is released.
                server.Stop();
                VorlagensetRepository.ReadOnlyInstance.Refresh();
                AusgabeController.Instance.Refresh();
            }
        }

        /// <summary>One mail as an SMTP server takes it: the client's commands and the message.</summary>
        private static string Mail(System.Net.Sockets.TcpListener server)
        {
            // Greets with 220 and records every line. Outside the data part each line gets 250,
            // except DATA, which gets 354 and starts the data part. Inside it, lines are only
            // recorded until the single ".", which gets 250 and ends it. For example, EHLO, MAIL,
            // RCPT, DATA, headers, body, ".", QUIT gives 250, 250, 250, 354, no replies, 250, then
            // 221 after the loop.
            using (var client = server.AcceptTcpClient())
            using (var reader = new System.IO.StreamReader(client.GetStream(), System.Text.Encoding.ASCII))
            using (var writer = new System.IO.StreamWriter(client.GetStream(), System.Text.Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                var text = new System.Text.StringBuilder();
                bool daten = false;
                writer.WriteLine("220 localhost");
                // QUIT ends the loop only outside the data part, so a body line starting with QUIT
                // is kept. The QUIT line itself is not recorded, and a closed stream also ends the
                // loop.
                for (string line = reader.ReadLine(); line != null && (daten || !line.StartsWith("QUIT")); line = reader.ReadLine())
                {
                    text.AppendLine(line);
                    if (daten && line != ".")
                        continue;
                    // The reply is chosen from the state before this line, and only then is the
                    // state switched.
                    writer.WriteLine(!daten && line.StartsWith("DATA") ? "354 go ahead" : "250 ok");
                    daten = !daten && line.StartsWith("DATA");
                }
                writer.WriteLine("221 bye");
                return text.ToString();
            }
        }

        /// <summary>
        /// A subscription's order with its details (the details dialog's CreateAuftragFromAbonnement, as the first commit's
        /// AbonnementActionService.CreateAuftragWithGui calls it) is saved through the sales core, then opened.
        /// </summary>
        [Test]
        public void AuftragAusAbonnementBearbeiten_SavesTheOrderThroughTheSalesCore_AndOpensIt()
        {
            // The company lookup answers only when the key is asked as a subscription (@nAngebot
            // 3), and the copy script returns new key 21.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag") && Equals(parameters["@nAngebot"], 3) ? FakeConnection.Row("kFirma", 1)
                : sql.StartsWith("SET XACT_ABORT ON;") ? FakeConnection.Row("kNeu", 21)
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;

            // The dialog service is the container's real one, because Dienste was loaded without a
            // replacement.
            var titel = Standfenster.Titel(() => DiContainer.Instance.GetInstance<IAuftragsdetailsDialogService>().CreateAuftragFromAbonnement(new VerkaufAuftragKey(8)));

            Assert.That(fake.Sent("SET XACT_ABORT ON;").Single()["@kAngebot"], Is.EqualTo(8));
            // The opened window's title carries 21, the copy's new key.
            Assert.That(titel, Is.EqualTo(new[] { "Auftragsdetails: EditModel 21" }));
        }

        /// <summary>
        /// The external receipts' filter bar (the first commit's FilterControl) in the list: choosing a marketplace and the status
        /// "Mit Fehler" loads the receipts again, narrowed to that marketplace and to those with an error code.
        /// </summary>
        [Test]
        public void ExterneBelegliste_FilterBar_NarrowsTheReceiptsToTheChosenMarketplaceAndStatus()
        {
            // The platform list and the filter's marketplace choices both contain marketplace 51,
            // the latter only when @p0 is 51. Receipt selects get null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT nPlattform, cName, cWaehrung FROM tPlattform") ? FakeConnection.Row("nPlattform", 51, "cName", "Amazon.de", "cWaehrung", "EUR")
                : sql.StartsWith("SELECT nPlattform AS kWert, cName FROM tPlattform") && Equals(parameters["@p0"], 51) ? FakeConnection.Row("kWert", 51, "cName", "Amazon.de")
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            // A standalone data source, not the area's, so only the filter bar drives its loads.
            var belege = new ExternerBeleglisteDataSource();
            using (var form = new Form())
            {
                var liste = new ExterneBeleglisteControl { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(liste);
                form.Show();
                liste.ExterneBelege = belege;
                belege.Resume(false);
                var plattform = (System.Windows.Forms.ComboBox)liste.Controls.Find("cmbPlattform", true).Single();
                var status = (System.Windows.Forms.ComboBox)liste.Controls.Find("cmbFehlercode", true).Single();

                // Changing the two combo boxes' selections is what reloads the receipts with the
                // new filter.
                plattform.SelectedIndex = 1;
                status.SelectedIndex = 2;
                // Waits for a receipts select carrying three parameters, the filtered one.
                Warten(() => fake.Sent("SELECT kExternerBeleg").Any(abfrage => abfrage.Count == 3));

                // Statements pairs each statement's text (Key) with its parameters (Value); the
                // last receipts select is the newest filter.
                var letzte = fake.Statements.Last(statement => statement.Key.StartsWith("SELECT kExternerBeleg"));
                Assert.That(letzte.Key, Does.Contain("tExternerBeleg.kPlattform = @p1").And.Contain("tExternerBeleg.nFehlercode <> @p2"));
                // @p1 is marketplace 51 and @p2 is 0, compared with <>, so only receipts with an
                // error code remain; the first 51 is @p0.
                Assert.That(letzte.Value.Values, Is.EqualTo(new object[] { 51, 51, 0 }));
            }
        }

        /// <summary>
        /// Binds the controller's non-public instance handler of the given name to this area as a
        /// typed Run handler. CreateDelegate throws if no method has that name or its signature
        /// does not fit.
        /// </summary>
        private static void Verbinden(ElementAction<IList<ExternerBelegViewModel>> aktion, IVerwaltung bereich, string handler) =>
            aktion.Run += (EventHandler<ActionRunEventArgs<IList<ExternerBelegViewModel>>>)Delegate.CreateDelegate(typeof(EventHandler<ActionRunEventArgs<IList<ExternerBelegViewModel>>>), bereich,
                typeof(VerkaufsverwaltungController).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic));

        /// <summary>
        /// Polls every 20 ms and pumps the message loop with DoEvents so work posted to the UI
        /// thread can run. It gives up after 30 seconds without throwing.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Reissuing vouchers puts out an order's vouchers, and for an order without any it shows
        /// the no-vouchers message.
        /// </summary>
        [Test]
        public void GutscheineErneutAusgeben_PutsOutTheOrdersVouchers_AndSaysSoWhenTheOrderHasNone()
        {
            var cloud = Substitute.For<IVoucherCloudService>();
            var ausgabe = Substitute.For<IVoucherCloudAusgabeService>();
            var meldungen = Substitute.For<IMessageWindowService>();
            var gutschein = Substitute.For<IVoucherAusgabe>();
            // Order 6 has one voucher and order 7 none.
            cloud.GetVoucherAusgaben(new VerkaufAuftragKey(6)).Returns(new List<IVoucherAusgabe> { gutschein });
            cloud.GetVoucherAusgaben(new VerkaufAuftragKey(7)).Returns(new List<IVoucherAusgabe>());
            WawiKernStartup.Run(0, false);
            // The substitutes replace the container's voucher, output and message services until
            // TearDown reloads the real ones.
            DiContainer.Instance.LoadModules(new[] { new Dienste(cloud, ausgabe, meldungen) });
            // Every statement gets null from this fake.
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) => null);
            var bereich = new VerkaufsverwaltungController();
            // The handler is non-public, so it is found and invoked by reflection.
            var handler = typeof(VerkaufsverwaltungController).GetMethod("ActionAuftragGutscheineErneutAusgebenOnRun", BindingFlags.Instance | BindingFlags.NonPublic);

            foreach (var kAuftrag in new[] { 6, 7 })
            {
                var auftrag = new AuftragViewModel(new prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste.AuftragBase { Id = kAuftrag }, false, Substitute.For<ICountryService>());
                // Each order goes to the handler alone, as a one-item list, with the fixture as
                // sender.
                handler.Invoke(bereich, new object[] { this, new ActionRunEventArgs<IList<AuftragViewModel>>(new List<AuftragViewModel> { auftrag }) });
            }

            // The output ran once, with order 6's single voucher.
            ausgabe.Received(1).OutputVoucher(Arg.Is<IList<IVoucherAusgabe>>(liste => liste.Single() == gutschein));
            var keine = GutscheinAusgabeResult.CreateResult(GutscheinAusgabeResult.GutscheinAusgabeResultType.KeineGutscheine);
            // The message for the KeineGutscheine result, with its title and false as third
            // argument, was shown once, for order 7.
            meldungen.Received(1).ShowMessage(keine.GetMessage(), keine.GetMessageTitel(), false);
        }
    }
}
