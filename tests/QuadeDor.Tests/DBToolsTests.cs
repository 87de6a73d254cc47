/*
 * Runs the database tool entry points of CQuadeDor against a faked server and checks each return
 * code together with the SQL sent. SetUp points the shared prireTec.DB.DatabaseConnectionFactory
 * at one NSubstitute connection whose database list holds only the test database, and TearDown
 * puts the saved factory back. Tests that also send statements through prireTec.DB.Verbindung to a
 * FakeConnection reset it in their own finally blocks. Dialogs run through
 * LagerEinsprungTests.SchliesseDialoge, whose callback presses a button via Klicke; Optionen
 * builds the option table a fake returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using NSubstitute;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The database tools as the main program asks for them: the backup into the server's backup folder, the restore of a
    /// backup, and closing the other connections to the database; the server is the old core's connection, faked.
    /// </summary>
    [TestFixture]
    public class DBToolsTests
    {
        private melveFen.Tests.Verbindungsstand _stand;
        /// <summary>
        /// Saved so TearDown can restore the shared static factory; without that, later tests would
        /// still get this fixture's substitute.
        /// </summary>
        private System.Func<string, IDatabaseConnection> _verbindungen;
        private IDatabaseConnection _server;

        [SetUp]
        public void SetUp()
        {
            _stand = new melveFen.Tests.Verbindungsstand();
            _verbindungen = prireTec.DB.DatabaseConnectionFactory;
            _server = Substitute.For<IDatabaseConnection>();
            // Any lookup of the server's database names returns only the database the tests pass
            // in, whatever its other arguments.
            _server.Query<string>("SELECT name FROM sys.databases", Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<string> { "eazybusiness" });
            prireTec.DB.DatabaseConnectionFactory = _ => _server;
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.DatabaseConnectionFactory = _verbindungen;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void DBBackup_BacksTheDatabaseUpIntoTheServersBackupFolder()
        {
            // The server's default backup folder; the assertion below checks that the file path
            // passed to BACKUP contains it.
            _server.ExecuteScalar<string>(Arg.Is<string>(s => s.Contains("InstanceDefaultBackupPath")), Arg.Any<object>(), Arg.Any<int?>()).Returns("/var/opt/mssql/backup");
            int result = 1;

            // The callback presses the dialog's Sichern button, and the call returns the shown
            // dialogs' names.
            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_DBBackup("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                dialog => Klicke(dialog, "Sichern"));

            // Single fails unless exactly one dialog appeared, and the tuple checks return code 0
            // together with that dialog's name.
            Assert.That((result, dialoge.Single()), Is.EqualTo((0, "BackupDB")));
            // Matches the parameter object through its ToString text; the comma after the name
            // stops a longer database name from matching, and the last argument must be 0.
            _server.Received(1).ExecuteNonQuery("BACKUP DATABASE @cName TO DISK = @cDatei WITH INIT",
                Arg.Is<object>(o => o.ToString().Contains("cName = eazybusiness,") && o.ToString().Contains("cDatei = /var/opt/mssql/backup")), 0);
        }

        [Test]
        public void DBCompleteBackup_OnASupportedServer_BacksUpWithoutBeingAsked_ThenRaisesAnOldCompatibilityLevel()
        {
            // The test name counts this version and engine edition 3 as a supported server, on
            // which the backup starts without a button press.
            _server.Query<prireTec.Maintenance.DBServer.ServerEigenschaften>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<prireTec.Maintenance.DBServer.ServerEigenschaften> { new() { cVersion = "15.0.2000.5", nEngineEdition = 3 } });
            int result = 1;

            // The forced backup starts as the dialog shows and closes it; nothing is clicked.
            LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_DBCompleteBackup("127.0.0.1,1", "eazybusiness", "sa", "x", 1));

            Assert.That(result, Is.EqualTo(0));
            // InOrder requires the BACKUP statement to come before the SET COMPATIBILITY_LEVEL
            // statement; swapping them in the code under test fails here.
            Received.InOrder(() =>
            {
                _server.ExecuteNonQuery("BACKUP DATABASE @cName TO DISK = @cDatei WITH INIT", Arg.Is<object>(o => o.ToString().Contains("cName = eazybusiness,")), 0);
                _server.ExecuteNonQuery(Arg.Is<string>(s => s.Contains("SET COMPATIBILITY_LEVEL")), Arg.Is<object>(o => o.ToString().Contains("eazybusiness")), 0);
            });
        }

        [Test]
        public void DatenbankPerformance_RebuildsTheIndexesAndStatisticsAfterTheBackup()
        {
            // Statements sent over prireTec.DB.Verbindung reach this fake, which records them and
            // answers null, while the backup still goes to the factory's substitute.
            var fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                int result = 1;

                var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_DatenbankPerformance("127.0.0.1,1", "eazybusiness", "sa", "x", 1),
                    dialog => Klicke(dialog, "Sichern"));

                Assert.That((result, dialoge.Single()), Is.EqualTo((0, "BackupDB")));
                _server.Received(1).ExecuteNonQuery("BACKUP DATABASE @cName TO DISK = @cDatei WITH INIT", Arg.Any<object>(), 0);
                // Exactly one statement reaches the fake, so the index rebuild and the statistics
                // update must be sent as one batch.
                Assert.That(fake.Statements.Single().Key, Does.Contain("REBUILD").And.Contain("EXEC sp_updatestats"));
            }
            finally
            {
                // Verbindung is static and TearDown does not reset it, so this finally restores
                // the normal factory even when an assertion fails.
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void DBRestore_RestoresTheChosenBackupOverTheDatabaseAfterTheQuestion()
        {
            _server.Query<prireTec.Maintenance.DBRestoreWorker.Standardpfade>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<prireTec.Maintenance.DBRestoreWorker.Standardpfade> { new() { cDaten = "/var/opt/mssql/data", cProtokoll = "/var/opt/mssql/log" } });
            // The backup lists one logical data file (type D), so the restore below carries a
            // single MOVE pair numbered 0.
            _server.Query<prireTec.Maintenance.DBRestoreWorker.SicherungsDatei>("RESTORE FILELISTONLY FROM DISK = @cSicherung", Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<prireTec.Maintenance.DBRestoreWorker.SicherungsDatei> { new() { LogicalName = "eazybusiness", Type = "D" } });
            int result = 1;
            // Stays null unless the confirmation step runs; in that case fragen.Single() below
            // throws and the test fails.
            List<string> fragen = null;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_DBRestore("127.0.0.1,1", "eazybusiness", "sa", "x", 1), dialog =>
            {
                // The only text box gets the backup path before Wiederherstellen is pressed; that
                // click opens a confirmation, which the nested call answers with Yes.
                dialog.Controls.OfType<TextBox>().Single().Text = "/var/opt/mssql/backup/eazybusiness.bak";
                fragen = LagerEinsprungTests.SchliesseDialoge(() => Klicke(dialog, "Wiederherstellen"), frage => frage.DialogResult = DialogResult.Yes);
            });

            Assert.That((result, dialoge.Single(), fragen.Single()), Is.EqualTo((0, "RestoreDB", "MessageBoxForm")));
            // One MOVE pair per listed file, logical name @l0 to path @p0; REPLACE lets the backup
            // overwrite the existing database.
            _server.Received(1).ExecuteNonQuery("RESTORE DATABASE @cName FROM DISK = @cSicherung WITH REPLACE, MOVE @l0 TO @p0", Arg.Any<object>(), 0);
        }

        [Test]
        public void DBCloseEvilConnections_ClosesTheOtherConnectionsToTheDatabase()
        {
            int result = 1;

            var dialoge = LagerEinsprungTests.SchliesseDialoge(() => result = new CQuadeDor().CYLATRO_DBCloseEvilConnections("127.0.0.1,1", "eazybusiness", "sa", "x"),
                dialog => Klicke(dialog, "Trennen"));

            Assert.That((result, dialoge.Single()), Is.EqualTo((0, "CloseDbConnectionsForm")));
            // Closing the other connections is checked as one statement that switches the database
            // to SINGLE_USER WITH ROLLBACK IMMEDIATE, with the database name in its parameters.
            _server.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.Contains("SET SINGLE_USER WITH ROLLBACK IMMEDIATE")), Arg.Is<object>(o => o.ToString().Contains("eazybusiness")), 0);
        }

        [Test]
        public void CheckConnection_AnswersWhetherTheDatabasesHashIsTheCallers_AndWarnsOfANearlyFullExpressDatabase()
        {
            // The test name calls engine edition 4 Express; with the size below it must produce
            // the fullness warning.
            _server.Query<prireTec.Maintenance.DBServer.ServerEigenschaften>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<prireTec.Maintenance.DBServer.ServerEigenschaften> { new() { cVersion = "15.0.2000.5", nEngineEdition = 4 } });
            // File size 8200 MB; against the 10240 MB named in the assertion message, 10240 − 8200
            // = 2040 MB are left, the figure the warning must contain.
            _server.ExecuteScalar<long>(Arg.Is<string>(s => s.Contains("sys.master_files")), Arg.Any<object>(), Arg.Any<int?>()).Returns(8200L);
            // Only the hash query returns a row, holding h1, against which the passed hash is
            // compared: h1 gives 0, h2 gives 1.
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT cHash FROM tHashtest" ? FakeConnection.Row("cHash", "h1") : null);
            prireTec.DB.Verbindung = () => fake;
            // Without a desktop (under mono) the error handler writes the message to the error output only.
            var fehlerausgabe = System.Console.Error;
            var meldungen = new System.IO.StringWriter();
            // Captures the error output so the warning can be read back; finally restores the
            // previous writer.
            System.Console.SetError(meldungen);
            try
            {
                var quadeDor = new CQuadeDor();

                Assert.That(quadeDor.CYLATRO_CheckConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "h1"), Is.EqualTo(0));
                Assert.That(quadeDor.CYLATRO_CheckConnection("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "h2"), Is.EqualTo(1));
                Assert.That(meldungen.ToString(), Does.Contain("Die Datenbank ist fast voll: ").And.Contain("weniger als 2040 MB frei"), "8200 of 10240 MB");
                Assert.That(prireTec.DB.Datenbank, Is.EqualTo("eazybusiness"));
            }
            finally
            {
                System.Console.SetError(fehlerausgabe);
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void ExecuteSQLCommandAndReservierungenVollstaendigAktualisieren_RunTheirStatementOnTheDatabase()
        {
            var fake = new FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var quadeDor = new CQuadeDor();

                Assert.That(quadeDor.CYLATRO_ExecuteSQLCommand("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "UPDATE tArtikel SET cAktiv = 'Y'"), Is.EqualTo(0));
                Assert.That(quadeDor.CYLATRO_ReservierungenVollstaendigAktualisieren("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                // Both statements reach the fake in call order, the stored procedure call after
                // the free SQL command.
                Assert.That(fake.Statements.Select(s => s.Key), Is.EqualTo(new[] { "UPDATE tArtikel SET cAktiv = 'Y'", "EXEC spReservierungenKomplettAktualisieren" }));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void DBProtocolCleanUp_DeletesTheEntriesOlderThanTheIntervalOfEachLogTheSettingsClear_AndKeepsTheOthers()
        {
            // Three intervals in days, 7, 31 and 0; the 0 interval produces no DELETE, so exactly
            // two deletes are expected.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT cKey, cValue FROM tOptions")
                ? Optionen(("WorkflowProtokollBereinigungsintervall", "7"), ("AmazonProtokollBereinigungsintervall", "31"), ("WawiProtokollBereinigungsintervall", "0"))
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                int result = new CQuadeDor().CYLATRO_DBProtocolCleanUp("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

                Assert.That(result, Is.EqualTo(0));
                // The (object) cast makes the tuple's second element an object so it matches the
                // parameter values read by name; 31 goes to pf_logbuch and 7 to tWorkflowLog, in
                // that order.
                Assert.That(fake.Statements.Where(s => s.Key.StartsWith("DELETE")).Select(s => (s.Key, s.Value["@nTage"])), Is.EqualTo(new[]
                {
                    ("DELETE FROM dbo.pf_logbuch WHERE dErstellt < DATEADD(DAY, -@nTage, GETDATE())", (object)31),
                    ("DELETE FROM dbo.tWorkflowLog WHERE dDatum < DATEADD(DAY, -@nTage, GETDATE())", 7),
                }));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Builds the two-column option table the fake returns for the tOptions query, one row per
        /// key/value pair, both columns as text.
        /// </summary>
        private static System.Data.DataTable Optionen(params (string cKey, string cValue)[] optionen)
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("cKey");
            table.Columns.Add("cValue");
            foreach (var (cKey, cValue) in optionen)
                table.Rows.Add(cKey, cValue);
            return table;
        }

        /// <summary>
        /// Single throws if no button or several carry the caption, so a renamed button fails the
        /// test at once.
        /// </summary>
        private static void Klicke(Form dialog, string text)
        {
            dialog.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }
    }
}
