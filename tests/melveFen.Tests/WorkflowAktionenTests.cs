/*
 * Runs workflow actions the way the engine runs them and checks what they write, plus the settings
 * panels that edit those actions. Setup points the record layer at a FakeConnection whose single
 * answer function, Antwort, matches each statement by its prefix and parameters and returns rows
 * built with FakeConnection.Row, or null for no rows. Each test fires an event or a manual
 * workflow, calls CppHooks.Instance.ValidateClosing, and then reads the statements the connection
 * recorded and the tWorkflowLog row, where nTyp 3 is read as an error. Static fields set by a test
 * steer what Antwort returns, and tests that swap container modules, registered object kinds or
 * connection factories put them back in finally. Panel tests change a panel's controls and check
 * the action object after the panel is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using cyteVo;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.TrackAndTrace.Contracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using melveFen.Classes.CppConnector;
using melveFen.Models.PropertyProxy;
using melveFen.Models.PropertyProxy.Versand;
using melveFen.WawiKern;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Aktionen;
using melveFen.Workflows.Services;
using melveFen.Workflows.Konfiguration;
using melveFen.Workflows.Konfiguration.Forms.UeberverkaufPlattform;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Tests
{
    /// <summary>
    /// The workflow actions as the engine runs them: read from their stored XML, run on the object of the event; and
    /// their settings panels, which show an action's settings and write the user's changes back into it.
    /// </summary>
    [TestFixture]
    public class WorkflowAktionenTests
    {
        /// <summary>
        /// The shipments' object kind; Antwort answers its workflow lookup with workflow 4, whose
        /// action falls to the package status branch.
        /// </summary>
        private const int Versandart = (int)WorkflowObjectId.Versand;

        /// <summary>The user's own event that the split workflows are stored for.</summary>
        private const int Splitten = 601;

        /// <summary>The user's own event that the web request workflows are stored for, and the address they call.</summary>
        private const int WebRequest = 602;

        /// <summary>
        /// The web request address template; Antwort serializes it into the action at query time,
        /// so the test sets it before starting the workflow.
        /// </summary>
        private static string _webRequestUri;

        /// <summary>A kind of workflow object whose objects hold a list of orders, and the manual event of the orders it starts.</summary>
        private const int Sammelobjekt = 9103;

        /// <summary>
        /// The manual event the collection's workflow starts on each order; Antwort waits 300 ms
        /// before answering its workflow lookup.
        /// </summary>
        private const int Nachfolge = 603;

        /// <summary>The user's own event that the tax treatment workflows are stored for.</summary>
        private const int Steuern = 604;

        /// <summary>The user's own event that the customer history workflows are stored for.</summary>
        private const int Historie = 605;

        /// <summary>The user's own event that the custom action workflows are stored for, and their stored action.</summary>
        private const int Eigene = 606;

        /// <summary>
        /// The serialized custom action; Antwort returns this string unchanged as cAktion, so it
        /// has to be set before the workflow runs.
        /// </summary>
        private static string _eigeneAktion;

        /// <summary>The user's own event that the customers' online shop workflows are stored for, and the shop's connector.</summary>
        private const int ShopSenden = 607;

        /// <summary>
        /// The connector address put into shop 4's cServerWeb; while it is null Antwort sends an
        /// empty string.
        /// </summary>
        private static string _connectorAdresse;

        /// <summary>The kind of objects the label workflow is stored for.</summary>
        private static int _labelObjekt;

        /// <summary>The user's own event that the customers' shop customer group workflows are stored for.</summary>
        private const int ShopKundengruppe = 608;

        /// <summary>The user's own event that the label workflows are stored for.</summary>
        private const int Labels = 609;

        /// <summary>The user's own event that the VAT number check workflows are stored for, the check's service on this machine,
        /// and the country of customer 24's company.</summary>
        private const int UstId = 610;

        /// <summary>
        /// Base address of the local check service; Antwort appends "/" and the option key, so each
        /// option key reaches the service as a path.
        /// </summary>
        private static string _ustIdDienst;

        /// <summary>
        /// cLandISO of company 1 in Antwort's tFirma row; the tests set AT or DE to get the two
        /// different check requests.
        /// </summary>
        private static string _firmaLand;

        /// <summary>The user's own event that the responsible person workflows are stored for, and the person they set.</summary>
        private const int Verantwortlich = 611;

        /// <summary>
        /// The contact key written into the responsible-person action; Antwort knows contact 4 and
        /// returns no row for any other key, such as 9.
        /// </summary>
        private static int _verantwortlichePerson;

        /// <summary>The user's own event that the overselling workflows are stored for.</summary>
        private const int Ueberverkauf = 612;

        /// <summary>The user's own event that the fulfillment network's product workflows are stored for.</summary>
        private const int DraderioProdukt = 613;

        /// <summary>The user's own event that the production disposition workflows are stored for.</summary>
        private const int Produktion = 614;

        /// <summary>The user's own event that the ticket label workflows are stored for.</summary>
        private const int TicketLabels = 615;

        /// <summary>The user's own event that the billing workflows are stored for, and a kind of objects the fulfiller bills.</summary>
        private const int Abrechnung = 616;

        /// <summary>
        /// The billed object kind; billing tests register Abrechnungsposten for it, and Antwort
        /// stores the billing workflows under this nObjekt.
        /// </summary>
        private const int Abrechnungsobjekt = 9104;

        /// <summary>The user's own event that the free-of-charge article billing workflows are stored for.</summary>
        private const int AbrechnungArtikel = 631;

        /// <summary>The user's own event that the set billing workflows are stored for.</summary>
        private const int AbrechnungStueckliste = 654;

        /// <summary>
        /// A billed object over an article record, keyed by the workflow's object key, that always
        /// names customer 7 in group 1.
        /// </summary>
        private class Abrechnungsposten : DispatchableBillingProxyBase<jallaZa>
        {
            /// <summary>
            /// The wrapped record for the given key.
            /// </summary>
            public Abrechnungsposten(int kArtikel) => _proxyObject = new jallaZa(kArtikel);

            /// <summary>
            /// Customer 7 is the key Antwort uses to find the active billing 5.
            /// </summary>
            public override CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.KundeInfo GetFulfillmentKundeInfo() =>
                new CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.KundeInfo(new CYLATRO.Data.Contracts.Keys.KundeKey(7), new CYLATRO.Data.Contracts.Keys.KundenGruppeKey(1), true);

            /// <summary>
            /// The kind under which the object list factory was registered.
            /// </summary>
            public override WorkflowObjectId WorkflowObjectId => (WorkflowObjectId)Abrechnungsobjekt;
        }

        /// <summary>The user's own event that the shipping cost billing workflows are stored for, and a kind of objects with shipments.</summary>
        private const int Versandkosten = 617;

        /// <summary>
        /// The object kind of the shipping cost billing workflow.
        /// </summary>
        private const int Versandobjekt = 9105;

        /// <summary>A billed object with one shipment: shipping method 3, 3 kg.</summary>
        private class Sendung : DispatchableBillingProxyBase<jallaZa>, IVersandartContainingDispatchableObjekt
        {
            /// <summary>
            /// The wrapped record for the given key, as in Abrechnungsposten.
            /// </summary>
            public Sendung(int kArtikel) => _proxyObject = new jallaZa(kArtikel);

            /// <summary>
            /// Customer 7 again, so the shipping cost position also lands in billing 5.
            /// </summary>
            public override CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.KundeInfo GetFulfillmentKundeInfo() =>
                new CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.KundeInfo(new CYLATRO.Data.Contracts.Keys.KundeKey(7), new CYLATRO.Data.Contracts.Keys.KundenGruppeKey(1), true);

            /// <summary>
            /// The kind under which Sendung is registered.
            /// </summary>
            public override WorkflowObjectId WorkflowObjectId => (WorkflowObjectId)Versandobjekt;

            /// <summary>
            /// One shipment with method 3 and 3.0 kg; 3 kg is above the 2 kg step and within the 5
            /// kg step, so article 11 is billed.
            /// </summary>
            public IEnumerable<VersandInfo> GetVersandInfos() => new[] { new VersandInfo(new CYLATRO.Data.Contracts.Keys.VersandartKey(3), 3.0) };
        }

        /// <summary>Shipping method 3 bills article 10 up to 2 kg, article 11 up to 5 kg, else article 12.</summary>
        private static DraderioAktionVersandkostenAbrechnungsPosition VersandkostenAktion()
        {
            var aktion = new DraderioAktionVersandkostenAbrechnungsPosition { FallbackArtikelnummer = "A-5" };
            // Mapping arguments are article key, article number, shipping method, method name and
            // upper weight; all three mappings are for method 3.
            aktion.VersandArtArtikelMappings.Add(new DraderioAktionVersandkostenAbrechnungsPosition.SerializableVersandartArtikelMapping(10, "V-2", 3, "Paket", 2.0));
            aktion.VersandArtArtikelMappings.Add(new DraderioAktionVersandkostenAbrechnungsPosition.SerializableVersandartArtikelMapping(11, "V-5", 3, "Paket", 5.0));
            // No weight limit: this step takes shipments heavier than 5 kg.
            aktion.VersandArtArtikelMappings.Add(new DraderioAktionVersandkostenAbrechnungsPosition.SerializableVersandartArtikelMapping(12, "V-0", 3, "Paket", null));
            return aktion;
        }

        /// <summary>
        /// One substitute for the whole fixture; only MitNetzwerk registers it, and each network
        /// test sets its SendProduct answer again.
        /// </summary>
        private static readonly IFulfillmentNetwork Netzwerk = Substitute.For<IFulfillmentNetwork>();

        /// <summary>The visibility the payment fetch's workflow gives the fetched transactions.</summary>
        private static int _sichtbarkeit;

        /// <summary>
        /// A two-step property path from the collection's Auftraege to its list of orders,
        /// serialized to XML; both the action and the panel test compare against this string.
        /// </summary>
        private static readonly string AuftraegePfad = new WorkflowEigenschaftList
        {
            new WorkflowEigenschaft(nameof(Sammlung.Auftraege), typeof(Sammlung).FullName),
            new WorkflowEigenschaft("Bezugsobjekt", typeof(ObjektListProxy<DispatchableAuftrag>).FullName)
        }.ToXml();

        /// <summary>
        /// A collection object whose workflow starts the orders' workflow; the test registers a
        /// factory for it by its key.
        /// </summary>
        private class Sammlung : IDispatchableObjekt
        {
            /// <summary>
            /// The key the collection is known by to the workflow engine.
            /// </summary>
            public int BrowsePK { get; set; }

            /// <summary>
            /// A new list holding order 42 on every read.
            /// </summary>
            public ObjektListProxy<DispatchableAuftrag> Auftraege => new ObjektListProxy<DispatchableAuftrag>(new List<DispatchableAuftrag> { new DispatchableAuftrag(42) });
        }

        /// <summary>
        /// Shared tracking substitute that TrackingModule registers; the package status test checks
        /// the calls it receives.
        /// </summary>
        private static readonly ITrackingService Tracking = Substitute.For<ITrackingService>();

        /// <summary>
        /// Made anew in each SetUp, so the statements that Sent and Inserted search come from the
        /// current test only.
        /// </summary>
        private FakeConnection _connection;

        /// <summary>
        /// Registers the network substitute as a singleton in the core's container.
        /// </summary>
        private class NetzwerkModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(Netzwerk);
            }
        }

        /// <summary>
        /// Registers the tracking substitute the same way.
        /// </summary>
        private class TrackingModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(Tracking);
            }
        }

        [SetUp]
        public void Verbinden()
        {
            // Starts the core before each test.
            WawiKernStartup.Run(0, false);
            // One connection object for the whole test; the delegate returns it each time, so
            // every statement is recorded in one place.
            _connection = new FakeConnection(Antwort);
            DB.Verbindung = () => _connection;
            // Clears cached columns of the order tables before the test, so column sets cached by
            // earlier tests do not carry over.
            VergissSpalten();
        }

        [TearDown]
        public void Trennen()
        {
            // Back to the program's own connection factory.
            DB.Verbindung = DB.ConnectionFactory;
            // Clears again so the columns of Antwort's rows are not cached for later fixtures.
            VergissSpalten();
        }

        /// <summary>The record layer reads a table's columns once; the orders and their positions here have columns of their own.</summary>
        private static void VergissSpalten()
        {
            // The record layer's static cache of columns per table, reached by reflection; the
            // test locks the dictionary itself while it removes entries.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spalten)
            {
                // Only these two tables are dropped, and removing a name that is not cached does
                // nothing.
                spalten.Remove("Verkauf.tAuftragPosition");
                spalten.Remove("Verkauf.tAuftrag");
            }
        }

        /// <summary>A row as SQL Server answers the statement: with only the columns that its SELECT names.</summary>
        private static DataTable Gewaehlt(string sql, params object[] namesAndValues)
        {
            // Starts from all the given columns and strips those the statement does not select.
            DataTable table = FakeConnection.Row(namesAndValues);
            // The select list is the text before the first FROM; both callers check that FROM is
            // in the statement, since without it IndexOf returns -1 and Substring throws.
            string auswahl = sql.Substring(0, sql.IndexOf("FROM", StringComparison.Ordinal));
            // The columns are copied to a list first, since removing from the collection being
            // enumerated would throw.
            foreach (DataColumn spalte in table.Columns.Cast<DataColumn>().ToList())
                if (!System.Text.RegularExpressions.Regex.IsMatch(auswahl, @"\." + spalte.ColumnName + @"\b"))
                    table.Columns.Remove(spalte);
            // Only columns written with a table prefix survive: for "SELECT s.fAnzahl, a.cArtNr
            // FROM ..." the regex finds ".fAnzahl" and ".cArtNr", and kArtikel and kStueckliste
            // are removed.
            return table;
        }

        private static DataTable Antwort(string sql, IDictionary<string, object> parameter)
        {
            // Workflow 49 of the shipment kind for the shipping cost event.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Versandkosten)
                return FakeConnection.Row("kWorkflow", 49, "cName", "Versandkosten", "nObjekt", Versandobjekt, "nEvent", Versandkosten, "nPos", 1);
            // Workflow 49's action is serialized anew from VersandkostenAktion on each query.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 49)
                return FakeConnection.Row("kWorkflowAktion", 50, "kWorkflow", 49, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(VersandkostenAktion()));
            // The billing workflow adds a free position of 2 x 1.50 (19 %) for each object; customer 7's active billing is 5.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Abrechnung)
                return FakeConnection.Row("kWorkflow", 47, "cName", "Abrechnung", "nObjekt", Abrechnungsobjekt, "nEvent", Abrechnung, "nPos", 1);
            // Workflow 47's action adds the free position of 2 × 1.50 at 19 %.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 47)
                return FakeConnection.Row("kWorkflowAktion", 48, "kWorkflow", 47, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new DraderioAktionAbrechnungsPosition
                {
                    Modus = (int)HinzufuegeModus.Freiposition, Beschreibung = "Verpackung", Anzahl = 2, KostenlosHinzufuegen = false, Nettopreis = 1.5m, Mwst = 19m
                }));
            // The article billing workflow adds 2 x article A-5 (net price 9.50) free of charge, as its option stands by default.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == AbrechnungArtikel)
                return FakeConnection.Row("kWorkflow", 91, "cName", "Abrechnung", "nObjekt", Abrechnungsobjekt, "nEvent", AbrechnungArtikel, "nPos", 1);
            // Workflow 91's action takes article A-5 from the article list, two of them, and
            // leaves KostenlosHinzufuegen at its default.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 91)
                return FakeConnection.Row("kWorkflowAktion", 92, "kWorkflow", 91, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new DraderioAktionAbrechnungsPosition
                {
                    Modus = (int)HinzufuegeModus.AusArtikelliste, ArtikelNummer = "A-5", Anzahl = 2
                }));
            // Article number A-5 resolves to article 5.
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE cArtNr") && Equals(parameter["@cArtNr"], "A-5"))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
            // Article 5's net price is 9.50; the free-of-charge test expects 0 in the position
            // despite this price.
            if (sql.StartsWith("SELECT tArtikel.cArtNr, tArtikel.fVKNetto") && Equals(parameter["@kArtikel"], 5))
                return FakeConnection.Row("cArtNr", "A-5", "fVKNetto", 9.5m, "cName", "Karton");
            // The set billing workflow adds 1 x set S-1: S-1 holds 2 x set S-2, which holds 3 x article 84.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == AbrechnungStueckliste)
                return FakeConnection.Row("kWorkflow", 93, "cName", "Stueckliste", "nObjekt", Abrechnungsobjekt, "nEvent", AbrechnungStueckliste, "nPos", 1);
            // Workflow 93's action adds set S-1 once, with no count given.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 93)
                return FakeConnection.Row("kWorkflowAktion", 94, "kWorkflow", 93, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new DraderioAktionAbrechnungsPosition
                {
                    Modus = (int)HinzufuegeModus.AusArtikelliste, ArtikelNummer = "S-1"
                }));
            // S-1 is article 80, whose set list has key 81.
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE cArtNr") && Equals(parameter["@cArtNr"], "S-1"))
                return FakeConnection.Row("kArtikel", 80, "cArtNr", "S-1", "kStueckliste", 81);
            // Set list 81 holds 2 × S-2, which has its own set list 83; Gewaehlt keeps only the
            // columns the statement selects.
            if (sql.Contains("FROM") && sql.Contains("tStueckliste JOIN tArtikel") && Equals(parameter["@kStueckliste"], 81))
                return Gewaehlt(sql, "cArtNr", "S-2", "kArtikel", 82, "kStueckliste", 83, "fAnzahl", 2m);
            // Set list 83 holds 3 × article 84, whose kStueckliste 0 ends the descent; 1 × 2 × 3 =
            // 6 pieces of article 84 are billed.
            if (sql.Contains("FROM") && sql.Contains("tStueckliste JOIN tArtikel") && Equals(parameter["@kStueckliste"], 83))
                return Gewaehlt(sql, "cArtNr", "L-1", "kArtikel", 84, "kStueckliste", 0, "fAnzahl", 3m);
            // Customer 7's active billing is 5.
            if (sql.StartsWith("SELECT TOP 1 kAbrechnung FROM FulfillmentNetwork.tAbrechnung") && Equals(parameter["@kKunde"], 7))
                return FakeConnection.Row("kAbrechnung", 5);
            // The new billing position gets key 77, which the object entry must then reference.
            if (sql.StartsWith("INSERT INTO FulfillmentNetwork.tAbrechnungPos"))
                return FakeConnection.Row("kAbrechnungPos", 77);
            // The ticket workflow sets the labels 11 and 12 alone on its ticket; ticket 61 has the labels 3 and 11.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == TicketLabels)
                return FakeConnection.Row("kWorkflow", 45, "cName", "Ticketlabel", "nObjekt", (int)WorkflowObjectId.Ticket, "nEvent", TicketLabels, "nPos", 1);
            // Workflow 45's action sets labels 11 and 12 exclusively on the ticket.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 45)
                return FakeConnection.Row("kWorkflowAktion", 46, "kWorkflow", 45, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionTicketLabelZuweisen { Modus = (int)cylatroAktionLabelZuweisenBase<prireTec.classes.solsaTec.Ticketsystem.cylatroTicket>.HinzufuegeModus.Exklusiv, LabelIds = "11;12" }));
            // Ticket 61 exists; its key comes as @pk0.
            if (sql.StartsWith("SELECT * FROM Ticketsystem.tTicket WHERE") && Equals(parameter["@pk0"], 61))
                return FakeConnection.Row("kTicket", 61, "cEindeutigeId", "T-61");
            // Names of labels 11 and 12, which the panel test shows quoted and comma-joined.
            if (sql.Contains("FROM dbo.tLabel WHERE kLabel IN (11,12)"))
            {
                var labels = FakeConnection.Row("kLabel", 11, "nTyp", 5, "cName", "Geprüft", "cColor", "#00FF00");
                labels.Rows.Add(12, 5, "Rückruf", "#0000FF");
                return labels;
            }
            // Ticket 61 holds labels 3 and 11, so an exclusive 11;12 adds 12, removes 3 and keeps
            // 11.
            if (sql.StartsWith("SELECT * FROM Ticketsystem.tTicketLabel WHERE kTicket") && Equals(parameter["@kTicket"], 61))
            {
                var labels = FakeConnection.Row("kTicket", 61, "kLabel", 3);
                labels.Rows.Add(61, 11);
                return labels;
            }
            // A TOP 0 query only delivers the column schema for the insert.
            if (sql.StartsWith("SELECT TOP 0 * FROM Ticketsystem.tTicketLabel"))
                return FakeConnection.Row("kTicket", 0, "kLabel", 0);
            if (sql.StartsWith("SELECT COUNT(*) FROM Ticketsystem.tTicketLabel"))
                return FakeConnection.Row("n", 0);
            // The production disposition workflow of the orders holds the base action with a note of its own.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Produktion)
                return FakeConnection.Row("kWorkflow", 43, "cName", "Produktion", "nObjekt", 6, "nEvent", Produktion, "nPos", 1);
            // Workflow 43's action is the base production disposition action with a note and the
            // direct production flag.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 43)
                return FakeConnection.Row("kWorkflowAktion", 44, "kWorkflow", 43, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new WorkflowAktionAufProduktionsDispositionBase { Hinweis = "Eilt", DirectProductionForRegularItem = true }));
            // Before the payment fetch sorts in a transaction, its workflow drops the transaction or changes its visibility.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == (int)WorkflowObjectId.Zahlungseingang
                && (int)parameter["@nEvent"] == (int)EventType.OnBeforeSorting)
                return FakeConnection.Row("kWorkflow", 41, "cName", "Abruf", "nObjekt", (int)WorkflowObjectId.Zahlungseingang, "nEvent", (int)EventType.OnBeforeSorting, "nPos", 1);
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 41)
                return FakeConnection.Row("kWorkflowAktion", 42, "kWorkflow", 41, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(_sichtbarkeit < 0
                    ? new cylatroAktionZahlungseingangNichtImportieren()
                    : new cylatroAktionZahlungseingangSichtbarkeit { Sichtbarkeit = _sichtbarkeit }));
            // The article workflow puts article 5 into the fulfillment network; it has no product id there yet.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == DraderioProdukt)
                return FakeConnection.Row("kWorkflow", 39, "cName", "Draderio", "nObjekt", 1, "nEvent", DraderioProdukt, "nPos", 1);
            // Workflow 39's action has no settings of its own.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 39)
                return FakeConnection.Row("kWorkflowAktion", 40, "kWorkflow", 39, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionDraderioProduktAktualisieren()));
            // The overselling workflow allows article 5's overselling on eBay (30) and forbids it in the shop 4; on the Wawi's
            // own platform (1) it changes nothing. Article 5 may be oversold on the shop 4 only.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Ueberverkauf)
                return FakeConnection.Row("kWorkflow", 37, "cName", "Ueberverkauf", "nObjekt", 1, "nEvent", Ueberverkauf, "nPos", 1);
            // Workflow 37's action holds three platform modes; article 5's stored values are 0 on
            // platform 1, 1 on shop 4 and 0 on platform 30, so the run should give 1 on 30/0, 0 on
            // 2/4 and keep 0 on 1/0.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 37)
                return FakeConnection.Row("kWorkflowAktion", 38, "kWorkflow", 37, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionUeberverkaufPlattform
                {
                    plattformModels = new List<UeberverkaufPlattformModel>
                    {
                        new UeberverkaufPlattformModel(Plattform(30, 0), cylatroAktionUeberverkaufPlattform.UeberverkaufModus.Aktivieren),
                        new UeberverkaufPlattformModel(Plattform(2, 4), cylatroAktionUeberverkaufPlattform.UeberverkaufModus.Deaktivieren),
                        new UeberverkaufPlattformModel(Plattform(1, 0), cylatroAktionUeberverkaufPlattform.UeberverkaufModus.KeineAenderung)
                    }
                }));
            // The platforms of a new article, which the overselling panel offers.
            if (sql.StartsWith("SELECT tPlattform.nPlattform AS kPlattform"))
            {
                // The platforms the panel lists, in the order 1, 2, 30 that the dialog test
                // expects.
                var plattformen = FakeConnection.Row("kPlattform", 1, "kShop", 0, "cName", "Wawi");
                plattformen.Rows.Add(2, 4, "Connector-Shop");
                plattformen.Rows.Add(30, 0, "eBay");
                return plattformen;
            }
            // Article 5's current overselling flags per platform and shop.
            if (sql.StartsWith("SELECT Plattform.kPlattform") && Equals(parameter["@kArtikel"], 5))
            {
                var plattformen = FakeConnection.Row("kPlattform", 1, "kShop", 0, "cName", "Wawi", "nUeberverkaufMoeglich", 0);
                plattformen.Rows.Add(2, 4, "Connector-Shop", 1);
                plattformen.Rows.Add(30, 0, "eBay", 0);
                return plattformen;
            }
            // The article workflow makes the product compliance contact its responsible person; contact 4 is "Muster GmbH", 6 "Alpha AG".
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Verantwortlich)
                return FakeConnection.Row("kWorkflow", 35, "cName", "Verantwortlich", "nObjekt", 1, "nEvent", Verantwortlich, "nPos", 1);
            // The contact key is read from _verantwortlichePerson when the action is queried.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 35)
                return FakeConnection.Row("kWorkflowAktion", 36, "kWorkflow", 35, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionVerantwortlichePersonSetzen { VerantwortlichePersonId = _verantwortlichePerson }));
            // Only contact 4 is found by key; any other key falls through to no row, which the
            // action logs as an error.
            if (sql.StartsWith("SELECT Compliance.kProductComplianceContact") && parameter.TryGetValue("@kProductComplianceContact", out object person) && Equals(person, 4))
                return FakeConnection.Row("kProductComplianceContact", 4, "cCompanyName", "Muster GmbH");
            // The unfiltered query lists contact 6 before 4, so index 1 in the panel is contact 4.
            if (sql.StartsWith("SELECT Compliance.kProductComplianceContact") && !parameter.ContainsKey("@kProductComplianceContact"))
            {
                var personen = FakeConnection.Row("kProductComplianceContact", 6, "cCompanyName", "Alpha AG");
                personen.Rows.Add(4, "Muster GmbH");
                return personen;
            }
            // Article 5 loaded by its key.
            if (sql.StartsWith("SELECT * FROM tArtikel WHERE [kArtikel]") && Equals(parameter["@pk0"], 5))
                return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5");
            // The key check for article 5.
            if (sql.StartsWith("SELECT kArtikel FROM dbo.tArtikel") && Equals(parameter["@kArtikel"], 5))
                return FakeConnection.Row("kArtikel", 5);
            // Customer 24 (company 1) has an Austrian VAT number, not checked yet; the check's service answers on this machine.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == UstId)
                return FakeConnection.Row("kWorkflow", 33, "cName", "UstId", "nObjekt", 5, "nEvent", UstId, "nPos", 1);
            // Workflow 33's action has no settings.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 33)
                return FakeConnection.Row("kWorkflowAktion", 34, "kWorkflow", 33, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionUstIdPruefen()));
            // Customer 24's VAT number contains spaces and is marked as not checked; the expected
            // requests carry it without spaces.
            if (sql.StartsWith("SELECT * FROM tKunde") && Equals(parameter["@pk0"], 24))
                return FakeConnection.Row("kKunde", 24, "kFirma", 1, "cFirma", "Alpen GmbH", "cStrasse", "Hauptplatz 1", "cPLZ", "6020", "cOrt", "Innsbruck",
                    "cUSTID", "ATU 1234 5678", "nUSTIDErfolgreichGeprüft", 0);
            // Company 1's country comes from _firmaLand; its own number is used in the German
            // request.
            if (sql.StartsWith("SELECT * FROM tFirma WHERE kFirma") && Equals(parameter["@kFirma"], 1))
                return FakeConnection.Row("kFirma", 1, "cLandISO", _firmaLand, "cUSTID", "DE111111111");
            // Every option key starting with UstIdPruefung points at the local service, with the
            // key as the path.
            if (sql.StartsWith("SELECT cValue FROM tOptions WHERE cKey") && ((string)parameter["@cKey"]).StartsWith("UstIdPruefung"))
                return FakeConnection.Row("cValue", _ustIdDienst + "/" + parameter["@cKey"]);
            // The label workflow sets label 11 alone on its object; order 42 has the labels 3 and 11.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Labels)
                return FakeConnection.Row("kWorkflow", 29, "cName", "Label", "nObjekt", parameter["@nObjekt"], "nEvent", Labels, "nPos", 1);
            // Workflow 29's action sets label 11 in Setzen mode.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 29)
                return FakeConnection.Row("kWorkflowAktion", 30, "kWorkflow", 29, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionLabel { Label = 11, Modus = (int)cylatroAktionLabel.LabelModus.Setzen }));
            // Loaded by key, workflow 29 reports _labelObjekt as its kind, which the test sets to
            // orders or offers.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE [kWorkflow]") && Equals(parameter["@pk0"], 29))
                return FakeConnection.Row("kWorkflow", 29, "cName", "Label", "nObjekt", _labelObjekt, "nEvent", Labels, "nPos", 1);
            // Order 42 holds labels 3 and 11.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragLabel WHERE kAuftrag") && Equals(parameter["@kAuftrag"], 42))
            {
                var labels = FakeConnection.Row("kAuftrag", 42, "kLabel", 3);
                labels.Rows.Add(42, 11);
                return labels;
            }
            // The labels of type 3 offered in the panel: 3 and then 11.
            if (sql.StartsWith("SELECT * FROM dbo.tLabel WHERE nTyp") && Equals(parameter["@nTyp"], 3))
            {
                var labels = FakeConnection.Row("kLabel", 3, "nTyp", 3, "cName", "Eilig", "cColor", "#FF0000");
                labels.Rows.Add(11, 3, "Geprüft", "#00FF00");
                return labels;
            }
            // Order 42's tax treatment workflow: its article position 7 (class 1, 19 %) is to be sold tax free, the gross price kept.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Steuern)
                return FakeConnection.Row("kWorkflow", 19, "cName", "Steuerfrei", "nObjekt", 6, "nEvent", Steuern, "nPos", 1);
            // Workflow 19's action sells tax free and keeps the gross price: net 10 at 19 % is
            // 11.90 gross, which becomes the new net at 0 %.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 19)
                return FakeConnection.Row("kWorkflowAktion", 20, "kWorkflow", 19, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionSteuernNeuBerechnen
                {
                    Sonderbehandlung = (int)cylatroAktionSteuernNeuBerechnen.SteuersonderbehandlungWorkflowEnum.Umsatzsteuerbefreit,
                    Preisanpassung = (int)cylatroAktionSteuernNeuBerechnen.PreisanpassungWorkflowEnum.BruttoBelassen
                }));
            // The history workflow writes a line into the history of the customer of its object.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Historie)
                return FakeConnection.Row("kWorkflow", 21, "cName", "Historie", "nObjekt", parameter["@nObjekt"], "nEvent", Historie, "nPos", 1);
            // Workflow 21's action renders the order number into its text; with order number EN it
            // writes "Auftrag EN geprüft".
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 21)
                return FakeConnection.Row("kWorkflowAktion", 22, "kWorkflow", 21, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionHistorie { Text = "Auftrag {{ Vorgang.cAuftragsNr }} geprüft", UseDotLiquidText = true }));
            // The database's custom action "Markieren" (its procedure CustomWorkflows.Markieren): the order's key, then a text.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Eigene)
                return FakeConnection.Row("kWorkflow", 23, "cName", "Eigene", "nObjekt", 6, "nEvent", Eigene, "nPos", 1);
            // The action text is whatever the custom action test serialized.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 23)
                return FakeConnection.Row("kWorkflowAktion", 24, "kWorkflow", 23, "nPos", 1, "cAktion", _eigeneAktion);
            // One custom action, Markieren, on object kind 6.
            if (sql.Contains("FROM [CustomWorkflows].[vCustomAction]"))
                return FakeConnection.Row("cName", "Markieren", "cDisplayName", "Markieren", "cDescription", "", "nObjekt", 6, "cVersionCode", "", "object_id", 1);
            if (sql.Contains("FROM [CustomWorkflows].[vCustomActionParameter]"))
            {
                // Parameter 1 is the object's key kAuftrag, parameter 2 the text cText; the panel
                // test expects no control for the first.
                var zeilen = FakeConnection.Row("cActionName", "Markieren", "nPos", 1, "cName", "kAuftrag", "cDataType", "int", "cDisplayName", "Auftrag", "cDescription", "", "cParameterName", "@kAuftrag", "cUserType", "");
                zeilen.Rows.Add("Markieren", 2, "cText", "nvarchar", "Text", "", "@cText", "");
                return zeilen;
            }
            // Customer 23's workflow sends him to shop 4, whose connector answers on this machine.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == ShopSenden)
                return FakeConnection.Row("kWorkflow", 25, "cName", "Shop", "nObjekt", 5, "nEvent", ShopSenden, "nPos", 1);
            // Workflow 25's action sends the customer to shop 4 and waits for it to be processed.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 25)
                return FakeConnection.Row("kWorkflowAktion", 26, "kWorkflow", 25, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionKundeShopAktiv { ShopKey = 4, WaitForProcess = true }));
            // Customer 23's workflow puts him into the customer group 3 of shop 4; shop 4 offers the groups 3 and 8.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == ShopKundengruppe)
                return FakeConnection.Row("kWorkflow", 27, "cName", "Gruppe", "nObjekt", 5, "nEvent", ShopKundengruppe, "nPos", 1);
            // Workflow 27's action puts the customer into group 3 of shop 4.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 27)
                return FakeConnection.Row("kWorkflowAktion", 28, "kWorkflow", 27, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionOnlineshopKundengruppe { ShopId = 4, KundengruppeId = 3 }));
            // Shop 4's groups 3 and 8, in the order the panel lists them after its first item.
            if (sql.Contains("JOIN dbo.tShopKundenGruppe") && Equals(parameter["@kWebShop"], 4))
            {
                var gruppen = FakeConnection.Row("kKundenGruppe", 3, "cName", "Händler", "kWebShop", 4);
                gruppen.Rows.Add(8, "Endkunden", 4);
                return gruppen;
            }
            // Queries without @pk0, such as the panel's lists per shop type, get shop 4 as well;
            // cServerWeb is _connectorAdresse or empty.
            if (sql.StartsWith("SELECT * FROM tShop") && (!parameter.ContainsKey("@pk0") || Equals(parameter["@pk0"], 4)))
                return FakeConnection.Row("kShop", 4, "cName", "Connector-Shop", "cServerWeb", _connectorAdresse ?? "", "cPasswortWeb", "shoptoken");
            // Any other customer is a row with only its key, echoed from @pk0.
            if (sql.StartsWith("SELECT * FROM tKunde"))
                return FakeConnection.Row("kKunde", parameter["@pk0"]);
            // The new history entry gets key 1.
            if (sql.StartsWith("INSERT INTO [dbo].[tHistorie]"))
                return FakeConnection.Row("kHistorie", 1);
            // Return 9 belongs to customer 8.
            if (sql.StartsWith("SELECT * FROM tRMRetoure"))
                return FakeConnection.Row("kRMRetoure", parameter["@pk0"], "cRetoureNr", "R-9", "kKunde", 8);
            // Order 42's single position: article 5, one piece at net 10, 19 %, tax class 1.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag") && Equals(parameter["@kAuftrag"], 42))
                return FakeConnection.Row("kAuftragPosition", 7, "kAuftrag", 42, "kArtikel", 5, "nType", 1, "fAnzahl", 1m, "fVkNetto", 10m, "fMwSt", 19m, "kSteuerklasse", 1, "nSort", 1);
            // Schema of the position table for updates; its columns differ from the full row
            // above, one reason the column cache is cleared per test.
            if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftragPosition"))
                return FakeConnection.Row("kAuftragPosition", 0, "kAuftrag", 0, "kArtikel", 0, "fAnzahl", 0m, "fVkNetto", 0m, "fMwSt", 0m, "kSteuerschluessel", 0);
            // Null means no rows for the order's address, text and payment info.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragAdresse") || sql.StartsWith("SELECT * FROM Verkauf.tAuftragText") || sql.StartsWith("SELECT * FROM Verkauf.tAuftragZahlungsinfo"))
                return null;
            if (sql.StartsWith("SELECT kSteuerklasse FROM tArtikel"))
                return FakeConnection.Row("kSteuerklasse", 1);
            // The tax key row; the tax-free test expects key 3, which in this row is the
            // kSteuerschluesselDrittland column.
            if (sql.StartsWith("SELECT TOP 1 s.kSteuerschluessel"))
                return FakeConnection.Row("kSteuerschluessel", 1, "kSteuerschluesselIG", 2, "kSteuerschluesselDrittland", 3, "kSteuerschluesselReverseCharge", 4, "fSteuersatz", 19m);
            // Shipment 55, which the tracking call should name.
            if (sql.StartsWith("SELECT * FROM tVersand"))
                return FakeConnection.Row("kVersand", 55, "cIdentCode", "00340434");
            // Workflow 4 for shipments on event 2; its action comes from the final tWorkflowAktion
            // branch.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == Versandart)
                return FakeConnection.Row("kWorkflow", 4, "cName", "Zugestellt", "nObjekt", Versandart, "nEvent", 2, "nPos", 1);
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == Sammelobjekt)
                return FakeConnection.Row("kWorkflow", 14, "cName", "Weiter", "nObjekt", Sammelobjekt, "nEvent", 1, "nPos", 1);
            // Workflow 14's action starts the Nachfolge event on each order the path reaches.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 14)
                return FakeConnection.Row("kWorkflowAktion", 15, "kWorkflow", 14, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionWorkflowStarten { NodePath = AuftraegePfad, WorkflowEvent = Nachfolge }));
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Nachfolge)
            {
                // The orders' workflow, which the collection's one starts, takes a while: a closing that does not wait for it ends first.
                System.Threading.Thread.Sleep(300);
                return FakeConnection.Row("kWorkflow", 16, "cName", "Nachfolge", "nObjekt", 6, "nEvent", Nachfolge, "nPos", 1);
            }
            // Workflow 12 of orders for the web request event.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == WebRequest)
                return FakeConnection.Row("kWorkflow", 12, "cName", "Melden", "nObjekt", 6, "nEvent", WebRequest, "nPos", 1);
            // GET on the template address; SetWert writes the answer into the property the node
            // path names, the order number.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 12)
                return FakeConnection.Row("kWorkflowAktion", 13, "kWorkflow", 12, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionWebRequest
                    {
                        Method = (int)cylatroAktionWebRequest.WebRequestMethod.GET, UriString = _webRequestUri, UseDotLiquidUriString = true, WaitForResponse = true,
                        SetWert = true, WriteHeaderValues = false,
                        NodePath = new WorkflowEigenschaftList { new WorkflowEigenschaft("cAuftragsNr", typeof(DispatchableAuftrag).FullName) }.ToXml()
                    }));
            // Schema of the order table for the update of cAuftragsNr.
            if (sql.StartsWith("SELECT TOP 0 * FROM Verkauf.tAuftrag"))
                return FakeConnection.Row("kAuftrag", 0, "cAuftragsNr", "");
            // nObjekt is echoed, so the split workflow is found for delivery notes and for orders.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nEvent"] == Splitten)
                return FakeConnection.Row("kWorkflow", 7, "cName", "Splitten", "nObjekt", parameter["@nObjekt"], "nEvent", Splitten, "nPos", 1);
            // Workflow 7's action splits with shipping positions.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 7)
                return FakeConnection.Row("kWorkflowAktion", 10, "kWorkflow", 7, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionAuftragSplitten { MitVersandpositionen = true }));
            // Delivery note 23 belongs to order 4.
            if (sql.StartsWith("SELECT * FROM tLieferschein"))
                return FakeConnection.Row("kLieferschein", 23, "kBestellung", 4);
            // Offer 70's workflow on its creation makes an order of it, the order 51; offer 71 is none.
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == (int)WorkflowObjectId.Angebot)
                return FakeConnection.Row("kWorkflow", 17, "cName", "Bestellt", "nObjekt", parameter["@nObjekt"], "nEvent", 1, "nPos", 1);
            // Workflow 17's action makes an order of the offer.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 17)
                return FakeConnection.Row("kWorkflowAktion", 18, "kWorkflow", 17, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionAuftragAusAngebot()));
            // Only offer 70 with nAngebot 0 yields a company; offer 71 gets no row, so no order is
            // made.
            if (sql.StartsWith("SELECT kFirma FROM Verkauf.tAuftrag"))
                return Equals(parameter["@kAngebot"], 70) && Equals(parameter["@nAngebot"], 0) ? FakeConnection.Row("kFirma", 1) : null;
            // The next order number handed out.
            if (sql.StartsWith("UPDATE tLaufendeNummern"))
                return FakeConnection.Row("cNummer", "AU-1001");
            // The copy of an offer returns the new order 51; this branch must come before the
            // general XACT_ABORT branch below.
            if (sql.StartsWith("SET XACT_ABORT ON;") && parameter.ContainsKey("@kAngebot"))
                return FakeConnection.Row("kNeu", 51);
            // Orders 70, 71 and 51 load with number EN; order 42 falls through to the general
            // order row further down.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag") && parameter.TryGetValue("@pk0", out object pk) && (Equals(pk, 70) || Equals(pk, 71) || Equals(pk, 51)))
                return FakeConnection.Row("kAuftrag", pk, "cAuftragsNr", "EN");
            // The split returns new order 12 only for order 4; 0 for any other means nothing was
            // split.
            if (sql.StartsWith("SET XACT_ABORT ON;"))
                return FakeConnection.Row("kNeu", Equals(parameter["@kBestellung"], 4) ? 12 : 0);
            if (sql.StartsWith("SELECT * FROM tWorkflow WHERE nObjekt") && (int)parameter["@nObjekt"] == 6)
                return FakeConnection.Row("kWorkflow", 3, "cName", "Auftragssprache", "nObjekt", 6, "nEvent", 1, "nPos", 1);
            // Workflow 3's action sets language 1 with an ISO code rendered from the order number,
            // EN here.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow") && (int)parameter["@kWorkflow"] == 3)
                return FakeConnection.Row("kWorkflowAktion", 8, "kWorkflow", 3, "nPos", 1, "cAktion", new WorkflowActionFactory().SerializeAktion(
                    new cylatroAktionAuftragsSprache { SpracheId = 1, SpracheIso = "{{ Vorgang.cAuftragsNr }}", UseDotLiquidSpracheIso = true }));
            // Any other workflow's action is the package status action; keep this below every
            // keyed tWorkflowAktion branch.
            if (sql.StartsWith("SELECT * FROM tWorkflowAktion WHERE kWorkflow"))
                return FakeConnection.Row("kWorkflowAktion", 9, "kWorkflow", 4, "nPos", 1,
                    "cAktion", new WorkflowActionFactory().SerializeAktion(new cylatroAktionPaketStatus()));
            // Every other order load returns order 42 with number EN and customer 7.
            if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag"))
                return FakeConnection.Row("kAuftrag", 42, "cAuftragsNr", "EN", "kKunde", 7);
            // Orders in tBestellung load with their key only.
            if (sql.StartsWith("SELECT * FROM tBestellung"))
                return FakeConnection.Row("kBestellung", parameter["@pk0"]);
            // ISO EN resolves to language 2.
            if (sql.StartsWith("SELECT * FROM tSpracheUsed WHERE cISO2") && (string)parameter["@cISO2"] == "EN")
                return FakeConnection.Row("kSprache", 2, "cNameDeu", "Englisch");
            // Each log insert gets key 1.
            if (sql.StartsWith("INSERT INTO tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 1);
            // Schema of the log table, listing the columns the log row is written with.
            if (sql.StartsWith("SELECT TOP 0 * FROM tWorkflowLog"))
                return FakeConnection.Row("kWorkflowLog", 0, "kWorkflow", 0, "kWorkflowAktion", 0, "kObjektPk", 0, "kBenutzer", 0,
                    "dDatum", System.DateTime.Now, "cLog", "", "cArbeitsplatz", "", "cObjectId", "", "nTyp", 0, "uniqueId", "");
            // Anything not matched returns no rows.
            return null;
        }

        [Test]
        public void PaketStatus_MarksThePackageOfTheEventAsDelivered()
        {
            // The tracking substitute must be in the container before the workflow resolves it.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new TrackingModule() });

            // Event 2 on shipment 55 finds workflow 4 and runs the package status action.
            cyteVo.cyteVo.NotifyReceiver(new VersandProxy(55), 2, NotifyArguments.None);
            // Waits for the queued workflow before the checks.
            CppHooks.Instance.ValidateClosing();

            // Exactly one call, for package 55.
            Tracking.Received(1).TryManuallySolvePackage(55);
            // The log row is not of type 3, so the action ran without an error.
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void AuftragsSprache_SetsTheLanguageWhoseIsoTheTemplateGivesForTheOrder()
        {
            // The order-created event for 42 runs workflow 3 of kind 6.
            DiContainer.Instance.GetInstance<CYLATRO.Wawi.Contracts.CoreConnector.IWorkflowDispatcherCoreConnector>().ExecuteWorkflowAuftragErstelltEvent(42);
            CppHooks.Instance.ValidateClosing();

            // Exactly one language update; language 2 is what ISO EN resolved to.
            var update = _connection.Sent("UPDATE Verkauf.tAuftrag SET kSprache").Single();
            Assert.That(update["@kSprache"], Is.EqualTo(2));
            Assert.That(update["@kAuftrag"], Is.EqualTo(42));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void ProduktionsDispositionBase_TheStoredActionRunsOnTheOrder_AndIsLoggedWithoutAnError()
        {
            // A manual run of the production event on order 42.
            new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Produktion, new[] { 42 });
            CppHooks.Instance.ValidateClosing();

            // The log row names action 44, the stored action.
            Assert.That(_connection.Inserted("tWorkflowLog", "kWorkflowAktion"), Is.EqualTo(44));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void TicketLabelZuweisen_SetExclusively_AddsTheMissingLabel_AndTakesTheTicketsOtherOneOff()
        {
            // Manual run of the ticket labels event on ticket 61.
            new CustomWorkflowService(WorkflowObjectId.Ticket).ExecuteCustomWorkflow(TicketLabels, new[] { 61 });
            CppHooks.Instance.ValidateClosing();

            // The missing label 12 is inserted for ticket 61.
            Assert.That(_connection.Inserted("Ticketsystem.tTicketLabel", "kLabel"), Is.EqualTo(12));
            Assert.That(_connection.Inserted("Ticketsystem.tTicketLabel", "kTicket"), Is.EqualTo(61));
            // The single delete removes label 3, keyed by ticket and label.
            var entfernt = _connection.Sent("DELETE FROM Ticketsystem.tTicketLabel").Single();
            Assert.That(new[] { entfernt["@pk0"], entfernt["@pk1"] }, Is.EqualTo(new object[] { 61, 3 }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void TicketLabelZuweisenKonfigurator_ShowsTheChosenLabelsNames_AndWritesTheKeysAndModeBack()
        {
            // A panel over an action that already holds labels 11 and 12.
            var aktion = new cylatroAktionTicketLabelZuweisen { LabelIds = "11;12" };
            using (var konfigurator = new cylatroAktionLabelZuweisenKonfigurator<prireTec.classes.solsaTec.Ticketsystem.cylatroTicket>(
                       new evneRel { nObjekt = (int)WorkflowObjectId.Ticket }, aktion))
            {
                // The names of the stored labels, quoted and comma-joined.
                Assert.That(konfigurator.Controls.Find("lblSelectedLabels", true).Single().Text, Is.EqualTo("\"Geprüft\",\"Rückruf\""));

                // A new key typed into the text box and a new mode chosen.
                konfigurator.Controls.Find("LabelId", true).OfType<System.Windows.Forms.TextBox>().Single().Text = "12";
                ((System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Modus", true).Single()).SelectedIndex =
                    (int)cylatroAktionLabelZuweisenBase<prireTec.classes.solsaTec.Ticketsystem.cylatroTicket>.HinzufuegeModus.Entfernen;
            }

            // Read after the panel is disposed: the key text and the mode have reached the action.
            Assert.That(aktion.LabelIds, Is.EqualTo("12"));
            Assert.That(aktion.Modus, Is.EqualTo((int)cylatroAktionLabelZuweisenBase<prireTec.classes.solsaTec.Ticketsystem.cylatroTicket>.HinzufuegeModus.Entfernen));
        }

        [Test]
        public void AbrechnungsPosition_AFreePosition_GoesIntoTheCustomersActiveBilling_WithItsPrice_AndTheObjectAsItsEntry()
        {
            // The billed kind must have an object factory before the engine can load object 5.
            evneRelObjektList.Instance.Register((WorkflowObjectId)Abrechnungsobjekt, pk => new Abrechnungsposten(pk));

            new CustomWorkflowService((WorkflowObjectId)Abrechnungsobjekt).ExecuteCustomWorkflow(Abrechnung, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            var position = _connection.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungPos").Single();
            // The position goes into billing 5 with the action's name, count, price and rate.
            Assert.That(new[] { position["@kAbrechnung"], position["@cName"], position["@fAnzahl"], position["@fVkNetto"], position["@fMwSt"] },
                Is.EqualTo(new object[] { 5, "Verpackung", 2m, 1.5m, 19m }));
            var eintrag = _connection.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungEinzelnachweis").Single();
            // The entry ties position 77 to the object's kind and key.
            Assert.That(new[] { eintrag["@kAbrechnungPos"], eintrag["@nObjekt"], eintrag["@kObjektPk"] }, Is.EqualTo(new object[] { 77, Abrechnungsobjekt, 5 }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void AbrechnungsPosition_AnArticleAddedFreeOfCharge_GoesIntoTheBillingWithoutItsPrice()
        {
            evneRelObjektList.Instance.Register((WorkflowObjectId)Abrechnungsobjekt, pk => new Abrechnungsposten(pk));

            new CustomWorkflowService((WorkflowObjectId)Abrechnungsobjekt).ExecuteCustomWorkflow(AbrechnungArtikel, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            var position = _connection.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungPos").Single();
            // Article 5 at twice, with net price 0 although its price is 9.50.
            Assert.That(new[] { position["@kArtikel"], position["@fAnzahl"], position["@fVkNetto"] }, Is.EqualTo(new object[] { 5, 2m, 0m }));
        }

        [Test]
        public void AbrechnungsPosition_ASetWhoseComponentIsASet_BillsTheInnerSetsArticle()
        {
            evneRelObjektList.Instance.Register((WorkflowObjectId)Abrechnungsobjekt, pk => new Abrechnungsposten(pk));

            new CustomWorkflowService((WorkflowObjectId)Abrechnungsobjekt).ExecuteCustomWorkflow(AbrechnungStueckliste, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            var position = _connection.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungPos").Single();
            // Article 84 at 6 pieces: one S-1, two S-2 each, three of article 84 each.
            Assert.That(new[] { position["@kArtikel"], position["@fAnzahl"] }, Is.EqualTo(new object[] { 84, 6m }));
        }

        [Test]
        public void VersandkostenAbrechnungsPosition_BillsTheArticleOfTheLightestWeightStepTheShipmentFits()
        {
            evneRelObjektList.Instance.Register((WorkflowObjectId)Versandobjekt, pk => new Sendung(pk));

            new CustomWorkflowService((WorkflowObjectId)Versandobjekt).ExecuteCustomWorkflow(Versandkosten, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            var position = _connection.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungPos").Single();
            // The 3 kg shipment is billed in billing 5 as one piece of article 11.
            Assert.That(new[] { position["@kAbrechnung"], position["@kArtikel"], position["@fAnzahl"] }, Is.EqualTo(new object[] { 5, 11, 1m }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void AbrechnungsPositionKonfigurator_ShowsTheActionsSettings_AndWritesChangesBack()
        {
            // A panel over an action in article list mode with article A-5 and count 3.
            var aktion = new DraderioAktionAbrechnungsPosition { Modus = (int)HinzufuegeModus.AusArtikelliste, ArtikelNummer = "A-5", Anzahl = 3 };
            using (var konfigurator = new DraderioAktionAbrechnungsPositionKonfigurator(new evneRel { nObjekt = Abrechnungsobjekt }, aktion))
            {
                var modus = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Modus", true).Single();
                // Article list mode shows as index 1.
                Assert.That(modus.SelectedIndex, Is.EqualTo(1));
                Assert.That(konfigurator.Controls.Find("ArtikelNummer", true).OfType<System.Windows.Forms.TextBox>().Single().Text, Is.EqualTo("A-5"));

                ((System.Windows.Forms.NumericUpDown)konfigurator.Controls.Find("Anzahl", true).Single()).Value = 7;
                // Index 0 selects the free position mode.
                modus.SelectedIndex = 0;
            }

            // The count and the mode are read back from the action after disposal.
            Assert.That(aktion.Anzahl, Is.EqualTo(7m));
            Assert.That(aktion.Modus, Is.EqualTo((int)HinzufuegeModus.Freiposition));
        }

        [Test]
        public void SteuernNeuBerechnen_SellsTheOrderTaxFree_AndKeepsItsGrossPrices()
        {
            // Manual run of the tax event on order 42.
            new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Steuern, new[] { 42 });
            CppHooks.Instance.ValidateClosing();

            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
            // Tax 0 %, net 11.90 from gross kept, and key 3 on position 7.
            Assert.That(Convert.ToDecimal(_connection.Updated("Verkauf.tAuftragPosition", "fMwSt")), Is.EqualTo(0m));
            Assert.That(Convert.ToDecimal(_connection.Updated("Verkauf.tAuftragPosition", "fVkNetto")), Is.EqualTo(11.9m));
            Assert.That(Convert.ToInt32(_connection.Updated("Verkauf.tAuftragPosition", "kSteuerschluessel")), Is.EqualTo(3));
        }

        [Test]
        public void WebRequest_CallsTheUrlWhoseTemplateTheOrderNumberFillsIn_AndWritesTheAnswerIntoTheOrder()
        {
            // Port 0 lets the operating system pick a free port; the listener is stopped at once
            // and only its number is kept.
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            // The doubled braces produce the literal template braces around Vorgang.cAuftragsNr in
            // the interpolated string.
            _webRequestUri = $"http://localhost:{((System.Net.IPEndPoint)port.LocalEndpoint).Port}/auftraege/{{{{ Vorgang.cAuftragsNr }}}}";
            port.Stop();
            using var server = new System.Net.HttpListener();
            // The prefix is the address up to "auftraege", so the listener answers any path under
            // it.
            server.Prefixes.Add(_webRequestUri.Substring(0, _webRequestUri.IndexOf("auftraege", System.StringComparison.Ordinal)));
            server.Start();
            // Answers the first request with "B-42" and hands back the path it was called on.
            var pfad = server.GetContextAsync().ContinueWith(anfrage =>
            {
                anfrage.Result.Response.Close(System.Text.Encoding.UTF8.GetBytes("B-42"), false);
                return anfrage.Result.Request.Url.AbsolutePath;
            });

            // A manual workflow on order 42, whose number the fixture gives as "EN".
            new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(WebRequest, new[] { 42 });
            CppHooks.Instance.ValidateClosing();

            // The request must arrive within 10 seconds.
            Assert.That(pfad.Wait(10000), Is.True);
            // The template was filled with order number EN.
            Assert.That(pfad.Result, Is.EqualTo("/auftraege/EN"));
            // The answer is written into the order's number.
            Assert.That(_connection.Sent("UPDATE Verkauf.tAuftrag SET [cAuftragsNr] = @p0").Single()["@p0"], Is.EqualTo("B-42"));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void WorkflowStarten_StartsTheManualEventsWorkflowsOnEachOrderOfTheListItsPathNames()
        {
            // Registered so the engine can load collections by their key.
            evneRelObjektList.Instance.Register((WorkflowObjectId)Sammelobjekt, pk => new Sammlung { BrowsePK = pk });

            // Event 1 on collection 5 runs workflow 14.
            cyteVo.cyteVo.NotifyReceiver(new Sammlung { BrowsePK = 5 }, 1, NotifyArguments.None);
            // The host's closing waits also for the orders' workflow, which the collection's workflow queues while it runs.
            CppHooks.Instance.ValidateClosing();

            // Two workflow lookups in order: the collection's kind on event 1, then kind 6 on
            // Nachfolge, so ValidateClosing waited through the 300 ms delay.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflow WHERE nObjekt").Select(p => p["@nObjekt"] + ":" + p["@nEvent"]),
                Is.EqualTo(new[] { Sammelobjekt + ":1", "6:" + Nachfolge }));
            // The actions of workflow 14 and then workflow 16 were read.
            Assert.That(_connection.Sent("SELECT * FROM tWorkflowAktion").Select(p => p["@kWorkflow"]), Is.EqualTo(new[] { 14, 16 }));
        }

        [Test]
        public void WorkflowStartenKonfigurator_OffersTheManualEventsOfTheKindItsPathNames_AndShowsTheActionsEvent()
        {
            // The panel resolves the object kind the path names from this registration.
            evneRelObjektList.Instance.Register((WorkflowObjectId)Sammelobjekt, pk => new Sammlung { BrowsePK = pk });
            var datenbank = DB.DatabaseConnectionFactory;
            // Connection state taken before Setup changes it, and reset in finally.
            var stand = new Verbindungsstand();
            var verbindung = Substitute.For<CYLATRO.Database.IDatabaseConnection>();
            // Answers only event queries whose parameter object's text contains 6, the order kind
            // the path ends at.
            verbindung.Query<WorkflowEventDto>(Arg.Any<string>(), Arg.Is<object>(o => o.ToString().Contains("6")), Arg.Any<int?>())
                .Returns(new[] { new WorkflowEventDto { Id = 502, Name = "Versenden" }, new WorkflowEventDto { Id = Nachfolge, Name = "Nachfolge" } });
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The factory hands out the substitute above instead of the saved one.
            DB.DatabaseConnectionFactory = _ => verbindung;
            try
            {
                var aktion = new cylatroAktionWorkflowStarten { NodePath = AuftraegePfad, WorkflowEvent = Nachfolge };
                using (var konfigurator = new cylatroAktionWorkflowStartenKonfigurator(new evneRel { nObjekt = Sammelobjekt }, aktion))
                {
                    var ereignisse = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("WorkflowEvent", true).Single();
                    // A placeholder first, then the events the query returned.
                    Assert.That(ereignisse.Items.Cast<pelneVel>().Select(e => e.cDisplayName), Is.EqualTo(new[] { "Bitte wählen", "Versenden", "Nachfolge" }));
                    Assert.That(konfigurator.WorkflowEvent, Is.EqualTo(Nachfolge));
                    // Index 1 is event 502.
                    ereignisse.SelectedIndex = 1;
                }

                // The new event reached the action and its path stayed unchanged.
                Assert.That(aktion.WorkflowEvent, Is.EqualTo(502));
                Assert.That(aktion.NodePath, Is.EqualTo(AuftraegePfad));
            }
            finally
            {
                DB.DatabaseConnectionFactory = datenbank;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void AuftragSplitten_SplitsTheOrderOfTheDeliveryNote_AndCopiesItsShippingPositions()
        {
            // A manual workflow on delivery note 23 of order 4, as the main program's context menu starts one.
            new CustomWorkflowService(WorkflowObjectId.Lieferschein).ExecuteCustomWorkflow(Splitten, new[] { 23 });
            CppHooks.Instance.ValidateClosing();

            // The split runs on order 4, the note's order.
            Assert.That(_connection.Sent("SET XACT_ABORT ON;").Single()["@kBestellung"], Is.EqualTo(4));
            var kopie = _connection.Sent("DECLARE @cSpalten").Single();
            // The shipping positions are copied from 4 to the new order 12 with type 2.
            Assert.That(new[] { kopie["@kBestellung"], kopie["@kNeu"], kopie["@nType"] }, Is.EqualTo(new object[] { 4, 12, 2 }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void AuftragSplitten_AnOrderWithNothingToSplit_FailsTheActionWithTheSplitsMessage()
        {
            // Order 42 is not 4, so the split returns 0.
            new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Splitten, new[] { 42 });
            CppHooks.Instance.ValidateClosing();

            // The split was tried on order 42.
            Assert.That(_connection.Sent("SET XACT_ABORT ON;").Single()["@kBestellung"], Is.EqualTo(42));
            // With nothing split, no positions are updated.
            Assert.That(_connection.Sent("UPDATE dbo.tBestellpos"), Is.Empty);
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.EqualTo(3));
            // The error log text starts with the action's name.
            Assert.That((string)_connection.Inserted("tWorkflowLog", "cLog"), Does.StartWith("Auftrag splitten - "));
        }

        [Test]
        public void AuftragAusAngebot_MakesAnOrderOfTheCreatedOffer_WhoseCreationRunsTheOrdersWorkflows()
        {
            // Offer 70 created, event 1, as an insert.
            cyteVo.cyteVo.NotifyReceiver(new DispatchableAngebot(70), 1, NotifyArguments.Insert);
            CppHooks.Instance.ValidateClosing();

            var kopie = _connection.Sent("SET XACT_ABORT ON;").Single();
            // Copy of offer 70 into an order with number AU-1001.
            Assert.That(new[] { kopie["@kAngebot"], kopie["@nAuftrag"], kopie["@cAuftragsNr"] }, Is.EqualTo(new object[] { 70, 1, "AU-1001" }));
            // The number came from company 1.
            Assert.That(_connection.Sent("UPDATE tLaufendeNummern").Single()["@kFirma"], Is.EqualTo(1));
            // The new order's creation event runs the orders' workflows on it (here the language action).
            Assert.That(_connection.Sent("UPDATE Verkauf.tAuftrag SET kSprache").Single()["@kAuftrag"], Is.EqualTo(51));
        }

        [Test]
        public void AuftragAusAngebot_OnAKeyThatIsNoOffer_CreatesNothing()
        {
            // Key 71 gives no company row.
            cyteVo.cyteVo.NotifyReceiver(new DispatchableAngebot(71), 1, NotifyArguments.Insert);
            CppHooks.Instance.ValidateClosing();

            // The company lookup was made for 71.
            Assert.That(_connection.Sent("SELECT kFirma FROM Verkauf.tAuftrag").Single()["@kAngebot"], Is.EqualTo(71));
            // No number and no copy.
            Assert.That(_connection.Sent("UPDATE tLaufendeNummern"), Is.Empty);
            Assert.That(_connection.Sent("SET XACT_ABORT ON;"), Is.Empty);
        }

        [Test]
        public void Historie_WritesTheTextTheTemplateGivesIntoTheHistoryOfTheOrdersCustomer()
        {
            // Connection state saved before Setup, reset in finally.
            var stand = new Verbindungsstand();
            // The manager's factory saved so finally can put it back.
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The manager's factory also returns the test's connection, so the history insert is
            // recorded with the rest.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => _connection;
            try
            {
                // Manual run of the history event on order 42.
                new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Historie, new[] { 42 });
                CppHooks.Instance.ValidateClosing();
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }

            // Exactly one history insert; its parameter names have no @.
            var eintrag = _connection.Sent("INSERT INTO [dbo].[tHistorie]").Single();
            // Customer 7 of order 42, the order key twice and the rendered text with type Auftrag.
            Assert.That(new[] { eintrag["kKunde"], eintrag["kAuftrag"], eintrag["kKey"], eintrag["cValue1"], eintrag["cValue2"] },
                Is.EqualTo(new object[] { 7, 42, 42, "Auftrag EN geprüft", "Auftrag" }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        /// <summary>Runs the test's steps with the data layer's connections (the custom actions' repository, the procedures) on the fake.</summary>
        private void MitDatenbank(Action schritte)
        {
            // Connection state saved before any change, reset in finally.
            var stand = new Verbindungsstand();
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            // Set before Setup, which is built from the same string.
            DB.conString = "Data Source=fake;Initial Catalog=eazybusiness";
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString(DB.conString));
            // The manager's connections now reach the test's connection.
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => _connection;
            try
            {
                // Cleared before the steps, so no custom action from an earlier run is reused.
                melveFen.Workflows.CustomWorkflows.CustomActionRepository.ResetCache();
                schritte();
            }
            finally
            {
                // The custom actions this fake named are not kept for the fixtures after this one.
                melveFen.Workflows.CustomWorkflows.CustomActionRepository.ResetCache();
                // The saved factory goes back after the cache is cleared again.
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void CustomWorkflow_RunsTheProcedureOfTheStoredCustomAction_WithTheOrdersKeyAndTheRenderedText()
        {
            MitDatenbank(() =>
            {
                // An action with the database's name Markieren; parameter 2 is the text.
                var aktion = new cylatroAktionCustomWorkflow { ActionName = "Markieren" };
                aktion.ActionParameter[2].Value = "{{ Vorgang.cAuftragsNr }}";
                aktion.ActionParameter[2].UseDotLiquid = true;
                // Serialized before the run, since Antwort returns this string as cAktion.
                _eigeneAktion = new WorkflowActionFactory().SerializeAktion(aktion);

                // Manual run of the custom event on order 42.
                new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Eigene, new[] { 42 });
                CppHooks.Instance.ValidateClosing();
            });

            // The procedure was called once with the order's key and text EN.
            var aufruf = _connection.Sent("CustomWorkflows.Markieren").Single();
            Assert.That(new[] { aufruf["@kAuftrag"], aufruf["@cText"] }, Is.EqualTo(new object[] { 42, "EN" }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void CustomWorkflowKonfigurator_ShowsARowForEachParameterButTheObjectsKey_AndWritesTheTextBack()
        {
            // The action's parameters come from the metadata the connection returns.
            MitDatenbank(() =>
            {
                var aktion = new cylatroAktionCustomWorkflow { ActionName = "Markieren" };
                aktion.ActionParameter[2].Value = "erledigt";
                using (var konfigurator = new cylatroAktionCustomWorkflowKonfigurator(new evneRel { nObjekt = 6 }, aktion))
                {
                    // No control for parameter 1, the object's key.
                    Assert.That(konfigurator.Controls.Find("IntParameter1", true), Is.Empty);
                    // The text parameter shows the stored value.
                    Assert.That(konfigurator.StringParameter2, Is.EqualTo("erledigt"));

                    konfigurator.StringParameter2 = "geprüft";
                }

                // The changed value reaches the action after disposal.
                Assert.That(aktion.ActionParameter[2].Value, Is.EqualTo("geprüft"));
                // ToString shows the parameter's display name and value.
                Assert.That(aktion.ToString(), Is.EqualTo("Text: geprüft"));
            });
        }

        [Test]
        public void KundeShopAktiv_SendsTheCustomerOfTheWorkflowToTheShopsConnector()
        {
            // A local service object that answers with a JSON-RPC result and records the requests
            // it gets.
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"result\":{\"shopType\":\"Nordwind-Shop\"},\"id\":1}"))
            {
                // The shop's cServerWeb is this address.
                _connectorAdresse = connector.Adresse;

                // Manual run of the shop event on customer 23.
                new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(ShopSenden, new[] { 23 });
                CppHooks.Instance.ValidateClosing();

                // The last request is a customer.push of customer 23.
                StringAssert.Contains("\"method\":\"customer.push\"", connector.Anfragen.Last());
                StringAssert.Contains("\"id\":{\"host\":23}", connector.Anfragen.Last());
                Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
            }
        }

        [Test]
        public void OnlineshopKundengruppe_ActivatesTheCustomerInTheChosenGroupOfTheShop()
        {
            // Answers with an empty result.
            using (var connector = new AmazonDienst("{\"jsonrpc\":\"2.0\",\"result\":{},\"id\":1}"))
            {
                _connectorAdresse = connector.Adresse;

                // Manual run of the group event on customer 23.
                new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(ShopKundengruppe, new[] { 23 });
                CppHooks.Instance.ValidateClosing();

                // The last request activates customer 23 in group 3.
                StringAssert.Contains("\"method\":\"customer.activate\"", connector.Anfragen.Last());
                StringAssert.Contains("{\"id\":23,\"customerGroupId\":3}", connector.Anfragen.Last());
                Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
            }
        }

        [Test]
        public void OnlineshopKundengruppe_WhenTheShopsConnectorCannotBeReached_LogsTheError()
        {
            // An empty address means the connector cannot be reached.
            _connectorAdresse = "";

            new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(ShopKundengruppe, new[] { 23 });
            CppHooks.Instance.ValidateClosing();

            // The log holds the group error text.
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                Has.Some.Contains("Die Kundengruppe konnte nicht geändert werden"));
        }

        [Test]
        public void OnlineshopKundengruppeKonfigurator_OffersTheGroupsOfTheChosenShopOnly_AndWritesTheChosenGroupBack()
        {
            // A new action with no shop or group chosen.
            var aktion = new cylatroAktionOnlineshopKundengruppe();
            using (var konfigurator = new cylatroAktionOnlineshopKundengruppeKonfigurator(new evneRel { nObjekt = 5 }, aktion))
            {
                var shops = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Shops", true).Single();
                var gruppen = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Kundengruppen", true).Single();
                // No groups before a shop is chosen.
                Assert.That(gruppen.Items, Is.Empty);

                // Index 1 is shop 4.
                shops.SelectedIndex = 1;
                // A placeholder and then shop 4's groups 3 and 8.
                Assert.That(gruppen.Items.Cast<cylatroVkundengruppeshopverfuegbar>().Select(g => g.cName), Is.EqualTo(new[] { "Bitte wählen", "Händler", "Endkunden" }));
                // Index 2 is group 8.
                gruppen.SelectedIndex = 2;
            }

            // The chosen shop and group reach the action after disposal.
            Assert.That(aktion.ShopId, Is.EqualTo(4));
            Assert.That(aktion.KundengruppeId, Is.EqualTo(8));
        }

        [Test]
        public void Label_SetExclusively_TakesTheOrdersOtherLabelsOff_AndAssignsTheChosenOne()
        {
            // Workflow 29 then reports the order kind.
            _labelObjekt = (int)WorkflowObjectId.Auftrag;

            // Manual run of the label event on order 42.
            new CustomWorkflowService(WorkflowObjectId.Auftrag).ExecuteCustomWorkflow(Labels, new[] { 42 });
            CppHooks.Instance.ValidateClosing();

            // Both labels 3 and 11 are removed, in any order, from order 42 only.
            var entfernt = _connection.Sent("DELETE FROM Verkauf.tAuftragLabel");
            Assert.That(entfernt.Select(p => p["@kLabel"]), Is.EquivalentTo(new object[] { 3, 11 }));
            Assert.That(entfernt.Select(p => p["@kObjekt"]).Distinct(), Is.EqualTo(new object[] { 42 }));
            // Label 11 is then added back with a check for existence.
            var zugewiesen = _connection.Sent("IF NOT EXISTS (SELECT 1 FROM Verkauf.tAuftragLabel").Single();
            Assert.That(new[] { zugewiesen["@kObjekt"], zugewiesen["@kLabel"] }, Is.EqualTo(new object[] { 42, 11 }));
            // The insert comes after the last delete.
            Assert.That(_connection.Statements.FindLastIndex(s => s.Key.StartsWith("IF NOT EXISTS")),
                Is.GreaterThan(_connection.Statements.FindLastIndex(s => s.Key.StartsWith("DELETE FROM"))));
        }

        [Test]
        public void Label_OnAKindOfObjectsWithoutLabels_ChangesNothing_AndLogsTheError()
        {
            // Workflow 29 then reports the offer kind.
            _labelObjekt = (int)WorkflowObjectId.Angebot;

            // Manual run on offer 70.
            new CustomWorkflowService(WorkflowObjectId.Angebot).ExecuteCustomWorkflow(Labels, new[] { 70 });
            CppHooks.Instance.ValidateClosing();

            // Nothing removed or added, and an error row logged.
            Assert.That(_connection.Sent("DELETE FROM"), Is.Empty);
            Assert.That(_connection.Sent("IF NOT EXISTS"), Is.Empty);
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.EqualTo(3));
        }

        [Test]
        public void LabelKonfigurator_OffersTheLabelsOfTheWorkflowsKindOfObjects_AndWritesTheChosenOneBack()
        {
            // A new action with no label chosen.
            var aktion = new cylatroAktionLabel();
            using (var konfigurator = new cylatroAktionLabelKonfigurator(new evneRel { nObjekt = (int)WorkflowObjectId.Auftrag }, aktion))
            {
                var labels = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Label", true).Single();
                // An empty first item and then the labels of type 3.
                Assert.That(labels.Items.Cast<cylatroLabel>().Select(l => l.cName), Is.EqualTo(new[] { "", "Eilig", "Geprüft" }));

                // Index 2 is label 11.
                labels.SelectedIndex = 2;
                ((System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Mode", true).Single()).SelectedIndex = (int)cylatroAktionLabel.LabelModus.Entfernen;
            }

            // The label and the Entfernen mode reach the action after disposal.
            Assert.That(aktion.Label, Is.EqualTo(11));
            Assert.That(aktion.Modus, Is.EqualTo((int)cylatroAktionLabel.LabelModus.Entfernen));
        }

        [Test]
        public void UstIdPruefen_AtTheEuRegister_NotesTheValidNumberWithTheCustomer()
        {
            // Company 1 in AT makes the check use the JSON request.
            _firmaLand = "AT";
            // The local service answers that the number is valid.
            using (var dienst = new AmazonDienst("{\"countryCode\":\"AT\",\"vatNumber\":\"U12345678\",\"valid\":true}"))
            {
                // Antwort gives each option key this address as its base.
                _ustIdDienst = dienst.Adresse;

                // Manual run of the check event on customer 24.
                new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(UstId, new[] { 24 });
                CppHooks.Instance.ValidateClosing();

                // The request shows the option key as path, and the number split into country code
                // and the rest, without spaces.
                Assert.That(dienst.Anfragen.Single(), Is.EqualTo("/UstIdPruefungVies||{\"countryCode\":\"AT\",\"vatNumber\":\"U12345678\"}"));
                // Customer 24 is marked as checked.
                Assert.That(_connection.Sent("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 1").Single()["@kKunde"], Is.EqualTo(24));
                Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
            }
        }

        [Test]
        public void UstIdPruefen_ForAGermanCompanysForeignCustomer_AsksTheFederalTaxOfficeWithTheOwnNumberAndTheAddress()
        {
            // Company 1 in DE makes the check use the query string request.
            _firmaLand = "DE";
            // An XML answer with ErrorCode 200, which the test expects to count as valid.
            using (var dienst = new AmazonDienst("<params><param><value><array><data><value><string>ErrorCode</string></value><value><string>200</string></value></data></array></value></param></params>"))
            {
                // Same address base as the JSON case.
                _ustIdDienst = dienst.Adresse;

                // Manual run on customer 24.
                new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(UstId, new[] { 24 });
                CppHooks.Instance.ValidateClosing();

                // Own number, the customer's number without spaces and the address fields,
                // URL-encoded.
                Assert.That(dienst.Adressen.Single(), Is.EqualTo("/UstIdPruefungBzSt?UstId_1=DE111111111&UstId_2=ATU12345678&Firmenname=Alpen%20GmbH&Ort=Innsbruck&PLZ=6020&Strasse=Hauptplatz%201"));
                // Customer 24 is marked as checked.
                Assert.That(_connection.Sent("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 1").Single()["@kKunde"], Is.EqualTo(24));
            }
        }

        [Test]
        public void UstIdPruefen_AnInvalidNumber_IsNotedWithTheCustomer_AndLoggedAsAnError()
        {
            // AT, so the JSON request.
            _firmaLand = "AT";
            // The service answers that the number is not valid.
            using (var dienst = new AmazonDienst("{\"valid\":false}"))
            {
                // Same address base.
                _ustIdDienst = dienst.Adresse;

                // Manual run on customer 24.
                new CustomWorkflowService(WorkflowObjectId.Kunde).ExecuteCustomWorkflow(UstId, new[] { 24 });
                CppHooks.Instance.ValidateClosing();

                // Customer 24 is marked as not checked, never as checked.
                Assert.That(_connection.Sent("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 0").Single()["@kKunde"], Is.EqualTo(24));
                Assert.That(_connection.Sent("UPDATE tKunde SET nUSTIDErfolgreichGeprüft = 1"), Is.Empty);
                // The log names the number as stored, with spaces.
                Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                    Has.Some.Contains("Die UstId \"ATU 1234 5678\" ist nicht gültig"));
            }
        }

        [Test]
        public void VerantwortlichePersonSetzen_MakesTheChosenContactTheArticlesOnlyResponsiblePerson()
        {
            // Contact 4 exists.
            _verantwortlichePerson = 4;

            // Manual run of the responsible event on article 5.
            new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(Verantwortlich, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            // One statement starting with DELETE carries article 5 and contact 4.
            var gesetzt = _connection.Sent("DELETE FROM Artikel.tArtikelComplianceContact").Single();
            Assert.That(new[] { gesetzt["@kArtikel"], gesetzt["@kProductComplianceContact"] }, Is.EqualTo(new object[] { 5, 4 }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void VerantwortlichePersonSetzen_WithAContactThatIsGone_ChangesNothing_AndLogsTheError()
        {
            // Contact 9 gets no row from Antwort.
            _verantwortlichePerson = 9;

            // Manual run on article 5.
            new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(Verantwortlich, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            // Nothing changed, and the not-found text logged.
            Assert.That(_connection.Sent("DELETE FROM Artikel.tArtikelComplianceContact"), Is.Empty);
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                Has.Some.Contains("Die verantwortliche Person wurde nicht gefunden."));
        }

        [Test]
        public void VerantwortlichePersonSetzenKonfigurator_OffersTheProductComplianceContacts_AndWritesTheChosenOneBack()
        {
            // A new action with no contact chosen.
            var aktion = new cylatroAktionVerantwortlichePersonSetzen();
            using (var konfigurator = new cylatroAktionVerantwortlichePersonSetzenKonfigurator(new evneRel { nObjekt = (int)WorkflowObjectId.Artikel }, aktion))
            {
                var personen = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("VerantwortlichePerson", true).Single();
                // Contacts in the order Antwort lists them.
                Assert.That(personen.Items.Cast<VerantwortlichePersonKonfiguratorProxy>().Select(p => p.FirmenName), Is.EqualTo(new[] { "Alpha AG", "Muster GmbH" }));

                // Index 1 is contact 4.
                personen.SelectedIndex = 1;
            }

            // Contact 4 reaches the action after disposal.
            Assert.That(aktion.VerantwortlichePersonId, Is.EqualTo(4));
        }

        private static CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein.IArtikelPlattformUeberverkauf Plattform(int kPlattform, int kShop)
        {
            // A substitute platform with the given keys.
            var plattform = Substitute.For<CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein.IArtikelPlattformUeberverkauf>();
            plattform.PlattformKey.Returns(new CYLATRO.Data.Contracts.Keys.PlattformKey(kPlattform));
            // Shop 0 means no shop: ShopKey is null.
            plattform.ShopKey.Returns(kShop > 0 ? new CYLATRO.Data.Contracts.Keys.ShopKey(kShop) : null);
            return plattform;
        }

        [Test]
        public void ZahlungseingangNichtImportieren_TheFetchedTransactionIsMarkedNotToImport_BeforeTheFetchGoesOn()
        {
            // Negative: the not-import action.
            _sichtbarkeit = -1;
            // DisallowSaving is set on the transaction before the workflow runs.
            var umsatz = new cylatroZahlungsabgleichumsatz { DisallowSaving = true };

            // The before-sorting event on payments runs workflow 41 on this object.
            cyteVo.cyteVo.NotifyReceiver(umsatz, EventType.OnBeforeSorting, NotifyArguments.OnlyActive);

            // Read on the object right after the notify.
            Assert.That(umsatz.NichtImportieren, Is.True);
        }

        [Test]
        public void ZahlungseingangSichtbarkeit_HidesTheFetchedTransaction_WithoutSavingWhatIsNotImportedYet()
        {
            // Zero: the visibility action with value 0.
            _sichtbarkeit = 0;
            // Visible before the run.
            var umsatz = new cylatroZahlungsabgleichumsatz { DisallowSaving = true, nSichtbar = true };

            // Same event as above.
            cyteVo.cyteVo.NotifyReceiver(umsatz, EventType.OnBeforeSorting, NotifyArguments.OnlyActive);

            // Hidden, and neither inserted nor updated in the database.
            Assert.That(umsatz.nSichtbar, Is.False);
            Assert.That(_connection.Sent("INSERT INTO dbo.tZahlungsabgleichUmsatz").Concat(_connection.Sent("UPDATE dbo.tZahlungsabgleichUmsatz")), Is.Empty);
        }

        [Test]
        public void DraderioProduktAktualisieren_SendsTheArticleToTheNetwork_AndLogsTheProductCreatedThere()
        {
            // The network answers with product JF-5 for article 5.
            Netzwerk.SendProduct(Arg.Any<FulfillmentProductKey>()).Returns(Task.FromResult(new AddFulfillmentProductsResponse
            {
                FulfillmentProductKeys = new List<FulfillmentProductKey> { new FulfillmentProductKey(5, "JF-5") }
            }));

            // Runs with the network substitute in the container.
            MitNetzwerk(() => new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(DraderioProdukt, new[] { 5 }));

            // The product request was for article 5.
            Netzwerk.Received().SendProduct(Arg.Is<FulfillmentProductKey>(k => k.kArtikel == 5));
            // The log holds the created product's text with its key.
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                Has.Some.EqualTo("Produkt mit der Jfsku 'JF-5' wurde im CYLATRO-DRADERIO erstellt."));
        }

        [Test]
        public void DraderioProduktAktualisieren_WhenTheNetworkRefusesTheArticle_LogsItsMessageAsTheActionsError()
        {
            // The network refuses with an error text.
            Netzwerk.SendProduct(Arg.Any<FulfillmentProductKey>()).Returns(Task.FromResult(new AddFulfillmentProductsResponse
            {
                ShowError = "Sie können nur Artikel einstellen, welche mit Lagerbestand arbeiten."
            }));

            // Same run as above.
            MitNetzwerk(() => new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(DraderioProdukt, new[] { 5 }));

            // The refusal text is logged as an error row.
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                Has.Some.Contains("Sie können nur Artikel einstellen, welche mit Lagerbestand arbeiten."));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.EqualTo(3));
        }

        /// <summary>Runs the workflow with the fake network service, and the program's own one again after it.</summary>
        private static void MitNetzwerk(Action workflow)
        {
            // The substitute is in the container only while the workflow runs.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new NetzwerkModule() });
            try
            {
                workflow();
                // Waits inside the try, so the substitute is still registered while queued work
                // runs.
                CppHooks.Instance.ValidateClosing();
            }
            finally
            {
                // The program's network module again for later tests.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new CYLATRO.Wawi.FulfillmentNetworkModule.FulfillmentNetworkModule() });
            }
        }

        [Test]
        public void UeberverkaufPlattform_SetsTheArticlesOversellingOnEachConfiguredPlatform_AndKeepsItOnTheOthers()
        {
            // Manual run of the overselling event on article 5.
            new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(Ueberverkauf, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            // One update per platform and shop, keyed as "platform/shop".
            var gespeichert = _connection.Sent("UPDATE dbo.tArtikelPlattformUeberverkauf")
                .ToDictionary(p => $"{p["@kPlattform"]}/{p["@kShop"]}", p => p["@nUeberverkaufMoeglich"]);
            // Platform 30 set to 1, shop 4 set to 0, platform 1 kept at 0.
            Assert.That(gespeichert, Is.EquivalentTo(new Dictionary<string, object> { { "1/0", 0 }, { "2/4", 0 }, { "30/0", 1 } }));
            // All updates are for article 5.
            Assert.That(_connection.Sent("UPDATE dbo.tArtikelPlattformUeberverkauf").Select(p => p["@kArtikel"]).Distinct(), Is.EqualTo(new object[] { 5 }));
            Assert.That(_connection.Inserted("tWorkflowLog", "nTyp"), Is.Not.EqualTo(3));
        }

        [Test]
        public void UeberverkaufPlattformKonfigurator_OpensEveryPlatformWithItsStoredModeInItsDialog_AndTakesTheSavedDialogsModes()
        {
            // eBay's overselling is stored as activated; the Wawi and the connector shop have no setting yet.
            var aktion = new cylatroAktionUeberverkaufPlattform
            {
                plattformModels = new List<UeberverkaufPlattformModel> { new UeberverkaufPlattformModel(Plattform(30, 0), cylatroAktionUeberverkaufPlattform.UeberverkaufModus.Aktivieren) }
            };
            // The dialog's rows as the idle handler read them.
            string[] gezeigt = null;
            EventHandler idle = null;
            // Looks for a visible dialog on each idle tick.
            idle = (sender, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.OfType<UeberverkaufPlattformForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribed first, so the handler acts on one dialog only.
                System.Windows.Forms.Application.Idle -= idle;
                try
                {
                    // Each row's text with its mode column.
                    gezeigt = dialog.Controls.Find("dataListView", true).OfType<System.Windows.Forms.ListView>().Single().Items.Cast<System.Windows.Forms.ListViewItem>()
                        .Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray();
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Save).PerformClick();
                }
                finally
                {
                    // Closed if Save left it open, so the test does not hang.
                    if (dialog.Visible)
                        dialog.Close();
                }
            };
            // Walks all controls recursively, since the button sits inside nested containers.
            IEnumerable<System.Windows.Forms.Control> Alle(System.Windows.Forms.Control control) =>
                control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind)));
            // Subscribed before the click that opens the dialog.
            System.Windows.Forms.Application.Idle += idle;
            try
            {
                using (var konfigurator = new cylatroAktionUeberverkaufPlattformKonfigurator(new evneRel { nObjekt = 1 }, aktion))
                {
                    // The one button with that text opens the dialog.
                    Alle(konfigurator).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Konfigurieren...").PerformClick();
                }
            }
            finally
            {
                // Unsubscribed in any case.
                System.Windows.Forms.Application.Idle -= idle;
            }

            // Platforms without a stored mode show as no change.
            Assert.That(gezeigt, Is.EqualTo(new[] { "Wawi: Keine Änderung vornehmen", "Connector-Shop: Keine Änderung vornehmen", "eBay: Aktivieren" }));
            // The action takes all three modes from the saved dialog.
            Assert.That(aktion.plattformModels.Select(m => $"{m.kPlattform}/{m.kShop} {m.Modus}"), Is.EqualTo(new[] { "1/0 KeineAenderung", "2/4 KeineAenderung", "30/0 Aktivieren" }));
        }

        [Test]
        public void KundeShopAktivKonfigurator_OffersTheConnectorAndEbayShops_AndWritesTheChosenOneBack()
        {
            // A new action with no shop chosen.
            var aktion = new cylatroAktionKundeShopAktiv();
            using (var konfigurator = new cylatroAktionKundeShopAktivKonfigurator(new evneRel { nObjekt = 5 }, aktion))
            {
                var shops = (System.Windows.Forms.ComboBox)konfigurator.Controls.Find("ShopKey", true).Single();
                // Shops are queried for types 0 and 1.
                Assert.That(_connection.Sent("SELECT * FROM tShop WHERE nTyp").Select(p => p["@nTyp"]), Is.EqualTo(new object[] { 0, 1 }));
                // Three items in the box.
                Assert.That(shops.Items.Count, Is.EqualTo(3));

                // Index 1 is shop 4.
                shops.SelectedIndex = 1;
            }

            // Shop 4 reaches the action after disposal.
            Assert.That(aktion.ShopKey, Is.EqualTo(4));
        }

        [Test]
        public void Historie_OnAReturn_WritesIntoTheHistoryOfTheReturnsCustomer()
        {
            // Connection state saved before Setup, reset in finally.
            var stand = new Verbindungsstand();
            var verbindungen = CYLATRO.Database.DbConnectionManager.ConnectionFactory;
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            CYLATRO.Database.DbConnectionManager.ConnectionFactory = _ => _connection;
            try
            {
                // Manual run of the history event on return 9.
                new CustomWorkflowService(WorkflowObjectId.Retoure).ExecuteCustomWorkflow(Historie, new[] { 9 });
                CppHooks.Instance.ValidateClosing();
            }
            finally
            {
                CYLATRO.Database.DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
            }

            var eintrag = _connection.Sent("INSERT INTO [dbo].[tHistorie]").Single();
            // Customer 8 of return 9, with type Retoure.
            Assert.That(new[] { eintrag["kKunde"], eintrag["kKey"], eintrag["cValue2"] }, Is.EqualTo(new object[] { 8, 9, "Retoure" }));
        }

        [Test]
        public void Historie_OnAnObjectWithoutCustomer_WritesNoEntry_AndLogsTheError()
        {
            // Articles have no customer.
            new CustomWorkflowService(WorkflowObjectId.Artikel).ExecuteCustomWorkflow(Historie, new[] { 5 });
            CppHooks.Instance.ValidateClosing();

            // No history entry; the log names the object type.
            Assert.That(_connection.Sent("INSERT INTO [dbo].[tHistorie]"), Is.Empty);
            Assert.That(_connection.Sent("INSERT INTO tWorkflowLog").SelectMany(p => p.Values).OfType<string>(),
                Has.Some.Contains("Für den Objekttyp 'prireTec.classes.solsaTec.jallaZa' konnte kein Kunde ermittelt werden."));
        }

        [Test]
        public void WebRequestKonfigurator_ShowsTheActionsSettings_AndChoosingGetDropsTheBody()
        {
            // The path to the order number, serialized.
            var pfad = new WorkflowEigenschaftList { new WorkflowEigenschaft("cAuftragsNr", typeof(DispatchableAuftrag).FullName) }.ToXml();
            // A POST with body and a response target.
            var aktion = new cylatroAktionWebRequest
            {
                Method = (int)cylatroAktionWebRequest.WebRequestMethod.POST, UriString = "http://localhost/auftraege", Body = "{}", WaitForResponse = true,
                SetWert = true, NodePath = pfad
            };
            using (var konfigurator = new cylatroAktionWebRequestKonfigurator(new evneRel { nObjekt = (int)WorkflowObjectId.Auftrag }, aktion))
            {
                // The address and path the panel shows.
                Assert.That(konfigurator.Uri, Is.EqualTo("http://localhost/auftraege"));
                Assert.That(konfigurator.NodePath, Is.EqualTo(pfad));
                ((System.Windows.Forms.ComboBox)konfigurator.Controls.Find("Method", true).Single()).SelectedIndex = (int)cylatroAktionWebRequest.WebRequestMethod.GET;
            }

            // GET chosen, and the body is emptied.
            Assert.That(aktion.Method, Is.EqualTo((int)cylatroAktionWebRequest.WebRequestMethod.GET));
            Assert.That(aktion.Body, Is.Empty);
        }

        [Test]
        public void AuftragSplittenKonfigurator_ShowsTheActionsChoice_AndWritesTheCheckBoxBack()
        {
            // An action with shipping positions.
            var aktion = new cylatroAktionAuftragSplitten { MitVersandpositionen = true };
            using (var konfigurator = new cylatroAktionAuftragSplittenKonfigurator(new evneRel(), aktion))
            {
                var checkBox = (System.Windows.Forms.CheckBox)konfigurator.Controls.Find("MitVersandposition", true).Single();
                // The box shows the stored choice.
                Assert.That(checkBox.Checked, Is.True);
                checkBox.Checked = false;
            }

            // The choice and the text without shipping positions.
            Assert.That(aktion.MitVersandpositionen, Is.False);
            Assert.That(aktion.ToString(), Does.Contain("(ohne Versandposition)"));
        }

        [Test]
        public void MehrwertsteuerKonfigurator_ShowsTheActionsRates_AndWritesChangesBack()
        {
            // An action from 19 % to 16 % in mode 1.
            var aktion = new cylatroAktionMehrwertsteuer { VonSteuersatz = 19m, NachSteuersatz = 16m, Modus = 1 };
            using (var konfigurator = new cylatroAktionMehrwertsteuerKonfigurator(new evneRel(), aktion))
            {
                // The panel shows the stored rates and mode.
                Assert.That(konfigurator.VonSteuersatz, Is.EqualTo(19m));
                Assert.That(konfigurator.Modus, Is.EqualTo(1));

                // New target rate 7 % and mode 0.
                konfigurator.NachSteuersatz = 7m;
                konfigurator.Modus = 0;
            }

            // Both values reach the action, and its text names 19 % and 7 %.
            Assert.That(aktion.NachSteuersatz, Is.EqualTo(7m));
            Assert.That(aktion.Modus, Is.EqualTo(0));
            Assert.That(aktion.ToString(), Does.Contain("19%").And.Contain("7%"));
        }
    }
}
