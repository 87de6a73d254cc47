/*
 * Calls the main program's system entry points on a CQuadeDor instance, each with the same server,
 * database, login and user arguments, and checks both the returned code and what the call changed.
 * Each test puts back the process-wide state it touches: registry values it writes, the
 * notification handler it adds, the error output and the data layer's connection factory; TearDown
 * restores the record layer's connection. Message boxes an entry point raises are recorded and
 * closed through the warehouse tests' helper, so no test waits on a user. The calls return 0 when
 * they ran; VERSIONPRUEFEN and checkDB return 1 when the framework is too old or errors are found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Database;
using melveFen.Classes.CppConnector;
using melveFen.Classes.License;
using Microsoft.Win32;
using NSubstitute;
using NUnit.Framework;
using prireTec.Maintenance;
using Fake = drariLin.Tests.FakeConnection;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main program's entry points around the session: the licence answer, the .NET check, the sa password of the
    /// database tool, the error message, the table change notice, the customers' repair, the integrity check and the
    /// watchdog; the record layer and the server are fakes, the registry is the run's own.
    /// </summary>
    [TestFixture]
    public class SystemEinsprungTests
    {
        /// <summary>
        /// A new one is made before every test and its Zuruecksetzen runs after every test, next to
        /// restoring the record layer's connection.
        /// </summary>
        private melveFen.Tests.Verbindungsstand _stand;

        [SetUp]
        public void SetUp() => _stand = new melveFen.Tests.Verbindungsstand();

        [TearDown]
        public void TearDown()
        {
            // RepairNullValuesInCustomers points the record layer at its own FakeConnection;
            // without this line the following tests would run against that recorder.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        /// <summary>The message boxes that <paramref name="aufruf"/> shows, with their title and text; each is closed.</summary>
        private static List<string> Meldungen(Action aufruf)
        {
            var meldungen = new List<string>();
            // The callback builds "title: text" from the box's Text and its non-public msgbox_text
            // field; if that field cannot be found, the ?. yields null and the entry ends in ": "
            // with nothing after it.
            LagerEinsprungTests.SchliesseDialoge(aufruf, box => meldungen.Add(box.Text + ": "
                + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box)));
            return meldungen;
        }

        [Test]
        public void HatLizenz_TheLicenceServerRefuses_NoLicence()
        {
            // The return code and the out flag mean different things: 0 returned says the call
            // ran, while nHatLizenz 0 says the MultishopExtension licence was not granted.
            Assert.That(new CQuadeDor().CYLATRO_HatLizenz("127.0.0.1,1", "eazybusiness", "sa", "x", 1, (int)Config.Applications.MultishopExtension, out int nHatLizenz), Is.EqualTo(0));
            Assert.That(nHatLizenz, Is.EqualTo(0));
        }

        [Test]
        public void VERSIONPRUEFEN_IsOkFromNetFramework48On()
        {
            // The Release DWORD under this key tells which .NET Framework 4.x is installed;
            // CreateSubKey opens it or creates it, so the test needs write access to HKLM.
            const string pfad = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(pfad))
            {
                // Kept so that finally can put the machine back: null means there was no value, so
                // it is deleted rather than written.
                object vorher = key.GetValue("Release");
                try
                {
                    key.SetValue("Release", 461814, RegistryValueKind.DWord);
                    // The result is inverted compared to a yes/no flag: 1 means the framework is
                    // too old (release 461814, labelled 4.7.2) and 0 means it is recent enough
                    // (528040, labelled 4.8).
                    Assert.That(new CQuadeDor().CYLATRO_VERSIONPRUEFEN(), Is.EqualTo(1), "4.7.2");
                    key.SetValue("Release", 528040, RegistryValueKind.DWord);
                    Assert.That(new CQuadeDor().CYLATRO_VERSIONPRUEFEN(), Is.EqualTo(0), "4.8");
                }
                finally
                {
                    if (vorher == null)
                        key.DeleteValue("Release", false);
                    else
                        key.SetValue("Release", vorher, RegistryValueKind.DWord);
                }
            }
        }

        [Test]
        public void ReadSAFromRegistry_GivesTheSaPasswordThatTheDatabaseToolKeeps()
        {
            // The value is written into the current user's hive; finally removes only the value
            // and leaves the key in place.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\CYLATRO\Datenbankverwaltung"))
            {
                key.SetValue("SA", "Geheim-1");
                try
                {
                    Assert.That(new CQuadeDor().CYLATRO_ReadSAFromRegistry(out string cPassword), Is.EqualTo(0));
                    Assert.That(cPassword, Is.EqualTo("Geheim-1"));
                }
                finally
                {
                    key.DeleteValue("SA", false);
                }
            }
        }

        /// <summary>
        /// The message box is owned by the main window (here a live one: the core starts once, and the window handed over
        /// by an earlier fixture's start is gone).
        /// </summary>
        [Test]
        public void ShowError_ShowsTheMessageAsAnError()
        {
            using (var hauptfenster = new Form())
            {
                // The form is promoted to main window so the message box has a live owner;
                // ReleaseWindow in finally runs before the using block disposes the form.
                CppConnector.Instance.PromoteToMainWindow(hauptfenster);
                try
                {
                    // Starts at 1 so that the later assertion of 0 proves the lambda really ran
                    // and stored the entry point's result.
                    int result = 1;
                    var meldungen = Meldungen(() => result = new CQuadeDor().CYLATRO_ShowError("127.0.0.1,1", "eazybusiness", "sa", "x", 1, "Der Drucker fehlt."));

                    // Single fails if the call showed no box or more than one, so the tuple checks
                    // the return code, the count and the "Fehler" title in one go.
                    Assert.That((result, meldungen.Single()), Is.EqualTo((0, "Fehler: Der Drucker fehlt.")));
                }
                finally
                {
                    CppConnector.Instance.ReleaseWindow(hauptfenster);
                }
            }
        }

        [Test]
        public void NotifyDatabaseTableChanged_TellsTheListenersTheTableAsGiven()
        {
            var tabellen = new List<string>();
            // Kept in a variable so that the handler added to the singleton manager is removed
            // again in finally; otherwise later tests' notices would keep landing in this list.
            Action<string> empfaenger = tabellen.Add;
            prireTec.Notification.prireTecNotificationManager.Instance.TableChanged += empfaenger;
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_NotifyDatabaseTableChanged("127.0.0.1,1", "eazybusiness", "sa", "x", "tArtikel"), Is.EqualTo(0));
            }
            finally
            {
                prireTec.Notification.prireTecNotificationManager.Instance.TableChanged -= empfaenger;
            }

            // Checked after unsubscribing: exactly one notice, with the table name passed
            // unchanged.
            Assert.That(tabellen, Is.EqualTo(new[] { "tArtikel" }));
        }

        [Test]
        public void RepairNullValuesInCustomers_SetsTheEmptyTextInEachNullableTextColumnOfTheCustomers()
        {
            var fake = new Fake((sql, p) =>
            {
                // Only the column query for tKunde gets an answer; every other statement,
                // including the UPDATEs, gets null and is just recorded.
                if (!sql.StartsWith("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS") || (string)p["@cTabelle"] != "tKunde")
                    return null;
                // Row builds a one-row table with cFirma; the second column name is added as
                // another row, so the repair sees two nullable text columns.
                var spalten = Fake.Row("COLUMN_NAME", "cFirma");
                spalten.Rows.Add("cZusatz");
                return spalten;
            });
            prireTec.DB.Verbindung = () => fake;

            Assert.That(new CQuadeDor().CYLATRO_RepairNullValuesInCustomers("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));

            // Skip(1) drops the first recorded statement, the column query, leaving one UPDATE per
            // returned column in the order the columns came back.
            Assert.That(fake.Statements.Skip(1).Select(s => s.Key), Is.EqualTo(new[]
            {
                "UPDATE tKunde SET [cFirma] = '' WHERE [cFirma] IS NULL",
                "UPDATE tKunde SET [cZusatz] = '' WHERE [cZusatz] IS NULL",
            }));
        }

        [Test]
        public void checkDB_ChecksTheDatabasesIntegrity_AndReportsTheErrorsFound()
        {
            var server = Substitute.For<IDatabaseConnection>();
            server.Query<string>("SELECT name FROM sys.databases", Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<string> { "eazybusiness" });
            // The current factory is saved so finally can restore it; meanwhile every data-layer
            // connection the entry point opens is the single substitute.
            var verbindungen = prireTec.DB.DatabaseConnectionFactory;
            prireTec.DB.DatabaseConnectionFactory = _ => server;
            var fehlerausgabe = Console.Error;
            var fehler = new System.IO.StringWriter();
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_checkDB("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
                // The parameter object is matched through its ToString, which for an anonymous
                // type prints "{ cName = eazybusiness }"; the third argument must be 0.
                server.Received(1).Query<DBDatabase.CheckDbZeile>("DBCC CHECKDB(@cName) WITH NO_INFOMSGS, TABLERESULTS",
                    Arg.Is<object>(o => o.ToString().Contains("cName = eazybusiness")), 0);

                // This answer applies to the second run only; the first run got no configured
                // rows, found no errors and returned 0.
                server.Query<DBDatabase.CheckDbZeile>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                    .Returns(new[] { new DBDatabase.CheckDbZeile { MessageText = "Seite (1:77) ist beschädigt." } });
                // The error handler reports to the error output (and shows a message box where a user sits at the screen).
                Console.SetError(fehler);
                // With the one CheckDbZeile row as a found error, the entry point returns 1 and
                // its message text reaches the redirected error output.
                Assert.That(new CQuadeDor().CYLATRO_checkDB("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(1));
                Assert.That(fehler.ToString(), Does.Contain("Seite (1:77) ist beschädigt."));
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave the whole run writing
                // errors into this StringWriter.
                Console.SetError(fehlerausgabe);
                prireTec.DB.DatabaseConnectionFactory = verbindungen;
            }
        }

        /// <summary>TimerInit arms the watchdog with its seconds, TimerStart starts it, TimerStop stops it.</summary>
        [Test]
        public void TimerInitStartStop_ArmStartAndStopTheWatchdog()
        {
            var dll = new CQuadeDor();
            // A Func rather than a value so that each check reads the field again, seeing whatever
            // timer the CppConnector singleton holds at that moment.
            Func<Timer> watchdog = () => (Timer)typeof(CppConnector).GetField("_watchdog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(CppConnector.Instance);

            Assert.That(dll.CYLATRO_TimerInit("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5), Is.EqualTo(0));
            // The seconds become milliseconds (5 → 5000), and TimerInit leaves the timer disabled
            // until TimerStart.
            Assert.That((watchdog().Interval, watchdog().Enabled), Is.EqualTo((5000, false)));
            Assert.That(dll.CYLATRO_TimerStart("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            Assert.That(watchdog().Enabled, Is.True);
            Assert.That(dll.CYLATRO_TimerStop("127.0.0.1,1", "eazybusiness", "sa", "x", 1), Is.EqualTo(0));
            Assert.That(watchdog().Enabled, Is.False);
        }
    }
}
