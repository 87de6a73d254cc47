/*
 * Checks the marketplace window's credit note lists against faked database access. Each test
 * replaces the record layer's connection (DB.Verbindung). Where the control looks credit notes up,
 * a test also replaces the data layer's connection factory and the connection manager's login
 * parameters. Every replaced value is restored in finally, because these are shared static
 * settings that later tests rely on. The first test drives the AFN datasource directly and reads
 * the SQL and parameters that the fake recorded. The other two host the control on a shown form,
 * reach its private list and button by reflection, and pump the message loop through Warten until
 * the list holds its rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using Microsoft.Extensions.DependencyInjection;
using melveFen.Forms.Amazon.AmazonGutschriften;
using Microsoft.Data.SqlClient;
using NSubstitute;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's credit note lists on a faked SQL Server: the fulfilment network's list reads only its
    /// returns (AFN), narrowed by the chosen state as a parameter, each return position once, with Amazon's reason
    /// shown by its text, an unknown one as stored, and a closed return marked; the credit notes control shows the returns and
    /// looks up the credit notes of the chosen one.
    /// </summary>
    [TestFixture]
    public class AmazonGutschriftenTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_AfnCreditNotes_ReadTheAfnReturnsOfTheChosenState_EachPositionOnce()
        {
            // The callback answers only the returns view. Any other statement gets null from it,
            // so only the returns view yields rows here.
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (!sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal))
                    return null;
                // Row builds the columns with position 5 already in them, and position 5 is then
                // added once more. The table's three rows therefore hold a duplicate, which the
                // list has to show as a single item.
                var retouren = FakeConnection.Row("kAmazonRetourPos", 5, "cOrderId", "302-1", "cRueckgabegrund", "DEFECTIVE", "nStatus", 0,
                    "nMenge", 1, "dEingelesen", new DateTime(2026, 3, 1), "dRetourzeit", new DateTime(2026, 2, 27));
                retouren.Rows.Add(5, "302-1", "DEFECTIVE", 0, 1, new DateTime(2026, 3, 1), new DateTime(2026, 2, 27));
                retouren.Rows.Add(6, "302-2", "SWITCHEROO", 8, 2, new DateTime(2026, 3, 2), new DateTime(2026, 2, 28));
                return retouren;
            });
            // The current factory is kept so that finally can put it back; the static is shared
            // with every other test.
            var verbindung = DB.Verbindung;
            DB.Verbindung = () => fake;
            try
            {
                var gutschriften = new MarktplatzVerwaltungDatasource().AmazonGutschriftenAFN;
                // The window's other lists read their accounts; the returns are read only when a filter changes.
                Assert.That(fake.Sent("SELECT * FROM Amazon.vRetouren"), Is.Empty);

                // The filter is a string, yet it reaches the statement as the int 0 asserted
                // below.
                gutschriften.StatusFilter = "0";
                // Single also proves that one filter change reads the returns exactly once.
                var abfrage = fake.Statements.Single(s => s.Key.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal));
                Assert.That(abfrage.Key, Is.EqualTo("SELECT * FROM Amazon.vRetouren WHERE vRetouren.nStatus = @nStatus AND vRetouren.cFulfillmentId = @cFulfillmentId ORDER BY vRetouren.dEingelesen"));
                // Both the state and the fulfilment channel travel as parameters; neither is part
                // of the SQL text.
                Assert.That(new[] { abfrage.Value["@nStatus"], abfrage.Value["@cFulfillmentId"] }, Is.EqualTo(new object[] { 0, "AFN" }));

                var liste = gutschriften.AmazonGutschriftList;
                // Three rows give two items. DEFECTIVE is shown as its text "defekt", while
                // SWITCHEROO has no text and stays as stored.
                Assert.That(liste.Select(gutschrift => (gutschrift.AmazonBestellung, gutschrift.Rueckgabegrund, gutschrift.Menge)),
                    Is.EqualTo(new[] { ("302-1", "defekt", 1), ("302-2", "SWITCHEROO", 2) }));
                // Here the stored codes come back, not the texts, one per listed position.
                Assert.That(gutschriften.GetAllActualGrund(), Is.EqualTo(new[] { "DEFECTIVE", "SWITCHEROO" }));
                // Filling the list again is no change of the user's.
                Assert.That(liste.HasChanged, Is.False);

                var zeile = new ListViewRenderArgs { BackgroundColor = Color.White };
                // Item 1 is position 6 with nStatus 8, and rendering it turns the white row
                // yellow.
                liste[1].BeforeRender(zeile);
                Assert.That(zeile.BackgroundColor, Is.EqualTo(Color.Yellow));
            }
            finally
            {
                DB.Verbindung = verbindung;
            }
        }

        [Test]
        public void AmazonGutschriftenControl_ShowsTheReturns_AndOpensTheCreditNotesOfTheChosenReturn()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (!sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal))
                    return null;
                // Here Row gives the columns cArtikelzustand but not dEingelesen, and position 6
                // shares position 5's reason and condition.
                var retouren = FakeConnection.Row("kAmazonRetourPos", 5, "cOrderId", "302-1", "cRueckgabegrund", "DEFECTIVE", "cArtikelzustand", "CARRIER_DAMAGED", "nStatus", 0, "nMenge", 1);
                retouren.Rows.Add(6, "302-2", "DEFECTIVE", "CARRIER_DAMAGED", 0, 2);
                return retouren;
            });
            var verbindung = DB.Verbindung;
            var factory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            // The connection manager's login lives in a private field. It is read by reflection so
            // that finally can restore it after Setup has replaced it.
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            var datenbank = Substitute.For<IDatabaseConnection>();
            var abfragen = new List<(string Sql, object Werte)>();
            // Every credit note lookup is recorded with its SQL and parameter object. The empty
            // result keeps the test to the lookup itself.
            datenbank.Query<RetourGutschrift>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                abfragen.Add((call.ArgAt<string>(0), call.ArgAt<object>(1)));
                return new List<RetourGutschrift>();
            });
            DB.Verbindung = () => fake;
            // Setup gives the connection manager a configured database for the duration of the
            // test.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Every data-layer connection becomes the substitute, so no lookup reaches a real
            // server.
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => datenbank;
            try
            {
                var gutschriften = new MarktplatzVerwaltungDatasource().AmazonGutschriften;
                gutschriften.StatusFilter = "0";
                using (var form = new Form())
                {
                    // The control sits on a shown form, as it would in the window, and gets its
                    // datasource only after that.
                    var control = new AmazonGutschriftenControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = gutschriften;
                    // The view and its parts are private designer fields. Feld reads one by name,
                    // so renaming such a field breaks these tests.
                    var view = (AmazonGutschriftenView)typeof(AmazonGutschriftenControl).GetField("amazonGutschriftenView1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    T Feld<T>(string name) => (T)typeof(AmazonGutschriftenView).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    var liste = Feld<DataListView>("AmazonRetourenListView");
                    // Warten gives up silently after ten seconds, in which case the next assertion
                    // fails instead.
                    Warten(() => liste.Items.Count == 2);

                    // The chosen return's credit notes are looked up by its position's key, as a parameter.
                    liste.SelectedItems.Clear();
                    // Each item's Tag holds its AmazonGutschrift. Choosing by key rather than by
                    // index keeps the test independent of row order.
                    liste.Items.Cast<ListViewItem>().Single(item => ((AmazonGutschrift)item.Tag).AmazonRetoure.kAmazonRetourPos == 6).Selected = true;
                    // The list's selected items yield the model objects, so the selection maps
                    // back to order 302-2.
                    Assert.That(liste.SelectedItems.OfType<AmazonGutschrift>().Single().AmazonBestellung, Is.EqualTo("302-2"));
                    Feld<Button>("btGutschriftOeffnen").PerformClick();
                    Assert.That(abfragen.Single().Sql, Does.Contain("WHERE tRetourPosGutschriftMapping.kAmazonRetourPos = @kAmazonRetourPos"));
                    // The parameter object is a sequence of SqlParameter with exactly one entry,
                    // whose value is position 6's key as a boxed int.
                    var wert = ((IEnumerable<SqlParameter>)abfragen.Single().Werte).Single();
                    Assert.That((wert.ParameterName, wert.Value), Is.EqualTo(("@kAmazonRetourPos", (object)6)));
                }
            }
            finally
            {
                DB.Verbindung = verbindung;
                DbConnectionExtensionsType.DatabaseConnectionFactory = factory;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }

        /// <summary>
        /// Given a service, the module registers that instance as a singleton. Given null, it
        /// registers the program's own correction dialog type, which is how finally restores the
        /// container.
        /// </summary>
        private sealed class KorrekturModule : CYLATRO.Infrastructure.Modularity.ModuleBase
        {
            private readonly IRechnungskorrekturDialogService _korrektur;

            public KorrekturModule(IRechnungskorrekturDialogService korrektur) => _korrektur = korrektur;

            public override void Configure(CYLATRO.Infrastructure.Ioc.ITypeRegistrar typeRegistrar)
            {
                if (_korrektur == null)
                    typeRegistrar.RegisterTypeInstance<IRechnungskorrekturDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Rechnungskorrektur.RechnungskorrekturDialogService>();
                else
                    typeRegistrar.AddSingleton(_korrektur);
            }
        }

        [Test]
        public void AmazonGutschriftenControl_OfAReturnWithSeveralCreditNotes_OpensTheOneChosenInTheSelector()
        {
            // One return position (6) is served. The rights query gets a single row holding
            // BEARBEITEN_RECHNUNG's value, so the rights read after ClearRechte contain it.
            var fake = new FakeConnection((sql, parameter) =>
                sql.StartsWith("SELECT * FROM Amazon.vRetouren", StringComparison.Ordinal)
                    ? FakeConnection.Row("kAmazonRetourPos", 6, "cOrderId", "302-2", "cRueckgabegrund", "DEFECTIVE", "cArtikelzustand", "CARRIER_DAMAGED", "nStatus", 0, "nMenge", 2)
                    : sql.StartsWith("SELECT kRecht FROM dbo.tRechte", StringComparison.Ordinal)
                        ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.BEARBEITEN_RECHNUNG)
                        : null);
            var verbindung = DB.Verbindung;
            var factory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            var datenbank = Substitute.For<IDatabaseConnection>();
            // Two credit notes for the same return make the button show the selector instead of
            // opening one directly.
            datenbank.Query<RetourGutschrift>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RetourGutschrift>
            {
                new RetourGutschrift { GutschriftId = 11, cGutschriftNr = "GU-11" },
                new RetourGutschrift { GutschriftId = 12, cGutschriftNr = "GU-12" }
            });
            var korrektur = Substitute.For<IRechnungskorrekturDialogService>();
            DB.Verbindung = () => fake;
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => datenbank;
            // Cached rights are cleared so that they are read from the fake. The module is loaded
            // after Run, so the substitute is registered after the startup has set up the
            // container.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new KorrekturModule(korrektur) });
            // The variable exists before the handler so that the handler can unsubscribe itself
            // and finally can remove it whatever happens.
            EventHandler auswahl = null;
            try
            {
                var gutschriften = new MarktplatzVerwaltungDatasource().AmazonGutschriften;
                gutschriften.StatusFilter = "0";
                using (var form = new Form())
                {
                    var control = new AmazonGutschriftenControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = gutschriften;
                    var view = (AmazonGutschriftenView)typeof(AmazonGutschriftenControl).GetField("amazonGutschriftenView1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    T Feld<T>(string name) => (T)typeof(AmazonGutschriftenView).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    var liste = Feld<DataListView>("AmazonRetourenListView");
                    Warten(() => liste.Items.Count == 1);
                    liste.Items[0].Selected = true;

                    // The selector lists the return's two credit notes; the second is chosen and confirmed.
                    auswahl = (_, _) =>
                    {
                        // Idle fires repeatedly while the modal selector runs its own loop. Until
                        // a visible selector exists, the handler does nothing.
                        var selector = Application.OpenForms.OfType<AmazonGutschriftSelector>().FirstOrDefault(f => f.Visible);
                        if (selector == null)
                            return;
                        // The handler unsubscribes first, because Warten's DoEvents would
                        // otherwise raise Idle again and re-enter this handler.
                        Application.Idle -= auswahl;
                        var auswahlListe = (ListView)selector.Controls.Find("lvRetourenGutschriften", true).Single();
                        auswahlListe.Items[0].Selected = false;
                        auswahlListe.Items[1].Selected = true;
                        // The selection reaches SelectedGutschrift only after the message loop has
                        // run, so the Apply click waits for credit note 12.
                        Warten(() => selector.SelectedGutschrift?.GutschriftId == 12);
                        ((privaNix.cylatroDialogFooter)selector.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.ButtonApply).PerformClick();
                        // If Apply left the selector open, closing it lets PerformClick return.
                        if (selector.Visible)
                            selector.Close();
                    };
                    // The handler must be attached before the click, because the click blocks
                    // inside the modal selector.
                    Application.Idle += auswahl;
                    Feld<Button>("btGutschriftOeffnen").PerformClick();

                    // Exactly one correction was loaded, namely the credit note chosen in the
                    // selector and not the first one.
                    korrektur.Received(1).LoadKorrektur(Arg.Is<CYLATRO.Data.Contracts.Keys.GutschriftKey>(key => key.GetIdentifier() == 12));
                }
            }
            finally
            {
                Application.Idle -= auswahl;
                DB.Verbindung = verbindung;
                DbConnectionExtensionsType.DatabaseConnectionFactory = factory;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                // Passing null puts the program's own correction dialog service back into the
                // container for later tests.
                CYLATRO.Infrastructure.Ioc.DiContainer.Instance.LoadModules(new[] { new KorrekturModule(null) });
            }
        }

        /// <summary>
        /// Polls the condition, pumping the message loop and sleeping 10 ms between tries, for at
        /// most ten seconds. A timeout returns without an error, so the caller's next assertion
        /// reports it.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(10);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
