/*
 * Tests the VCS and VCS Lite bookings lists, their list controls, the correction wizard, the
 * invoice creation service and the batched order lookup. SetUp replaces the same global connection
 * hooks as the orders test with one FakeConnection, and TearDown restores them. That fake answers
 * the grouped documents query, the account names query and the positions of document DE-26-7, and
 * returns null otherwise. The tests assert on the loaded objects, on the SQL and parameters the
 * fake records, and on control states in a shown form. Warten pumps the message loop while the
 * controls load, and Beleg supplies failed documents to the wizard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Forms;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace melveFen.Tests
{
    /// <summary>
    /// The VCS and VCS Lite bookings lists of the marketplace window on a faked SQL Server: a document is the positions of
    /// an account with one identifier, its orders and position keys come as lists, its state follows its flags, the
    /// filter's values and only the known sort columns reach the query, the chosen document's positions load by its
    /// identifier, and the correction wizard clears or ignores the errors of the ticked documents' positions.
    /// </summary>
    [TestFixture]
    public class AmazonBuchungsdatenTests
    {
        /// <summary>
        /// The hooks are saved in SetUp and restored in TearDown, so each test starts from the real
        /// connections.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;
        private Func<string, System.Data.Common.DbConnection> _verbindungen;
        private Func<System.Data.Common.DbConnection> _recordVerbindung;
        /// <summary>
        /// This is the connection manager's private login parameters, read by reflection before
        /// Setup overwrites them.
        /// </summary>
        private readonly System.Reflection.FieldInfo _anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        private object _angemeldet;
        /// <summary>
        /// The fake is made anew in each SetUp, so its Statements list holds only the current
        /// test's queries.
        /// </summary>
        private FakeConnection _fake;

        [SetUp]
        public void Database()
        {
            _factory = DB.DatabaseConnectionFactory;
            _verbindungen = DbConnectionManager.ConnectionFactory;
            _recordVerbindung = DB.Verbindung;
            // The settlement list beside them reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            _angemeldet = _anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            _fake = new FakeConnection((sql, parameter) =>
            {
                // The same row answers both the VCS and the VCS Lite documents query. It lists
                // order 302-1 twice to show that duplicates are dropped, and document type 2 comes
                // back as a credit note.
                if (sql.StartsWith("SELECT Belege.kUser", StringComparison.Ordinal))
                {
                    var belege = FakeConnection.Row("UserId", 2, "Identifier", "DE-26-7", "IsIdentifierInvoiceNumber", true, "BuchungsdatenDocumenttyp", 2,
                        "OrderIDs", "302-1,302-2,302-1", "Positionen", "5,6,7", "SummeBrutto", 119m, "Currency", "EUR", "Schweregrad", (byte)2,
                        "Fehlerhaft", true, "ManuellVerarbeiten", true, "Meldung", "Steuersatz fehlt", "Fehlercode", 61501);
                    // The failure time is added as a DateTime column after the row is built. Its
                    // being set is what makes the Lite document count as failed.
                    belege.Columns.Add("FehlgeschlagenUtc", typeof(DateTime));
                    belege.Rows[0]["FehlgeschlagenUtc"] = new DateTime(2026, 3, 2);
                    return belege;
                }
                // This gives the account names that the filter bar's combo box offers.
                if (sql.StartsWith("SELECT pf_user.cName", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "haendler-de");
                // The positions of document DE-26-7 alone.
                return sql.StartsWith("SELECT tVcs.OrderID", StringComparison.Ordinal) && parameter.Values.Contains("DE-26-7")
                    ? FakeConnection.Row("OrderID", "302-1", "SKU", "A-1", "Quantity", 2, "TaxInclusivePrice", 119m, "ErstelltUtc", new DateTime(2026, 3, 1))
                    : null;
            });
            DbConnectionManager.ConnectionFactory = _ => _fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(_fake, false);
        }

        [TearDown]
        public void Reset()
        {
            DB.DatabaseConnectionFactory = _factory;
            DbConnectionManager.ConnectionFactory = _verbindungen;
            DB.Verbindung = _recordVerbindung;
            _anmeldung.SetValue(DbConnectionManager.Current, _angemeldet);
        }

        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheVcsDocumentsWhenShown_WithTheirOrdersPositionsAndState_AndTheChosenDocumentsPositions()
        {
            var dataSource = new MarktplatzVerwaltungDatasource();
            // While suspended, the bookings lists run no query.
            dataSource.Suspend();
            var buchungsdaten = dataSource.AmazonBuchungsdatenDatasource;
            Assert.That(buchungsdaten.VcsBuchungsdaten.GetData(), Is.Empty);
            Assert.That(_fake.Statements, Is.Empty);

            buchungsdaten.Resume();
            var beleg = buchungsdaten.VcsBuchungsdaten.GetData().Single();
            // OrderIDs is the list without duplicates, joined with ", ". "302-1,302-2,302-1"
            // becomes "302-1, 302-2".
            Assert.That(new object[] { beleg.Identifier, beleg.OrderIDs, beleg.DocumentType, beleg.SummeBrutto, beleg.Meldung, beleg.Fehlercode },
                Is.EqualTo(new object[] { "DE-26-7", "302-1, 302-2", AmazonDocumentType.CreditNote, 119m, "Steuersatz fehlt", 61501 }));
            Assert.That(beleg.OrderIdList, Is.EqualTo(new[] { "302-1", "302-2" }));
            // The comma-separated position keys "5,6,7" are split into 5, 6 and 7 as longs.
            Assert.That(beleg.PositionIdentifier, Is.EqualTo(new[] { 5L, 6L, 7L }));
            // A failed document stays failed although it is to be processed by hand.
            Assert.That(beleg.Status, Is.EqualTo(VcsBuchungsdatenStatus.Fehlerhaft));
            // The first load has no filter, so there is no WHERE clause. Documents are the rows
            // grouped per account and identifier.
            Assert.That(_fake.Statements.Single().Key, Does.Contain("FROM Amazon.tVcs").And.Contain("GROUP BY tVcs.kUser, Beleg.cIdentifier").And.Not.Contain("WHERE"));

            var filter = buchungsdaten.VcsBuchungsdaten.Filter;
            // As in the orders list, the entry that names no known column is dropped from the
            // ORDER BY.
            filter.Sorting = new[] { new FilterSortInfo("fTaxInclusivePrice", ListSortDirection.Descending), new FilterSortInfo("1; DROP TABLE x", ListSortDirection.Ascending) };
            filter.AmazonUserForBinding = "haendler-de";
            filter.SearchText = "302-1";
            buchungsdaten.VcsBuchungsdaten.GetData().ToList();
            var abfrage = _fake.Statements.Last();
            Assert.That(abfrage.Key, Does.EndWith(" WHERE pf_user.cName = @AmazonUser AND (Belege.cIdentifier LIKE @Suche OR Belege.cOrderIds LIKE @Suche) ORDER BY Belege.fTaxInclusivePrice DESC"));
            Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "haendler-de", "%302-1%" }));

            // "Correct all" reads every failed document, whatever the filter says; a VCS Lite document failed once it has a failure time.
            buchungsdaten.VcsBuchungsdaten.GetAllFailedData();
            Assert.That(_fake.Statements.Last().Key, Does.EndWith(" WHERE Belege.nFehlerhaft = 1 ORDER BY Belege.ShipmentDate DESC").And.Not.Contain("@Suche"));
            var liteBeleg = buchungsdaten.VcsLiteBuchungsdaten.GetAllFailedData().Single();
            Assert.That(_fake.Statements.Last().Key, Does.Contain("FROM Amazon.tVcsLite").And.EndWith(" WHERE Belege.dFehlgeschlagenUtc IS NOT NULL ORDER BY Belege.ShippingDate DESC"));
            // The Lite list gives its position keys as ints, so they are compared against a
            // List<int>.
            Assert.That((liteBeleg.Status, liteBeleg.PositionIdentifier), Is.EqualTo((VcsLiteBuchungsdatenStatus.Fehlgeschlagen, new List<int> { 5, 6, 7 })));

            // The chosen document's positions, as the list's control hands them on.
            var positionen = buchungsdaten.VcsBuchungsdaten.VcsBuchungsdatenPositionenDatasource;
            // The positions list stays empty until an identifier is set.
            Assert.That(positionen.GetData(), Is.Empty);
            positionen.Filter.Identifier = beleg.Identifier;
            positionen.Filter.UserId = beleg.UserId;
            var position = positionen.GetData().Single();
            Assert.That((position.OrderID, position.SKU, position.Quantity, position.TaxInclusivePrice), Is.EqualTo(("302-1", "A-1", 2, 119m)));
            abfrage = _fake.Statements.Last();
            // A document's identifier is its VAT invoice number or, when that is null or empty,
            // its transaction ID. The query matches on the same expression.
            Assert.That(abfrage.Key, Does.Contain("tVcs.fTaxInclusivePrice AS TaxInclusivePrice")
                .And.EndWith(" FROM Amazon.tVcs WHERE tVcs.kUser = @UserId AND ISNULL(NULLIF(tVcs.VatInvoiceNumber, ''), tVcs.TransactionID) = @Identifier ORDER BY tVcs.kVcs"));
            Assert.That(new[] { abfrage.Value["UserId"], abfrage.Value["Identifier"] }, Is.EqualTo(new object[] { 2, "DE-26-7" }));
        }

        [Test]
        public void VcsBuchungsdatenControl_ShowsTheDocuments_AndForTheChosenOneItsPositionsAndTheActionsItsStateAllows()
        {
            var dataSource = new MarktplatzVerwaltungDatasource();
            var liste = dataSource.AmazonBuchungsdatenDatasource.VcsBuchungsdaten;
            using (var form = new Form())
            {
                var control = new VcsBuchungsdatenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // The data source is set only after the form is shown, and Resume(true) then
                // starts the load.
                control.DataSource = liste;
                liste.Resume(true);
                T Feld<T>(string name) => (T)typeof(VcsBuchungsdatenControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var belege = Feld<DataListView>("dlvBuchungsdaten");
                // Items arrive after the load completes, so the test polls for up to 30 seconds
                // instead of asserting at once.
                Warten(() => belege.Items.Count == 1);
                // The filter bar offers the accounts.
                var konten = control.Controls.Find("cbAmazonUser", true).OfType<ComboBox>().Single();
                Assert.That(konten.Items.Cast<object>(), Is.EqualTo(new[] { "haendler-de" }));

                // Selecting a document is what makes the control load its positions into
                // dlvPositionen.
                belege.Items[0].Selected = true;
                var positionen = Feld<DataListView>("dlvPositionen");
                Warten(() => positionen.Items.Count == 1);
                Assert.That(positionen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(zelle => zelle.Text), Does.Contain("A-1"));
                // A failed document may be corrected; as it is to be processed by hand, that is offered too.
                Assert.That((Feld<ToolStripMenuItem>("tsmiKorrekturMarkierte").Enabled, Feld<Button>("btnManuellVerarbeiten").Enabled), Is.EqualTo((true, true)));
            }
        }

        [Test]
        public void VcsLiteBuchungsdatenControl_ShowsTheDocuments_AndForTheChosenOneTheActionsItsStateAllows()
        {
            var liste = new MarktplatzVerwaltungDatasource().AmazonBuchungsdatenDatasource.VcsLiteBuchungsdaten;
            using (var form = new Form())
            {
                var control = new VcsLiteBuchungsdatenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = liste;
                liste.Resume(true);
                T Feld<T>(string name) => (T)typeof(VcsLiteBuchungsdatenControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var belege = Feld<DataListView>("dlvBuchungsdaten");
                Warten(() => belege.Items.Count == 1);
                // Statements is read under its own lock, because the control may still be loading
                // while the test reads it.
                lock (_fake.Statements)
                    Assert.That(_fake.Statements.Any(s => s.Key.Contains("FROM Amazon.tVcsLite")), Is.True);
                Assert.That(control.Controls.Find("cbAmazonUser", true).OfType<ComboBox>().Single().Items.Cast<object>(), Is.EqualTo(new[] { "haendler-de" }));

                belege.Items[0].Selected = true;
                // To be processed by hand and with orders, but with no external document yet.
                Warten(() => !Feld<Button>("btnOpenExternalDocument").Enabled);
                Assert.That((Feld<Button>("btnBelegErstellen").Enabled, Feld<Button>("btnOpenOrder").Enabled, Feld<Button>("btnOpenExternalDocument").Enabled,
                    Feld<ToolStripMenuItem>("tsmiKorrekturMarkierte").Enabled), Is.EqualTo((true, true, false, true)));
            }
        }

        [Test]
        public void VcsLiteKorrekturWizard_FromTheCoreStart_ClearsTheErrorOfTheTickedDocuments_OrLeavesThemToBeProcessedByHand()
        {
            // The core startup registers the wizard service in the DI container that is read on
            // the next line.
            WawiKernStartup.Run(0, false);
            var wizard = DiContainer.Instance.GetInstance<IVcsLiteKorrekturWizardService>();
            // RE-1 has positions 11 and 12, and RE-2 has position 13.
            var belege = new List<IAmazonBuchungsdatenFailed> { new Beleg("RE-1", 11, 12), new Beleg("RE-2", 13) };
            // The first time "process again" with the second document unticked, then "ignore the error" for both.
            var knopf = new Queue<string>(new[] { "btnErneutVerarbeiten", "btnIgnorieren" });
            EventHandler idle = (sender, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<CYLATRO.Wawi.Amazon.BuchungsdatenKorrekturWizard.BuchungsdatenKorrekturForm>().Where(f => f.Visible).ToList())
                {
                    var liste = form.Controls.Find("lvBuchungsdaten", true).OfType<System.Windows.Forms.ListView>().Single();
                    // Two names left means this is the first wizard run. Unticking RE-2 limits the
                    // "process again" update to positions 11 and 12.
                    if (knopf.Count == 2)
                        liste.Items[1].Checked = false;
                    form.Controls.Find(knopf.Dequeue(), true).OfType<Button>().Single().PerformClick();
                }
            };
            // After 30 seconds the timer closes every open form, so a wizard left open still lets
            // the test finish.
            var zeit = new Timer { Interval = 30000 };
            zeit.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            Application.Idle += idle;
            zeit.Start();
            try
            {
                var verbindung = new DatabaseConnection(_fake, false);
                // The wizard is shown twice: the first run meets "process again", the second
                // "ignore the error" with both documents ticked.
                wizard.Show(verbindung, belege);
                wizard.Show(verbindung, belege);
            }
            finally
            {
                zeit.Dispose();
                Application.Idle -= idle;
            }

            // Clearing the error touches only the ticked document's positions. Ignoring it sets
            // the manual-processing flag on all three positions.
            Assert.That(_fake.Statements.Select(s => s.Key), Is.EqualTo(new[]
            {
                "UPDATE Amazon.tVcsLite SET dFehlgeschlagenUtc = NULL, nSchweregrad = 0, nFehlercode = 0, cFehler = NULL, dStatusAktualisiertUtc = SYSUTCDATETIME() WHERE kVcsLite IN (@p0, @p1)",
                "UPDATE Amazon.tVcsLite SET nIgnoriereFehlerVerarbeiteManuell = 1, dStatusAktualisiertUtc = SYSUTCDATETIME() WHERE kVcsLite IN (@p0, @p1, @p2)"
            }));
            Assert.That(_fake.Statements.Select(s => s.Value.Values.Cast<long>()), Is.EqualTo(new[] { new long[] { 11, 12 }, new long[] { 11, 12, 13 } }));
        }

        [Test]
        public void ManuellVerarbeiten_FromTheCoreStart_FailsAVcsLiteInvoiceWhoseOrderTheWawiLacks_UnlessItsErrorsAreIgnored()
        {
            WawiKernStartup.Run(0, false);
            var service = DiContainer.Instance.GetInstance<CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten.IAmazonInvoiceService>().VcsLiteService.CreationService;
            // This fake answers the positions of invoice RE-9 and gives 44 as the new external
            // document's key. Any other statement, including the order lookup, gets null.
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT CAST(kVcsLite AS BIGINT) AS kPosition", StringComparison.Ordinal))
                    return FakeConnection.Row("kPosition", 11L, "OrderID", "302-9", "TransactionID", "T9", "Rechnungsnummer", "RE-9", "SKU", "A-1",
                        "Menge", 1m, "Brutto", 59.5m, "Currency", "EUR", "nBuchungsdatenDocumenttyp", 1);
                return sql.StartsWith("INSERT INTO Rechnung.tExternerBeleg ", StringComparison.Ordinal) ? FakeConnection.Row("k", 44) : null;
            });
            // This replaces SetUp's factory for this test only, and TearDown restores it.
            DbConnectionManager.ConnectionFactory = _ => fake;
            var nummer = new CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.AmazonInvoiceNumber("RE-9");

            // Without ignoring errors, the lacking order fails the invoice: the call returns 0,
            // position 11 gets error code 61510, and no external document is inserted.
            Assert.That(service.ProcessInvoices(new CYLATRO.Data.Contracts.Keys.AmazonUserKey(2), nummer, false), Is.EqualTo(0));
            var fehler = fake.Statements.Single(s => s.Key.StartsWith("UPDATE Amazon.tVcsLite SET dFehlgeschlagenUtc = SYSUTCDATETIME()", StringComparison.Ordinal)).Value;
            Assert.That(new[] { fehler["nFehlercode"], fehler["Schluessel1"] }, Is.EqualTo(new object[] { 61510, 11L }));
            Assert.That(fake.Statements.Any(s => s.Key.StartsWith("INSERT INTO Rechnung.tExternerBeleg ", StringComparison.Ordinal)), Is.False);

            // With errors ignored, the external document is inserted with the invoice's number,
            // gross sum and currency, and its key 44 is returned.
            Assert.That(service.ProcessInvoices(new CYLATRO.Data.Contracts.Keys.AmazonUserKey(2), nummer, true), Is.EqualTo(44));
            var beleg = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO Rechnung.tExternerBeleg ", StringComparison.Ordinal)).Value;
            Assert.That(new[] { beleg["cBelegnummer"], beleg["fSummeBrutto"], beleg["cWaehrungIso"] }, Is.EqualTo(new object[] { "RE-9", 59.5m, "EUR" }));
            // The last statement links the Lite positions to the new external document.
            Assert.That(fake.Statements.Last().Key, Does.StartWith("UPDATE Amazon.tVcsLite SET kExternerBeleg = @kExternerBeleg"));
        }

        [Test]
        public void AmazonVcsBuchungsdatenService_SendsTheOrderIdsAsNamedValuesInBatchesOf300_WithTheAccount()
        {
            // 301 order IDs give one batch of 300 and a second batch of one.
            var ids = Enumerable.Range(1, 301).Select(i => "302-" + i).ToList();

            melveFen.ControllerClasses.Amazon.AmazonVcsBuchungsdatenService.GetAuftragauswahl(new DatabaseConnection(_fake, false), 2, ids);

            // Only the first statement binds @item0 and @item1. The second batch has a single
            // item.
            Assert.That(_fake.Statements.Select(s => s.Key.Contains("tVcs.OrderID IN (@item0, @item1")), Is.EqualTo(new[] { true, false }));
            // 300 items plus UserId make 301 parameters, and 1 item plus UserId make 2. The
            // numbering restarts at item0 in each batch.
            Assert.That(_fake.Statements.Select(s => s.Value.Count), Is.EqualTo(new[] { 301, 2 }));
            Assert.That(_fake.Statements[1].Value["item0"], Is.EqualTo("302-301"));
            Assert.That(_fake.Statements[1].Value["UserId"], Is.EqualTo(2));
        }

        private static void Warten(Func<bool> bedingung)
        {
            // The loop polls every 20 ms until the condition holds or 30 seconds pass. On timeout
            // it returns quietly and leaves the failing to the assert that follows.
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                // DoEvents lets the shown form handle its messages, including any results handed
                // to the UI thread, while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>A failed document as the marketplace window hands it on.</summary>
        private sealed class Beleg : IAmazonBuchungsdatenFailed
        {
            /// <summary>
            /// The position keys given here become PositionIdentifier, which the wizard's updates
            /// use as the kVcsLite values.
            /// </summary>
            public Beleg(string identifier, params long[] positionen)
            {
                Identifier = identifier;
                PositionIdentifier = positionen.ToList();
            }

            public List<long> PositionIdentifier { get; }
            /// <summary>
            /// Every instance has the same one order, error text, gross sum and currency, and only
            /// the identifier and the positions differ.
            /// </summary>
            public List<string> OrderIdList { get; } = new List<string> { "302-1" };
            public string Identifier { get; }
            public string Bezug => null;
            public string Error => "Steuersatz fehlt";
            public int FehlgeschlagenAnzahl => 1;
            public decimal Brutto => 119m;
            public string Currency => "EUR";
            public int Documenttype => 1;
            public CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten.VcsFehlercode VcsFehlercode => default;
            public CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten.VcsLiteFehlercode VcsLiteFehlercode => default;
        }
    }
}
