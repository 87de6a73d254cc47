/*
 * Tests the Amazon upload lists of the marketplace window (VCS Lite and IDU) through
 * MarktplatzVerwaltungDatasource, the two list controls and AmazonBeleguploadService. SetUp saves
 * DB's factory and record connection, plus DbConnectionManager.Current's private parameters (read
 * by reflection), because it overwrites all of them. DB.DatabaseConnectionFactory then returns one
 * NSubstitute connection: each VCS Lite query is recorded with its SQL and a copy of its
 * parameters, and answers with a copy of _zeilen. Control tests show a real form and wait with
 * Warten, which pumps window messages while a list fills. TearDown writes the saved values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace melveFen.Tests
{
    /// <summary>
    /// The Amazon document upload lists (VCS Lite and IDU) of the marketplace window on a faked connection: the window's
    /// data source loads a list only when it is shown, each queue entry comes with its state, kind and remaining tries,
    /// the filter's choices reach the query as parameters, the actions follow the chosen document's state, and a
    /// document without an account gets one once.
    /// </summary>
    [TestFixture]
    public class AmazonBeleguploadTests
    {
        private Func<string, IDatabaseConnection> _factory;
        private Func<System.Data.Common.DbConnection> _recordVerbindung;
        /// <summary>
        /// Reflection handle to DbConnectionManager's private instance field _parameters, so
        /// TearDown can put back what the Setup call in SetUp replaces.
        /// </summary>
        private readonly System.Reflection.FieldInfo _anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        private object _angemeldet;
        private IDatabaseConnection _verbindung;
        /// <summary>
        /// Each query's SQL and parameters in call order; tests read the last entry to see the
        /// effect of a filter change.
        /// </summary>
        private readonly List<(string Sql, Dictionary<string, object> Werte)> _abfragen = new List<(string, Dictionary<string, object>)>();
        /// <summary>
        /// Read only when a query runs, so it can be assigned after the callback is set up and
        /// extended by a test before its list loads.
        /// </summary>
        private List<VcsLiteBeleguploadBase> _zeilen;

        [SetUp]
        public void Database()
        {
            _factory = DB.DatabaseConnectionFactory;
            _recordVerbindung = DB.Verbindung;
            _angemeldet = _anmeldung.GetValue(DbConnectionManager.Current);
            // The settlement list beside it reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            _verbindung = Substitute.For<IDatabaseConnection>();
            // The callback casts the parameters to Dictionary<string, object>, so any other
            // parameter type would throw here. It stores a copy so later changes to the caller's
            // dictionary cannot alter what was recorded.
            _verbindung.Query<VcsLiteBeleguploadBase>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                lock (_abfragen)
                    _abfragen.Add((call.ArgAt<string>(0), new Dictionary<string, object>((Dictionary<string, object>)call.ArgAt<object>(1))));
                // Returns a new list on each call, so a caller cannot change _zeilen.
                return _zeilen.ToList();
            });
            // One failed credit note, GU-5, with 1 print try and 5 upload tries used.
            _zeilen = new List<VcsLiteBeleguploadBase>
            {
                new VcsLiteBeleguploadBase
                {
                    VcsLiteUploadQueueId = 11, ExternerBelegId = 70, UserId = 2, OrderId = "302-1234567-7654321",
                    Belegtyp = AmazonUploadQueueBelegtyp.Gutschrift, Belegnummer = "GU-5", BelegdatumUtc = new DateTime(2026, 3, 2, 8, 0, 0, DateTimeKind.Utc),
                    UiStatus = AmazonBeleguploadUiStatus.UploadError, Meldung = "Upload abgelehnt", AusgabeVersuche = 1, UploadVersuche = 5
                }
            };
            // Every string scalar, including option lookups, comes back null; the test below
            // expects three tries then, the default its comment names.
            _verbindung.ExecuteScalar<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns((string)null);
            DB.DatabaseConnectionFactory = _ => _verbindung;
        }

        [TearDown]
        public void Reset()
        {
            DB.DatabaseConnectionFactory = _factory;
            DB.Verbindung = _recordVerbindung;
            _anmeldung.SetValue(DbConnectionManager.Current, _angemeldet);
        }

        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheVcsLiteQueueOnlyWhenShown_WithStateAndRemainingTries_FilteredByParameter()
        {
            var dataSource = new MarktplatzVerwaltungDatasource();
            // The source is suspended before the list is touched, so creating it sends no query,
            // which the two asserts below check.
            dataSource.Suspend();
            var liste = dataSource.AmazonVcsLiteBeleguploadDatasource;
            Assert.That(liste.GetData(), Is.Empty);
            Assert.That(_abfragen, Is.Empty);
            // The list takes its connection from DB.DatabaseConnectionFactory.
            Assert.That(liste.Connection, Is.SameAs(_verbindung));

            // Resuming starts the load; GetData then returns the single row.
            liste.Resume(true);
            var beleg = liste.GetData().Single();
            Assert.That(new object[] { beleg.VcsLiteUploadQueueId, beleg.ExterneRechnungId, beleg.OrderId, beleg.Belegtyp, beleg.Belegnummer, beleg.UiStatus, beleg.Meldung },
                Is.EqualTo(new object[] { 11, 70, "302-1234567-7654321", AmazonUploadQueueBelegtyp.Gutschrift, "GU-5", AmazonBeleguploadUiStatus.UploadError, "Upload abgelehnt" }));
            // Three tries each where no option is set: two prints left, no upload left (never below none).
            Assert.That((beleg.AusgabeVersuche, beleg.UploadVersuche), Is.EqualTo((2, 0)));
            // With no filter set, the query reads the whole queue table without a WHERE clause.
            Assert.That(_abfragen.Single().Sql, Does.Contain("FROM Amazon.tVcsLiteUploadQueue").And.Not.Contain("WHERE"));

            var filter = liste.Filter;
            // Account, state, kind, period and search text each add one condition, and each value
            // gets the next numbered parameter, @p0 to @p5.
            filter.AmazonUserForBinding = "haendler-de";
            filter.BeleguploadUiStatus = AmazonBeleguploadUiStatus.UploadError;
            filter.Belegtyp = filter.AlleBelegtypen.Single(typ => typ.Value == (int)AmazonUploadQueueBelegtyp.Gutschrift);
            filter.AmazonZeitraum = new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Monat, new DateTime(2026, 3, 20));
            filter.SearchText = "GU-";
            liste.GetData().ToList();

            var abfrage = _abfragen.Last();
            Assert.That(abfrage.Sql, Does.Contain("WHERE pf_user.cName = @p0 AND tVcsLiteUploadQueue.nStatus = @p1 AND tVcsLiteUploadQueue.nBelegtyp = @p2"
                + " AND tVcsLiteUploadQueue.dBelegdatumUtc >= @p3 AND tVcsLiteUploadQueue.dBelegdatumUtc < @p4"
                + " AND (tVcsLiteUploadQueue.cOrderId LIKE @p5 OR tVcsLiteUploadQueue.cBelegnummer LIKE @p5)"));
            // The state UploadError goes in as 6 and the credit note kind as 1. Month mode around
            // day 20 gives the first of that month and the first of the next, compared with >= and
            // <. The search text is wrapped in % for LIKE and used through the one @p5 for both
            // order id and document number.
            Assert.That(abfrage.Werte.Values, Is.EqualTo(new object[] { "haendler-de", 6, 1, new DateTime(2026, 3, 1), new DateTime(2026, 4, 1), "%GU-%" }));

            // Clearing the filter removes every condition, and the next load has no WHERE again.
            filter.ClearFilter();
            liste.GetData().ToList();
            Assert.That(_abfragen.Last().Sql, Does.Not.Contain("WHERE"));
        }

        [Test]
        public void VcsLiteBeleguploadControl_ShowsTheQueue_OffersTheActionsTheChosenDocumentsStateAllows_AndItsMessage()
        {
            // A second, printed invoice RE-9, so the two states' actions can be compared.
            _zeilen.Add(new VcsLiteBeleguploadBase
            {
                VcsLiteUploadQueueId = 12, ExternerBelegId = 71, UserId = 2, OrderId = "302-7654321-1234567", Belegtyp = AmazonUploadQueueBelegtyp.Rechnung,
                Belegnummer = "RE-9", BelegdatumUtc = new DateTime(2026, 3, 3, 8, 0, 0, DateTimeKind.Utc), UiStatus = AmazonBeleguploadUiStatus.Printed
            });
            var dataSource = new MarktplatzVerwaltungDatasource();
            using (var form = new Form())
            {
                var control = new VcsLiteBeleguploadControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // The control is bound before the source resumes, so it sees the load.
                control.DataSource = dataSource.AmazonVcsLiteBeleguploadDatasource;
                dataSource.AmazonVcsLiteBeleguploadDatasource.Resume(true);
                // Reads a private control field by reflection to check what the form shows.
                T Feld<T>(string name) => (T)typeof(VcsLiteBeleguploadControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var liste = Feld<DataListView>("dlvBuchungsdaten");
                // The list fills asynchronously; Warten pumps messages until both rows are there.
                Warten(() => liste.Items.Count == 2);
                Assert.That(Feld<Label>("lblAnzahlBuchungsdaten").Text, Does.Contain("2"));

                // A failed upload may be uploaded again, not printed again.
                liste.SelectedItems.Clear();
                // Finds the row by a subitem text and selects it; the message box and buttons
                // update on selection.
                liste.Items.Cast<ListViewItem>().Single(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text == "GU-5")).Selected = true;
                Warten(() => Feld<RichTextBox>("rtbMessage").Text.Length > 0);
                Assert.That(Feld<RichTextBox>("rtbMessage").Text, Is.EqualTo("Upload abgelehnt"));
                // UploadError: upload is offered and print-and-upload is not.
                Assert.That((Feld<Button>("btnUpload").Enabled, Feld<Button>("btnPrintAndUpload").Enabled), Is.EqualTo((true, false)));

                // A printed document may be printed and uploaded again; starting its printing is not offered.
                liste.SelectedItems.Clear();
                liste.Items.Cast<ListViewItem>().Single(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text == "RE-9")).Selected = true;
                Warten(() => Feld<Button>("btnPrintAndUpload").Enabled);
                // Printed: the reverse, and the foreground printing menu entry stays disabled.
                Assert.That((Feld<Button>("btnUpload").Enabled, Feld<Button>("btnPrintAndUpload").Enabled), Is.EqualTo((false, true)));
                Assert.That(Feld<ToolStripMenuItem>("tsmiPrintingAusgewaehlteForeground").Enabled, Is.False);
            }
        }

        [Test]
        public void IduBeleguploadControl_ShowsTheQueue_OffersTheAccountsForADocumentWithoutOne_AndWritesTheChosenOne_OnlyOnce()
        {
            // Row 21 has no account (UserId 0); row 22 belongs to account 2.
            _verbindung.Query<IduBeleguploadBase>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<IduBeleguploadBase>
            {
                new IduBeleguploadBase { IduUploadQueueId = 21, BelegId = 80, UserId = 0, OrderId = "302-1", Belegnummer = "RE-1", UiStatus = AmazonBeleguploadUiStatus.UploadError },
                new IduBeleguploadBase { IduUploadQueueId = 22, BelegId = 81, UserId = 2, OrderId = "302-2", Belegnummer = "RE-2", UiStatus = AmazonBeleguploadUiStatus.UploadOk }
            });
            // The accounts offered for assignment: ids 2 and 5.
            _verbindung.Query<AmazonKonto>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<AmazonKonto>
            {
                new AmazonKonto { Id = 2, Name = "haendler-de" }, new AmazonKonto { Id = 5, Name = "haendler-fr" }
            });
            // A FakeConnection that answers nothing but records statements; new connections opened
            // by DbConnectionManager reach it, so the account update can be read back. The factory
            // is restored in finally.
            var datenbank = new FakeConnection((sql, p) => null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => datenbank;
            try
            {
                var liste = new MarktplatzVerwaltungDatasource().AmazonIduBeleguploadDatasource;
                List<IduBeleguploadViewModel> belege;
                using (var form = new Form())
                {
                    var control = new IduBeleguploadControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = liste;
                    liste.Resume(true);
                    var zeilen = (DataListView)typeof(IduBeleguploadControl).GetField("dlvBuchungsdaten", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    Warten(() => zeilen.Items.Count == 2);
                    // The view models are taken out before the form is disposed; the later steps
                    // use only them.
                    belege = zeilen.Objects.Cast<IduBeleguploadViewModel>().ToList();
                }
                var ohneKonto = belege.Single(beleg => beleg.IduUploadQueueId == 21);
                var mitKonto = belege.Single(beleg => beleg.IduUploadQueueId == 22);
                // UserId 0 gives an empty account name; UserId 2 gives the matching account's
                // name.
                Assert.That((ohneKonto.Konto.Name, mitKonto.Konto.Name), Is.EqualTo((string.Empty, "haendler-de")));

                // Editing the cKontoname column of a document without an account offers a fixed
                // list: an empty entry, then both accounts.
                var bearbeiten = new ListViewBeforeEditArgs("cKontoname");
                ohneKonto.BeforeEdit(bearbeiten);
                var konten = ((RestrictedValuesEditMode)bearbeiten.EditMode).Values.Cast<AmazonKonto>().ToList();
                Assert.That(konten.Select(konto => konto.Name), Is.EqualTo(new[] { string.Empty, "haendler-de", "haendler-fr" }));
                var gesperrt = new ListViewBeforeEditArgs("cKontoname");
                mitKonto.BeforeEdit(gesperrt);
                // A document that already has an account gets no edit mode, so its account cannot
                // be edited.
                Assert.That(gesperrt.EditMode, Is.Null);

                // Choosing konten[2] (id 5) sends one UPDATE with 5 and queue id 21 and sets
                // UserId to 5.
                ohneKonto.Konto = konten[2];
                var update = datenbank.Sent("UPDATE Amazon.tIduUploadQueue").Single();
                Assert.That(update.Values, Is.EquivalentTo(new object[] { 5, 21 }));
                Assert.That(ohneKonto.UserId, Is.EqualTo(5));
                // An assigned account stays: choosing another writes nothing.
                ohneKonto.Konto = konten[1];
                mitKonto.Konto = konten[2];
                Assert.That(datenbank.Sent("UPDATE Amazon.tIduUploadQueue"), Has.Count.EqualTo(1));
                Assert.That((ohneKonto.UserId, mitKonto.UserId), Is.EqualTo((5, 2)));
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }
        }

        [Test]
        public void PrintAgainAndUploadAgain_RequeueTheChosenDocumentsOnASessionOfTheListsConnection()
        {
            // The session collects each statement's SQL and parameter object in order.
            var sitzung = Substitute.For<IDatabaseConnection>();
            var gesendet = new List<(string Sql, object Werte)>();
            sitzung.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                gesendet.Add((call.ArgAt<string>(0), call.ArgAt<object>(1)));
                return 1;
            });
            // Each service call opens its own session on the list's connection; two calls give two
            // Dispose calls on the same substitute.
            _verbindung.BeginSession().Returns(sitzung);

            melveFen.ControllerClasses.Amazon.AmazonBeleguploadService.VcsLiteUploadAgain(_verbindung, new[] { 11, 12 });
            melveFen.ControllerClasses.Amazon.AmazonBeleguploadService.IduPrintAgain(_verbindung, new[] { 21 });

            object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
            // Only each statement's first line is compared, which names the table it updates.
            Assert.That(gesendet.Select(g => g.Sql.Split('\n')[0].Trim()), Is.EqualTo(new[] { "UPDATE Amazon.tVcsLiteUploadQueue", "UPDATE Amazon.tIduUploadQueue" }));
            // Uploading again sets status 3 for ids 11 and 12; printing again sets status 0 for id
            // 21.
            Assert.That(gesendet.Select(g => (Wert(g.Werte, "Status"), string.Join(",", (IEnumerable<int>)Wert(g.Werte, "Ids")))),
                Is.EqualTo(new[] { ((object)3, "11,12"), ((object)0, "21") }));
            sitzung.Received(2).Dispose();
        }

        /// <summary>
        /// Polls up to 30 seconds; DoEvents runs pending window messages so the controls' updates
        /// happen on the test thread. A timeout does not fail by itself, the assertions after it
        /// do.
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
