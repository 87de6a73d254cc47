/*
 * Runs the background printing of Amazon IDU upload documents through
 * AmazonIduBeleguploadService.StartPrintingBackground and checks what reaches the database and the
 * message window. SetUp points DB.Verbindung at a FakeConnection that answers the template and
 * invoice 17 queries, and routes both DatabaseConnectionFactory properties to one NSubstitute
 * connection, _sperren, which hands out lock key 7 and empty template lists. It then refreshes the
 * template caches, runs WawiKernStartup and registers the message substitute through TestModule.
 * The work runs off the test thread, so each test polls _sperren until a DELETE FROM
 * dbo.tUniqueSession arrives before it asserts. TearDown puts the saved factories back, refreshes
 * again and reloads a real MessageWindowService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYLATRO.Ausgabe.PdfCreator;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Amazon.Contracts.Types;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Classes.Ausgabe;
using melveFen.ControllerClasses.Amazon;
using melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;

namespace melveFen.Tests
{
    /// <summary>
    /// The PDF creation behind the marketplace window's print actions of the IDU upload list: the first commit's
    /// AmazonIduBeleguploadService takes the single PDF session, resolves the PDF service from the container the start
    /// builds and prints the chosen documents through the output (the record layer, the templates and the queue's
    /// connection are faked; List &amp; Label's stand-in writes the PDF).
    /// </summary>
    [TestFixture]
    public class AmazonBelegdruckTests
    {
        /// <summary>
        /// Created first in SetUp and reset by Zuruecksetzen as the last data step of TearDown,
        /// after the factories are restored.
        /// </summary>
        private Verbindungsstand _stand;
        /// <summary>
        /// The three saved delegates are static hooks; without restoring them in TearDown, later
        /// fixtures would keep getting the substitutes.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;
        private Func<Microsoft.Data.SqlClient.SqlConnection, IDatabaseConnection> _sqlFactory;
        private Func<System.Data.Common.DbConnection> _recordVerbindung;
        /// <summary>
        /// Every connection made through either factory resolves to this one substitute, so its
        /// ReceivedCalls also serve as the signal that a run has ended.
        /// </summary>
        private IDatabaseConnection _sperren;
        /// <summary>
        /// Registered into the container by TestModule; the first test expects exactly one
        /// ShowMessage call whose text starts with "PDF-Ausgabe".
        /// </summary>
        private IMessageWindowService _messages;

        /// <summary>
        /// Registers the given IMessageWindowService as a singleton, so code that resolves the
        /// service from DiContainer gets the test's instance.
        /// </summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _factory = DB.DatabaseConnectionFactory;
            _sqlFactory = DbConnectionExtensionsType.DatabaseConnectionFactory;
            _recordVerbindung = DB.Verbindung;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1);
            // The invoice 17 with its form type's template (the record layer).
            DB.Verbindung = () => new FakeConnection((sql, parameters) =>
                sql.Contains("proc_ausgabeGetVorlagen") ? FakeConnection.Row("frmdesign_ID", 5, "frmdesign_Bezeichnung", "Rechnung Standard")
                : sql.Contains("tLLVorlage") ? FakeConnection.Row("kLLVorlage", 5, "nTyp", 2, "cName", "Rechnung Standard", "bData", Encoding.Unicode.GetBytes("V1.0\r\n"))
                : sql.Contains("tRechnung") ? FakeConnection.Row("kRechnung", 17, "cRechnungsNr", "RE-2024-17", "kFirma", 1, "tBestellung_kBestellung", 3, "tKunde_kKunde", 4)
                : null);
            // The session lock (dbo.tUniqueSession: taken with key 7) and the template sets (none).
            _sperren = Substitute.For<IDatabaseConnection>();
            // Any int scalar on this connection returns 7, including the insert that takes the
            // session lock, so the lock is always granted.
            _sperren.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(7);
            // Empty template sets and repository items make the refreshes below load nothing
            // through _sperren.
            _sperren.FindAll<VorlagensetEntity>().Returns(new List<VorlagensetEntity>());
            _sperren.Query<RepositoryItem>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>());
            DB.DatabaseConnectionFactory = _ => _sperren;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _sperren;
            // Refreshing only after both factories are swapped makes the caches read through
            // _sperren; TearDown refreshes again once the real factories are back.
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            _messages = Substitute.For<IMessageWindowService>();
            // The start builds the container first, so LoadModules afterwards can add the test's
            // message service to it.
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _factory;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _sqlFactory;
            DB.Verbindung = _recordVerbindung;
            VorlagensetRepository.ReadOnlyInstance.Refresh();
            AusgabeController.Instance.Refresh();
            _stand.Zuruecksetzen();
            // Reloads a real MessageWindowService so the substitute does not leak into other
            // fixtures that use the container.
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>
        /// An invoice view model for user 2 with the given origin and an empty account list; only
        /// the document id and origin vary between calls.
        /// </summary>
        private static IduBeleguploadViewModel Beleg(int belegId, byte herkunftstyp)
        {
            return new IduBeleguploadViewModel(new IduBeleguploadBase { BelegId = belegId, UserId = 2, Belegtyp = AmazonUploadQueueBelegtyp.Rechnung, Herkunftstyp = herkunftstyp },
                new List<AmazonKonto>());
        }

        [Test]
        public void StartPrintingBackground_PrintsTheWawisInvoiceIntoTheQueuesFile_AndSendsTheExternalOneBackWithItsMessage()
        {
            // The service must open its session through BeginSession on this connection; every
            // query and statement below is set up on the session, which must be disposed exactly
            // once.
            var verbindung = Substitute.For<IDatabaseConnection>();
            var sitzung = Substitute.For<IDatabaseConnection>();
            verbindung.BeginSession().Returns(sitzung);
            var abfragen = new List<object>();
            // Each entry query is answered by the origin in its parameters, read by reflection:
            // Iduwawi gets queue 21, document 17, number RE-2024-17; any other origin gets queue
            // 22, document 70, number EX-70.
            sitzung.Query<PdfCreator.Eintrag>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                object werte = call.ArgAt<object>(1);
                abfragen.Add(werte);
                bool wawi = (int?)werte.GetType().GetProperty("Herkunftstyp").GetValue(werte) == AmazonUploadQueueHerkunftsType.Iduwawi;
                return new List<PdfCreator.Eintrag> { wawi ? new PdfCreator.Eintrag { QueueId = 21, BelegId = 17, Belegnummer = "RE-2024-17" } : new PdfCreator.Eintrag { QueueId = 22, BelegId = 70, Belegnummer = "EX-70" } };
            });
            byte[] gespeichert = null;
            // Only statements starting with INSERT INTO dbo.tFile match; the callback keeps the
            // Daten bytes and returns file id 40, which the finishing statement must carry as
            // FileId.
            sitzung.ExecuteScalar<int>(Arg.Is<string>(sql => sql.StartsWith("INSERT INTO dbo.tFile")), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                object werte = call.ArgAt<object>(1);
                gespeichert = (byte[])werte.GetType().GetProperty("Daten").GetValue(werte);
                return 40;
            });
            var gesendet = new List<(string Sql, object Werte)>();
            // Records every non-query statement under a lock because the background run may add
            // statements while the test thread reads the list.
            sitzung.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                lock (gesendet)
                    gesendet.Add((call.ArgAt<string>(0), call.ArgAt<object>(1)));
                return 1;
            });

            // One document for each origin; the call returns before the printing is done.
            AmazonIduBeleguploadService.StartPrintingBackground(verbindung, new List<IduBeleguploadViewModel> { Beleg(17, AmazonUploadQueueHerkunftsType.Iduwawi), Beleg(70, AmazonUploadQueueHerkunftsType.Iduextern) });

            // The run ends by giving the session lock back.
            var ende = DateTime.Now.AddSeconds(120);
            // Waits up to 120 seconds for the lock release; a timeout does not fail the test by
            // itself, the assertions below do.
            while (!_sperren.ReceivedCalls().Any(c => c.GetArguments().FirstOrDefault() is string sql && sql.StartsWith("DELETE FROM dbo.tUniqueSession")) && DateTime.Now < ende)
                System.Threading.Thread.Sleep(20);

            // Reads a property of an anonymous parameter object by reflection.
            object Wert(object werte, string name) => werte.GetType().GetProperty(name).GetValue(werte);
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("PDF-Ausgabe")), Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());
            // Two entry queries in this order, each with its document ids and user 2: the Wawi
            // document 17 first, then the external 70.
            Assert.That(abfragen.Select(w => string.Join(",", (IEnumerable<int>)Wert(w, "BelegIds")) + "/" + Wert(w, "UserId")), Is.EqualTo(new[] { "17/2", "70/2" }));
            // Code page 1252 maps each byte to one character, so the PDF header and the invoice
            // number inside the file can be checked as text.
            Assert.That(Encoding.GetEncoding(1252).GetString(gespeichert), Does.StartWith("%PDF-1.4").And.Contain("RE-2024-17"));
            List<(string Sql, object Werte)> beendet;
            lock (gesendet)
                beendet = gesendet.Where(g => g.Sql.Contains("dAusgabeBeendetUtc")).ToList();
            // The finishing statements come for queue 21, then 22, matching the order of the
            // queries.
            Assert.That(beendet.Select(g => Wert(g.Werte, "Id")), Is.EqualTo(new[] { 21, 22 }));
            Assert.That(Wert(beendet[0].Werte, "FileId"), Is.EqualTo(40));
            Assert.That(Wert(beendet[0].Werte, "Dateiname"), Is.EqualTo("RE-2024-17.pdf"));
            // The external document is not printed: its finishing statement carries a message
            // naming EX-70 and sets @Fehler once nAusgabeVersuche reaches @MaxVersuche, otherwise
            // @Neu.
            Assert.That((string)Wert(beendet[1].Werte, "Meldung"), Does.Contain("EX-70"));
            Assert.That(beendet[1].Sql, Does.Contain("WHEN nAusgabeVersuche >= @MaxVersuche THEN @Fehler ELSE @Neu"));
            sitzung.Received(1).Dispose();
        }

        [Test]
        public void StartPrintingBackground_OfAllWaitingDocuments_MakesOneJobAnAccountKindAndOrigin()
        {
            // Only the waiting-entries query gets rows; every other statement gets null. The four
            // rows as (user, kind, origin, document): (2,0,1,17), (2,0,1,18), (2,1,1,30),
            // (3,0,2,70).
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (!sql.Contains("WHERE nStatus = @Status"))
                    return null;
                // Row creates the table with its first row; Rows.Add appends further rows in the
                // same column order.
                var tabelle = FakeConnection.Row("UserId", 2, "Belegtyp", 0, "Herkunftstyp", 1, "BelegId", 17);
                tabelle.Rows.Add(2, 0, 1, 18);
                tabelle.Rows.Add(2, 1, 1, 30);
                tabelle.Rows.Add(3, 0, 2, 70);
                return tabelle;
            });

            // New connections opened by the service also have to reach the FakeConnection; the
            // original factory is restored in finally even if the run throws.
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                // Without a document list, the service reads the waiting entries itself.
                AmazonIduBeleguploadService.StartPrintingBackground(new DatabaseConnection(fake, false));

                var ende = DateTime.Now.AddSeconds(30);
                // Same end signal as in the first test, with a 30-second limit.
                while (!_sperren.ReceivedCalls().Any(c => c.GetArguments().FirstOrDefault() is string sql && sql.StartsWith("DELETE FROM dbo.tUniqueSession")) && DateTime.Now < ende)
                    System.Threading.Thread.Sleep(20);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // The waiting entries are read once, with the single parameter 0.
            Assert.That(fake.Sent("SELECT ISNULL(kUser, 0) AS UserId").Single().Values, Is.EqualTo(new object[] { 0 }), "the entries waiting to be printed (New)");
            // For each job query, its non-BelegIds parameter values are sorted by key and followed
            // by the document ids. 17 and 18 share user 2, kind 0 and origin 1 and form one job;
            // 30 differs in kind; 70 has user 3 and origin 2, so four rows give three jobs.
            Assert.That(fake.Sent("SELECT kIduUploadQueue AS QueueId").Select(p => string.Join(" ", p.Where(w => !w.Key.Contains("BelegIds")).OrderBy(w => w.Key).Select(w => w.Value))
                                                                             + " / " + string.Join(",", p.Where(w => w.Key.Contains("BelegIds")).Select(w => w.Value))),
                Is.EqualTo(new[] { "0 1 2 / 17,18", "1 1 2 / 30", "0 2 3 / 70" }), "kind, origin, account / documents");
        }
    }
}
