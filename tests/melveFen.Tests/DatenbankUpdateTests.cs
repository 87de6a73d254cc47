/*
 * Runs the database update as the program's start wires it into the dependency container, and
 * checks the start-up hooks of the login and many single update tasks. The update talks to an
 * NSubstitute database connection and a fake record-layer connection. SetUp saves the static
 * factories, runs the program's start so the container is filled, saves the real services, and
 * loads fakes for rights, migrator, messages, restore and update tasks. TearDown restores the
 * factories and loads the saved services back. Update dialogs are modal: tests answer them from
 * Application.Idle and guard the run with a 60-second timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Core.Contracts.ApplicationServices;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Database.Migration.Core.Abstraction;
using CYLATRO.Database.Update.Abstraction;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Updater;
using CYLATRO.Database.Updater.Forms;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Versioning;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using melveFen.Classes.Startup;
using melveFen.Classes.Tools;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The database update as the core's start joins it (UpdaterModule, the program's module), on a faked connection to
    /// SQL Server; the program's update tasks and the dialogs' answers are fakes. And the start-up hooks at login.
    /// </summary>
    [TestFixture]
    public class DatenbankUpdateTests
    {
        /// <summary>
        /// Names of the tasks and hooks in the order they ran. It is cleared in each SetUp, and
        /// locked wherever hooks may add to it from another thread.
        /// </summary>
        private readonly List<string> _lauf = new List<string>();
        /// <summary>
        /// _factory, _verbindung and _kontext hold the static connection factories and the
        /// synchronization context found at SetUp, so TearDown can put exactly those back.
        /// </summary>
        private Func<string, IDatabaseConnection> _factory;
        private Func<DbConnection> _verbindung;
        private SynchronizationContext _kontext;
        /// <summary>
        /// The one substitute every DB.DatabaseConnectionFactory call returns during a test.
        /// Server, VoucherSlot and Vorlagenverwaltung program its answers; Gesichert reads the
        /// calls it received.
        /// </summary>
        private IDatabaseConnection _connection;
        /// <summary>
        /// The fakes the TestModule registers. They are new in each SetUp, created before the
        /// module is loaded, so each test starts without earlier calls or answers.
        /// </summary>
        private IMessageWindowService _messages;
        private IRestoreDbService _restore;
        private IUpdateTaskService _tasks;
        private IMigrator _migrator;
        /// <summary>
        /// Folder standing in for the desktop for the whole fixture. It is created once in Desktop
        /// and deleted with its contents in DesktopEntfernen.
        /// </summary>
        private string _desktop;

        /// <summary>The error logs and notices go to the desktop: a folder of this run's own, as runs side by side share the user's.</summary>
        [OneTimeSetUp]
        public void Desktop()
        {
            // The GUID in the name gives each fixture run a folder of its own.
            _desktop = Path.Combine(Path.GetTempPath(), "u21-desktop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_desktop);
            // Environment.GetFolderPath reads XDG_DESKTOP_DIR on Unix-like systems. The assert
            // makes the fixture fail at once where the setting has no effect, rather than letting
            // logs land elsewhere.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);
            Assert.That(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Is.EqualTo(_desktop));
        }

        [OneTimeTearDown]
        public void DesktopEntfernen()
        {
            // The variable is cleared first, so nothing after this fixture resolves the desktop to
            // the folder about to be deleted.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            if (Directory.Exists(_desktop))
            {
                // Deletes recursively, because error logs and notices written during the tests are
                // still inside.
                Directory.Delete(_desktop, true);
            }
        }

        /// <summary>The services that answer for the user and the program's tasks in these tests.</summary>
        private sealed class TestModule : ModuleBase
        {
            private readonly DatenbankUpdateTests _test;

            public TestModule(DatenbankUpdateTests test) => _test = test;

            /// <summary>
            /// Registers a rights fake that grants every database and every right, the test's
            /// current fakes for migrator, messages, restore and tasks, and bare fakes for the
            /// connector and the version client.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                var rechte = Substitute.For<IRechteService>();
                rechte.HatZugriffAufDatenbank(Arg.Any<string>()).Returns(true);
                rechte.CheckRecht(Arg.Any<BenutzerRecht>()).Returns(true);
                typeRegistrar.AddSingleton(rechte);
                // These read the test's fields when Configure runs, so the module must be loaded
                // after SetUp has created the fakes, as SetUp does.
                typeRegistrar.AddSingleton(_test._migrator);
                typeRegistrar.AddSingleton(_test._messages);
                typeRegistrar.AddSingleton(_test._restore);
                typeRegistrar.AddSingleton(_test._tasks);
                typeRegistrar.AddSingleton(Substitute.For<ICppConnectorService>());
                typeRegistrar.AddSingleton(Substitute.For<IVersionClient>());
            }
        }

        /// <summary>
        /// Builds a pre-update task fake with a sort key. With a start version it is the versioned
        /// kind and reports that version. Running it adds its name to _lauf, which lets the tests
        /// check the run order.
        /// </summary>
        private IPreUpdateTask PreTask(string name, int sort, Version startVersion = null)
        {
            // The versioned interface is assignable to IPreUpdateTask, so both branches fit one
            // variable; the cast below reaches StartVersion only in the versioned case.
            var task = startVersion == null ? Substitute.For<IPreUpdateTask>() : Substitute.For<IPreVersionedUpdateTask>();
            task.Sort.Returns(sort);
            if (startVersion != null)
            {
                ((IPreVersionedUpdateTask)task).StartVersion.Returns(startVersion);
            }

            // Matches any progress and message arguments, so the name is recorded however the
            // updater calls Run.
            task.When(t => t.Run(Arg.Any<IUpdateProgress>(), Arg.Any<IMeldungsFramework>())).Do(_ => _lauf.Add(name));
            return task;
        }

        /// <summary>
        /// Post tasks are always versioned here. With fehler set, the task records its name first
        /// and then throws, so a test can see that the failing task was reached.
        /// </summary>
        private IPostUpdateTask PostTask(string name, Version startVersion, Exception fehler = null)
        {
            var task = Substitute.For<IPostVersionedUpdateTask>();
            task.StartVersion.Returns(startVersion);
            task.When(t => t.Run(Arg.Any<IUpdateProgress>(), Arg.Any<IMeldungsFramework>())).Do(_ =>
            {
                _lauf.Add(name);
                if (fehler != null)
                {
                    throw fehler;
                }
            });
            return task;
        }

        /// <summary>The server: a client database at <paramref name="version"/> whose property BackupErzwingen is <paramref name="backupErzwingen"/>, its default backup folder <paramref name="backupOrdner"/>.</summary>
        private void Server(string backupErzwingen, string version = "1.5.0.0", string backupOrdner = "/var/opt/mssql/backup")
        {
            // ExecuteScalar<string> answers by a keyword in the SQL: the version table, the
            // server's default backup path, the BackupErzwingen property and the host platform.
            // Anything else gets null. The tests pass backupErzwingen "0" for runs that make no
            // backup and "1" for the dialog runs.
            _connection.ExecuteScalar<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                var sql = (string)call[0];
                // The checks are tried in this order and the first match wins; this matters only
                // if one statement names two of the keywords.
                return sql.Contains("dbo.tVersion") ? version
                    : sql.Contains("InstanceDefaultBackupPath") ? backupOrdner
                    : sql.Contains("BackupErzwingen") ? backupErzwingen
                    : sql.Contains("host_platform") ? "Linux"
                    : null;
            });
            // Every string-list query returns the single database name that the update tests pass
            // elsewhere.
            _connection.Query<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new[] { "eazybusiness" });
        }

        /// <summary>
        /// True once any call on the substitute had a first argument starting with BACKUP DATABASE.
        /// Received calls count from the substitute's creation in SetUp, so this covers the whole
        /// test.
        /// </summary>
        private bool Gesichert() => _connection.ReceivedCalls().Any(call => call.GetArguments().FirstOrDefault() is string sql && sql.StartsWith("BACKUP DATABASE"));

        /// <summary>
        /// Created first in SetUp and reset in TearDown, around all the static connection changes
        /// made in between.
        /// </summary>
        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            _lauf.Clear();
            // Saved before tests install a plain or a Windows Forms context, and restored last in
            // TearDown.
            _kontext = SynchronizationContext.Current;
            _factory = DB.DatabaseConnectionFactory;
            _connection = Substitute.For<IDatabaseConnection>();
            // Every database connection the update asks for is this one substitute, whatever name
            // is passed in.
            DB.DatabaseConnectionFactory = _ => _connection;
            // The record layer's statements (the updater's first, clearing the mark of an update begun) go nowhere.
            _verbindung = DB.Verbindung;
            var command = Substitute.For<DbCommand>();
            var verbindung = Substitute.For<DbConnection>();
            // DbConnection.CreateCommand calls the protected CreateDbCommand, which can only be
            // reached through reflection. Returning the command substitute from it makes
            // record-layer statements run against a command that does nothing.
            typeof(DbConnection).GetMethod("CreateDbCommand", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(verbindung, null).Returns(command);
            DB.Verbindung = () => verbindung;
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            _messages = Substitute.For<IMessageWindowService>();
            // Every five-argument message box answers Yes unless a test sets up a narrower match.
            // In the failing-task test, that Yes is what accepts the restore offer.
            _messages.ShowMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>()).Returns(DialogResult.Yes);
            _restore = Substitute.For<IRestoreDbService>();
            _tasks = Substitute.For<IUpdateTaskService>();
            _migrator = Substitute.For<IMigrator>();
            // The migrator claims to know every version unless a test sets HasVersion to false.
            _migrator.HasVersion(Arg.Any<Version>()).Returns(true);
            // Runs the program's start, which fills the container. The originals saved below must
            // come from this start, not from a test's fakes.
            WawiKernStartup.Run(0, false);
            // Original adds a module only for services the container holds, so a service the start
            // did not register is not put back.
            _originale.Clear();
            Original<IRechteService>();
            Original<IMigrator>();
            Original<IMessageWindowService>();
            Original<IRestoreDbService>();
            Original<IUpdateTaskService>();
            Original<ICppConnectorService>();
            Original<IVersionClient>();
            // The OAuth repositories are saved too, because the OAuth test loads its own module
            // over them.
            Original<IOAuthTokenRepo>();
            Original<IOAuthConfigRepo>();
            // Loaded after the originals are saved, so _originale holds the program's services and
            // not these fakes.
            DiContainer.Instance.LoadModules(new[] { new TestModule(this) });
        }

        /// <summary>The program's own services that the tests replace by fakes: the fixtures after this one get them back.</summary>
        private readonly List<ModuleBase> _originale = new List<ModuleBase>();

        /// <summary>
        /// TryGetInstance resolves the service now. What is kept is that resolved instance, wrapped
        /// in a ServiceModule that registers it again as a singleton.
        /// </summary>
        private void Original<TService>()
            where TService : class
        {
            if (DiContainer.Instance.TryGetInstance(out TService original))
            {
                _originale.Add(new ServiceModule<TService>(original));
            }
        }

        /// <summary>Runs what shows the modal dialog: a dialog still open after 60 s is closed, and the test fails.</summary>
        private static void MitZeitgrenze(Action lauf)
        {
            var abgelaufen = false;
            // A Windows Forms timer ticks through the message loop of the thread that created it.
            // The modal dialog keeps that loop running, so the timer can close forms while lauf is
            // still blocked.
            using (var timer = new System.Windows.Forms.Timer { Interval = 60000 })
            {
                timer.Tick += (_, _) =>
                {
                    timer.Stop();
                    abgelaufen = true;
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Close();
                    }
                };
                timer.Start();
                lauf();
            }

            // Checked after the timer is disposed, so no late tick can change the outcome.
            Assert.That(abgelaufen, Is.False, "the dialog was still open after 60 s");
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _factory;
            // Reset to a new wrapper of the given connection rather than to a saved value. The
            // tests that replace this factory rely on this line to undo it.
            DbConnectionExtensionsType.DatabaseConnectionFactory = connection => new DatabaseConnection(connection, false);
            DB.Verbindung = _verbindung;
            _stand.Zuruecksetzen();
            // Loading the saved modules registers the program's services again over the test
            // fakes.
            DiContainer.Instance.LoadModules(_originale);
            SynchronizationContext.SetSynchronizationContext(_kontext);
        }

        [Test]
        public void SilentUpdate_SkipsTheBackupTheDatabaseDeclines_AndRunsTheTasksByVersionThenSort()
        {
            Server("0");
            // Pre tasks: one without a version and sort 0, two at 1.5.5 with sorts 2 and 1, and
            // one at 1.5.2 with sort 9.
            var pre = new[] { PreTask("ohne Version", 0), PreTask("1.5.5 b", 2, new Version(1, 5, 5)), PreTask("1.5.5 a", 1, new Version(1, 5, 5)), PreTask("1.5.2", 9, new Version(1, 5, 2)) };
            var post = new[] { PostTask("nach 1.6", new Version(1, 6)), PostTask("nach 1.5.3", new Version(1, 5, 3)) };
            _tasks.GetPreUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(pre);
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // The base SynchronizationContext posts continuations to the thread pool, so blocking
            // on the task with GetResult does not deadlock on this thread.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

            new UpdateController().RunSilentAsync(new UpdateMenue(false, false, false, null), new Version(1, 6, 0, 0), UpdateDb.Mandant, UpdateCaller.NotSelected, "eazybusiness")
                .GetAwaiter().GetResult();

            // Worked order: versioned pre tasks by version, and by sort within a version, so
            // 1.5.2, then 1.5.5 with sort 1 before sort 2. The unversioned task comes last even
            // though its sort is 0. Post tasks follow by version, 1.5.3 before 1.6.
            Assert.That(_lauf, Is.EqualTo(new[] { "1.5.2", "1.5.5 a", "1.5.5 b", "ohne Version", "nach 1.5.3", "nach 1.6" }));
            // With BackupErzwingen "0", no BACKUP DATABASE statement is sent.
            Assert.That(Gesichert(), Is.False);
            _tasks.Received().GetPreUpdateTasks(false, Arg.Is<NugetVersion>(v => v == new NugetVersion(new Version(1, 5, 0, 0))), Arg.Is<NugetVersion>(v => v == new NugetVersion(new Version(1, 6, 0, 0))));
        }

        [Test]
        public void SilentUpdate_RefusesADatabaseBelow1_0_0_AndRunsNoTask()
        {
            Server("0", "0.9.9.9");
            var pre = new[] { PreTask("vorher", 0) };
            var post = new[] { PostTask("nachher", new Version(1, 6)) };
            _tasks.GetPreUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(pre);
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

            // GetResult rethrows the task's own exception, so the AggregateException comes from
            // the silent run itself. One of its inner messages must start with the refusal text.
            var fehler = Assert.Throws<AggregateException>(() => new UpdateController()
                .RunSilentAsync(new UpdateMenue(false, false, false, null), new Version(1, 6, 0, 0), UpdateDb.Mandant, UpdateCaller.NotSelected, "eazybusiness")
                .GetAwaiter().GetResult());

            Assert.That(fehler.InnerExceptions.Select(e => e.Message), Has.Some.StartsWith("Kein Update möglich."));
            // Neither the pre nor the post task ran.
            Assert.That(_lauf, Is.Empty);
        }

        [Test]
        public void UpdateDialog_BacksUpFirst_AndOffersTheBackupWhenATaskFails()
        {
            // Backup is enforced ("1"), and the only post task throws.
            Server("1");
            var post = new[] { PostTask("fehlerhaft", new Version(1, 6), new InvalidOperationException("Aufgabe fehlgeschlagen")) };
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // A WindowsFormsSynchronizationContext sends the update's async continuations back
            // through the message loop of the thread that shows the dialog.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var erfolgreich = true;
            EventHandler klick = null;
            // Idle is raised whenever the loop runs out of messages. The handler detaches itself
            // before clicking OK, so OK is pressed once even though Idle keeps firing.
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SqlUpdateChangelog>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    dialog.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                // As 036's CYLATRO_SQLUpdater starts it: the update service from the container runs the update dialog.
                MitZeitgrenze(() => erfolgreich = melveFen.Classes.CppConnector.CppConnector.Instance.DoUpdate(0));
            }
            finally
            {
                Application.Idle -= klick;
            }

            // DoUpdate returns false because a task failed.
            Assert.That(erfolgreich, Is.False);
            Assert.That(_lauf, Is.EqualTo(new[] { "fehlerhaft" }));
            // A backup was made before the failure, since BackupErzwingen is "1".
            Assert.That(Gesichert(), Is.True);
            // The YesNo error box names the database and a backup file of the form name_….bak.
            // SetUp's default Yes answer leads to the restore dialog checked below.
            _messages.Received().ShowMessage(Arg.Is<string>(text => text.Contains("eazybusiness") && text.Contains("eazybusiness_") && text.Contains(".bak")),
                "CYLATRO-Wawi", MessageBoxButton.YesNo, MessageBoxIcon.Error, Arg.Any<bool>());
            // The failure's message names the database that failed, under its title.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Folgende Datenbanken konnten nicht aktualisiert werden.") && text.Contains("eazybusiness")),
                "Datenbankupdate Fehler", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>());
            _restore.Received().OpenShowRestoreDb("eazybusiness", Arg.Any<string>(), Arg.Any<Action<bool>>());
            // The error log on the desktop holds the task's error.
            Assert.That(Directory.GetFiles(ErrorLogger.GetErrorLogger().LogPath, "*.log").Select(File.ReadAllText), Has.Some.Contains("Aufgabe fehlgeschlagen"));
        }

        [Test]
        public void UpdateDialog_WithAChosenBackupFolderThatDoesNotExist_NamesItAndTheServersDefaultFolder_AndStartsNothing()
        {
            Server("1");
            var post = new[] { PostTask("nachher", new Version(1, 6)) };
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // A folder under the per-run desktop that is never created.
            var ordner = Path.Combine(_desktop, "kein-ordner");
            // The user closes the dialog after the error.
            _messages.When(m => m.ShowMessage(Arg.Is<string>(text => text.StartsWith("Es wurde einen ungültige Backuppfad")), "CYLATRO-Wawi", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>()))
                .Do(_ => Application.OpenForms.OfType<SqlUpdateChangelog>().Single().Close());
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SqlUpdateChangelog>().FirstOrDefault();
                if (dialog != null)
                {
                    // Detaching first keeps the handler from acting again while the dialog stays
                    // open on the error.
                    Application.Idle -= klick;
                    ((CheckBox)dialog.Controls.Find("cBoxChangePath", true).Single()).Checked = true;
                    dialog.BackupPath = ordner;
                    dialog.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => melveFen.Classes.CppConnector.CppConnector.Instance.DoUpdate(0));
            }
            finally
            {
                Application.Idle -= klick;
            }

            // The error quotes both the chosen folder and the server's default folder from Server,
            // each in parentheses and double quotes, and it is shown exactly once.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("(\"" + ordner + "\")") && text.Contains("(\"/var/opt/mssql/backup\")")), "CYLATRO-Wawi",
                MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>());
            // The path error stops everything before the backup and before any task.
            Assert.That(Gesichert(), Is.False);
            Assert.That(_lauf, Is.Empty);
        }

        [Test]
        public void UpdateDialog_StartsNothing_WhenNoScriptKnowsTheProgramsVersion()
        {
            Server("1");
            var post = new[] { PostTask("nachher", new Version(1, 6)) };
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // No migration script knows the program's version.
            _migrator.HasVersion(Arg.Any<Version>()).Returns(false);
            // The user closes the dialog after the error.
            _messages.When(m => m.ShowMessage(Arg.Any<string>(), "Fehler bei der Versionsbestimmung", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>()))
                .Do(_ => Application.OpenForms.OfType<SqlUpdateChangelog>().Single().Close());
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var erfolgreich = true;
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SqlUpdateChangelog>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    dialog.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => erfolgreich = melveFen.Classes.CppConnector.CppConnector.Instance.DoUpdate(0));
            }
            finally
            {
                Application.Idle -= klick;
            }

            // DoUpdate returns false and the version error is shown once; no backup is made and no
            // task runs.
            Assert.That(erfolgreich, Is.False);
            _messages.Received(1).ShowMessage(Arg.Any<string>(), "Fehler bei der Versionsbestimmung", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>());
            Assert.That(Gesichert(), Is.False);
            Assert.That(_lauf, Is.Empty);
        }

        [Test]
        public void UpdateDialog_Simulation_NamesTheSpaceItNeedsAndTheFreeSpace_AndStartsNothingWhenCancelled()
        {
            Server("1");
            // The server's drive has 5000 MB free; the client's data and log files take 1000 MB each.
            _connection.Query<prireTec.Maintenance.DBServer.Laufwerk>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new prireTec.Maintenance.DBServer.Laufwerk { drive = "C", MBfree = 5000 } });
            // Every long scalar answers 1000, so each file-size query reads 1000 MB.
            _connection.ExecuteScalar<long>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(1000L);
            var post = new[] { PostTask("nachher", new Version(1, 6)) };
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // The user cancels the simulation and closes the dialog.
            _messages.ShowMessage(Arg.Is<string>(text => text.StartsWith("Die Simulation erfordert")), "CYLATRO-Wawi", MessageBoxButton.OKCancel, MessageBoxIcon.Question, Arg.Any<bool>())
                .Returns(_ =>
                {
                    Application.OpenForms.OfType<SqlUpdateChangelog>().Single().Close();
                    // The handler closes the dialog, then answers Cancel, so the run ends without
                    // starting anything.
                    return DialogResult.Cancel;
                });
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SqlUpdateChangelog>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    ((CheckBox)dialog.Controls.Find("cBoxSimulation", true).Single()).Checked = true;
                    dialog.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => melveFen.Classes.CppConnector.CppConnector.Instance.DoUpdate(0));
            }
            finally
            {
                Application.Idle -= klick;
            }

            // Working copy and customer backup 1100 MB each, the simulation's data 1100 MB and its log 1000 MB.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("von 4300 MB") && text.Contains("nur 5000 MB")), "CYLATRO-Wawi",
                MessageBoxButton.OKCancel, MessageBoxIcon.Question, Arg.Any<bool>());
            Assert.That(Gesichert(), Is.False);
            Assert.That(_lauf, Is.Empty);
        }

        [Test]
        public void UpdateDialog_OnAServerWithoutADefaultBackupFolder_NamesTheServersVersion_AndStartsNothing()
        {
            // No default backup folder on the server. The server-properties query reports version
            // 11.0.7001.0, which the error text must quote.
            Server("1", backupOrdner: null);
            _connection.Query<prireTec.Maintenance.DBServer.ServerEigenschaften>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new List<prireTec.Maintenance.DBServer.ServerEigenschaften> { new prireTec.Maintenance.DBServer.ServerEigenschaften { cVersion = "11.0.7001.0" } });
            var post = new[] { PostTask("nachher", new Version(1, 6)) };
            _tasks.GetPostUpdateTasks(false, Arg.Any<NugetVersion>(), Arg.Any<NugetVersion>()).Returns(post);
            // The user closes the dialog after the error.
            _messages.When(m => m.ShowMessage(Arg.Is<string>(text => text.StartsWith("Es ist ein Fehler bei der SQLServer Statusabfrage aufgetreten.")), "CYLATRO-Wawi", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>()))
                .Do(_ => Application.OpenForms.OfType<SqlUpdateChangelog>().Single().Close());
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<SqlUpdateChangelog>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    dialog.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => melveFen.Classes.CppConnector.CppConnector.Instance.DoUpdate(0));
            }
            finally
            {
                Application.Idle -= klick;
            }

            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Aufgrund der Versionsbestimmung (11.0.7001.0)")), "CYLATRO-Wawi", MessageBoxButton.OK, MessageBoxIcon.Error, Arg.Any<bool>());
            Assert.That(Gesichert(), Is.False);
            Assert.That(_lauf, Is.Empty);
        }

        [Test]
        public void InaktiveKundenMigration_1_4_8_ActivatesTheInactiveCustomers_BuildsTheCustomerSearchAgain_ThenDropsTheColumn()
        {
            // Three inactive customers, and the column cAktiv is still there.
            _connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call => ((string)call[0]).Contains("COUNT(kKunde)") ? 3 : 1);
            // The record-layer connection records every statement and returns no rows.
            var fake = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => fake;
            // The task is found among the GUI post tasks for 1.4.7 to 1.4.8 by the type its
            // adapter wraps. Single fails if it is missing or listed twice.
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasksGui(false, new NugetVersion(new Version(1, 4, 7)), new NugetVersion(new Version(1, 4, 8)))
                .Single(t => ((melveFen.Classes.Update.Services.PostUpdateTaskGuiAdapter)t).Task is melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationTask);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string auswahl = null;
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationView>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    // Reads the activate option's caption to check it shows the count 3, then
                    // presses OK with the option left as the dialog set it.
                    auswahl = dialog.Controls.Find("rbActivate", true).Single().Text;
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("Footer", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => aufgabe.Run());
            }
            finally
            {
                Application.Idle -= klick;
            }

            Assert.That(auswahl, Is.EqualTo("3 Kunden aktivieren."));
            var befehle = fake.Statements.Select(s => s.Key).ToList();
            // FindIndex gives -1 for a statement that was not sent. The activation is checked to
            // exist, and a missing rebuild or drop would break the ascending order below. So all
            // three must be present, in this order.
            int aktiviert = befehle.FindIndex(sql => sql.StartsWith("UPDATE dbo.tKunde set cAktiv = 'Y'", StringComparison.Ordinal));
            int suche = befehle.FindIndex(sql => sql.StartsWith("create fulltext index on KundeFT", StringComparison.Ordinal));
            int spalte = befehle.FindIndex(sql => sql.Contains("ALTER TABLE dbo.tKunde DROP COLUMN cAktiv"));
            Assert.That(aktiviert, Is.GreaterThanOrEqualTo(0));
            Assert.That(new[] { aktiviert, suche, spalte }, Is.Ordered.And.Unique);
            // Choosing activation runs no customer deletion.
            Assert.That(befehle, Has.None.Contains("spKundenDatenDelete"));
        }

        [Test]
        public void InaktiveKundenMigration_1_4_8_Deletion_DeletesOnlyTheCountedCustomers_NoCreditorsOrFavourites()
        {
            _connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call => ((string)call[0]).Contains("COUNT(kKunde)") ? 3 : 1);
            var fake = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => fake;
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasksGui(false, new NugetVersion(new Version(1, 4, 7)), new NugetVersion(new Version(1, 4, 8)))
                .Single(t => ((melveFen.Classes.Update.Services.PostUpdateTaskGuiAdapter)t).Task is melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationTask);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationView>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    ((RadioButton)dialog.Controls.Find("rbDelete", true).Single()).Checked = true;
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("Footer", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => aufgabe.Run());
            }
            finally
            {
                Application.Idle -= klick;
            }

            var loeschen = fake.Statements.Select(s => s.Key).Where(sql => sql.Contains("spKundenDatenDelete")).ToList();
            // Every delete statement must carry both conditions, the creditor check and the
            // exclusion of favourite customers, and at least one must have been sent.
            Assert.That(loeschen, Is.Not.Empty.And.All.Contain("DebitorOrCreditor, 'D') = 'C'").And.All.Contain("NOT IN (SELECT kKunde FROM dbo.tFavKunde)"));
        }

        [Test]
        public void InaktiveKundenMigration_1_4_8_AFailedActivation_FailsTheUpdateTask_AndKeepsTheColumn()
        {
            _connection.ExecuteScalar<int>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call => ((string)call[0]).Contains("COUNT(kKunde)") ? 3 : 1);
            // Only the activation statement throws; every other statement returns nothing.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("UPDATE dbo.tKunde set cAktiv = 'Y'", StringComparison.Ordinal) ? throw new InvalidOperationException("gesperrt") : (System.Data.DataTable)null);
            DB.Verbindung = () => fake;
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasksGui(false, new NugetVersion(new Version(1, 4, 7)), new NugetVersion(new Version(1, 4, 8)))
                .Single(t => ((melveFen.Classes.Update.Services.PostUpdateTaskGuiAdapter)t).Task is melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationTask);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration.InaktiveKundenMigrationView>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("Footer", true).Single()).getButton(privaNix.cylatroFooterType.Ok).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                // The run must pass the same InvalidOperationException on, so the update task
                // fails.
                MitZeitgrenze(() => Assert.That(() => aufgabe.Run(), Throws.InvalidOperationException.With.Message.EqualTo("gesperrt")));
            }
            finally
            {
                Application.Idle -= klick;
            }

            // The column drop never went out after the failed activation.
            Assert.That(fake.Statements.Select(s => s.Key), Has.None.Contains("ALTER TABLE dbo.tKunde DROP COLUMN cAktiv"));
        }

        [Test]
        public void RunAtLogin_RunsTheRegisteredHooksAndTheirActions_AFailingHookStopsNoOther()
        {
            DB.conString = "";
            // Each hook fake records its name when run. It then either throws (fehler) or returns
            // an action that records "name danach". The lock is needed because a worker hook may
            // run on another thread.
            IStartupHook Hook(string name, bool worker, int sortOrder, bool fehler = false)
            {
                var hook = Substitute.For<IStartupHook>();
                hook.StartWithWorker.Returns(worker);
                hook.SortOrder.Returns(sortOrder);
                hook.Run().Returns(_ =>
                {
                    lock (_lauf)
                    {
                        _lauf.Add(name);
                    }

                    if (fehler)
                    {
                        throw new InvalidOperationException(name);
                    }

                    return () =>
                    {
                        lock (_lauf)
                        {
                            _lauf.Add(name + " danach");
                        }
                    };
                });
                return hook;
            }

            // Three UI hooks with sort 0 (failing), 1 and 2, and one worker hook.
            var hooks = new[] { Hook("Worker", true, 1), Hook("Zweiter", false, 2), Hook("Erster", false, 1), Hook("Fehler", false, 0, true) };
            DiContainer.Instance.LoadModules(new[] { new HookModule(hooks) });
            try
            {
                DiContainer.Instance.GetInstance<StartupHookRunner>().RunAtLogin().Wait();
            }
            finally
            {
                // The container keeps the hooks: for the fixtures after this one they do nothing.
                foreach (var hook in hooks)
                {
                    // Configure keeps NSubstitute from calling the earlier Returns callback while
                    // reconfiguring, so no names are recorded here. Afterwards Run returns null
                    // for any later caller.
                    NSubstitute.Extensions.ConfigurationExtensions.Configure(hook).Run().Returns((Action)null);
                }
            }

            // UI hooks run by SortOrder, each followed at once by its action. The failing hook has
            // no action, and the next hook still runs. The worker hook and its action come only
            // after these five entries.
            Assert.That(_lauf.Take(5), Is.EqualTo(new[] { "Fehler", "Erster", "Erster danach", "Zweiter", "Zweiter danach" }));
            Assert.That(_lauf.Skip(5), Is.EqualTo(new[] { "Worker", "Worker danach" }));
        }

        [Test]
        public void OAuthValidierung_WarnsOfTheBrokenLinkToTheWawiAccount_WhenItsTokenExpiredAndCannotBeRenewed()
        {
            // Both tokens expired an hour ago; only the one keyed WAWI is expected to bring the
            // warning.
            var abgelaufen = DateTime.UtcNow.AddHours(-1);
            var tokens = Substitute.For<IOAuthTokenRepo>();
            tokens.GetAll().Returns(new IOAuthToken[]
            {
                new OAuthToken(1, "ANDERE", new OAuthAuthorization("a", null, abgelaufen)),
                new OAuthToken(2, "WAWI", new OAuthAuthorization("b", null, abgelaufen))
            });
            DiContainer.Instance.LoadModules(new[] { new OAuthModule(tokens) });
            // All registered hooks are resolved and one is picked by its class name. Single throws
            // if none or more than one has that name, so a renamed hook fails here first.
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "OAuthValidierung");

            // Run returns the action meant for after the login, which is invoked at once.
            hook.Run()();

            // Exactly one warning, with a null title, an OK button and the last flag false.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Die Verbindung zu Ihrem CYLATRO-Kundenkonto ist gestört.")),
                null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
        }

        [Test]
        public void PlattformHook_LetsTheMarketplacesRaiseTheCustomersCreateEvent_OnceTheCustomerIsAWorkflowObject()
        {
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "PlattformHook");
            var erhalten = new List<string>();
            Action<object, int, cyteVo.NotifyArguments> empfaenger = (objekt, ereignis, argumente) => erhalten.Add(((Kunde)objekt).BrowsePK + ":" + ereignis + ":" + argumente);
            // The start registers the customers (KundendetailsProxy); here they are objects that load nothing.
            melveFen.Workflows.Core.evneRelObjektList.Instance.Register(WorkflowObjectId.Kunde, kKunde => new Kunde(kKunde));
            cyteVo.cyteVo.Receiver += empfaenger;
            try
            {
                hook.Run()();
                // Inserting customer 42 must reach the receiver once, with event 1 and
                // NavigationRefresh.
                WorkflowHelper.InvokeWorkflowInsertKunde(42);
            }
            finally
            {
                cyteVo.cyteVo.Receiver -= empfaenger;
                // Registers the program's proxy for customers again, for the tests after this one.
                melveFen.Workflows.Core.evneRelObjektList.Instance.Register(WorkflowObjectId.Kunde, kKunde => new melveFen.Models.PropertyProxy.Kunde.KundendetailsProxy(kKunde));
            }

            Assert.That(erhalten, Is.EqualTo(new[] { "42:1:NavigationRefresh" }));
        }

        /// <summary>
        /// A dispatchable object that only carries its key, so raising events on it loads nothing.
        /// </summary>
        private sealed class Kunde : cyteVo.IDispatchableObjekt
        {
            public Kunde(int kKunde) => BrowsePK = kKunde;

            public int BrowsePK { get; }
        }

        [Test]
        public void DruckerVorhandenCheck_WarnsWhenTheSystemHasNoDefaultPrinter_AndTheUserMaySwitchTheWarningOff()
        {
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "DruckerVorhandenCheck");
            // Assume marks the test inconclusive, rather than failed, on a machine that has a
            // default printer.
            Assume.That(new System.Drawing.Printing.PrinterSettings().PrinterName, Is.Null.Or.Empty, "this machine has a default printer");

            hook.Run()();

            // The warning carries the hide key NOPRINTERWARNING_HideKey and a deactivatable
            // auto-hide mode, which let the user switch it off; Close is its default result.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Auf diesem System wurde kein Drucker gefunden.")), "Keine Drucker gefunden",
                MessageBoxButton.OK, MessageBoxIcon.Warning, DialogResult.Close, MessageBoxAutoHideMode.DeactivatableWithKey,
                Arg.Is<CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey>(key => key.Key == "NOPRINTERWARNING_HideKey"));
        }

        [Test]
        public void UpsOldAuthentificationUserPasswordCheck_WarnsAfterTheLogin_OnlyWhileAShippingMethodOfTheOldUpsLoginExists()
        {
            // One shipping method, of provider type 1, which is not the old login's type.
            var versandarten = FakeConnection.Row("kVersandArt", 1, "cName", "DHL Paket", "kShippingServiceProviderType", 1);
            // Each connection gets a new fake, but all of them share this table, so a row added
            // later is seen by the next run.
            DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("tVersandArt") ? versandarten : null);
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "UpsOldAuthentificationUserPasswordCheck");

            hook.Run()();
            // The first login shows nothing.
            Assert.That(_messages.ReceivedCalls(), Is.Empty);

            // A shipping method of provider type 6 (the old UPS login): the warning comes once the login is done.
            versandarten.Rows.Add(2, "UPS Standard", 6);
            // Run itself shows nothing; the warning appears only when the returned action runs.
            var danach = hook.Run();
            Assert.That(_messages.ReceivedCalls(), Is.Empty);
            danach();

            _messages.Received(1).ShowMessage(Arg.Any<string>(), "ShippingConfiguration_Hooks_Ups_OldAuthentificationUserPasswordCheck_Title", MessageBoxButton.Ok,
                MessageBoxIcon.Warning, DialogResult.Ok, MessageBoxAutoHideMode.SameMessage,
                Arg.Is<CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey>(key => key.Key == "UpsOldAuthentificationUserPasswordCheck_HideKey"));
        }

        [Test]
        public void AbonnementenCheck_WarnsAUserWithASubscriptionRight_OfTheUsersWithoutAnUnlockCode()
        {
            // An empty rights table: the user holds no right until a row is added.
            var rechte = new DataTable();
            rechte.Columns.Add("kRecht", typeof(int));
            // The count of users without an unlock code answers 2.
            DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("FROM dbo.tRechte") ? rechte
                : sql.StartsWith("SELECT COUNT(kUser) FROM tfreischaltcode WHERE cId IS NULL") ? FakeConnection.Row("n", 2)
                : null);
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "AbonnementenCheck");
            var meldungen = new List<string>();
            // Simulates a login. It runs the hook and its action while a 100 ms timer closes every
            // visible message box and keeps its text, read from the private field msgbox_text.
            void Anmelden()
            {
                // Clears the cached rights, so the next check reads the rights table again.
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                var danach = hook.Run();
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (_, _) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                        {
                            meldungen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                            box.Close();
                        }
                    };
                    timer.Start();
                    danach();
                }
            }

            try
            {
                Anmelden();
                Assert.That(meldungen, Is.Empty);

                // With the subscription right, the second login must warn, with the count 2 in the
                // text.
                rechte.Rows.Add((int)BenutzerRecht.VerkaufAbonnementZuordnungAendern);
                Anmelden();
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }

            Assert.That(meldungen, Is.EqualTo(new[] { "Es sind noch 2 User im Wizard ohne Freischaltcode." }));
        }

        [Test]
        public void PilotversionVeraltetHinweis_WarnsOnceTheProgramIsOlderThanEightWeeks()
        {
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "PilotversionVeraltetHinweis");
            // The hook's date comes from the last write time of the assembly holding
            // StartupHookRunner, which the test moves back and then restores.
            var programm = typeof(StartupHookRunner).Assembly.Location;
            var geschrieben = File.GetLastWriteTime(programm);
            // Not across midnight: the hook reads today's date itself.
            while (DateTime.Now.TimeOfDay > new TimeSpan(23, 59, 50))
                Thread.Sleep(100);
            try
            {
                // Eight weeks is 56 days. At exactly 56 days there is no message; at 57 the
                // warning comes, once.
                File.SetLastWriteTime(programm, DateTime.Today.AddDays(-56));
                hook.Run()();
                _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(string), default(MessageBoxButton), default(MessageBoxIcon), default(bool));

                File.SetLastWriteTime(programm, DateTime.Today.AddDays(-57));
                hook.Run()();
            }
            finally
            {
                // Restores the file's original write time, so later runs and tests see it
                // unchanged.
                File.SetLastWriteTime(programm, geschrieben);
            }

            _messages.Received(1).ShowMessage("Bitte installieren Sie zeitnah eine neue Version.", "Sie verwenden eine veraltete Pilotversion von CYLATRO-Wawi.",
                MessageBoxButton.OK, MessageBoxIcon.Error, true);
        }

        [Test]
        public void TrackAndTraceLicenseCheck_LeavesTheTrackingOn_WhileTheLicenceServerListsNoTrackingLicence()
        {
            // Tracking is switched on ("True") for shipping method 1.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("tVersandschnittstellenkonfiguration") ? FakeConnection.Row("kVersandArt", 1, "cKey", "UseTracking", "cValue", "True") : null);
            DB.Verbindung = () => fake;
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "TrackAndTraceLicenseCheck");

            hook.Run()();

            // Without a tracking licence the hook sends no statement at all, so the stored setting
            // stays as it is.
            Assert.That(fake.Statements, Is.Empty);
        }

        /// <summary>
        /// The WMS options and lists ask <c>Handler.HasLicense</c> for one application each: it asks the licence server for that
        /// application's licence, which the server here lists for none, so every licence check stays closed.
        /// </summary>
        [Test]
        public void HasLicense_AsksTheLicenceOfTheApplicationGiven_WhichTheLicenceServerListsForNone()
        {
            // Checks every value of the Applications enum. The value's name is the failure
            // message, so a failure shows which application had a licence.
            foreach (melveFen.Classes.License.Config.Applications application in Enum.GetValues(typeof(melveFen.Classes.License.Config.Applications)))
                Assert.That(melveFen.Classes.License.Handler.HasLicense(application), Is.False, application.ToString());
        }

        /// <summary>The user's slots in the data vault: the voucher cloud's (Vouchers) where <paramref name="mitSlot"/>.</summary>
        private void VoucherSlot(bool mitSlot)
        {
            // The slot query is answered by its nSlotId parameter, read by reflection from the
            // anonymous parameter object. Only the Vouchers slot id returns a row, and only when
            // mitSlot is true; every other query gets an empty list.
            _connection.Query<prireTec.classes.solsaTec.cylatroCryptoslot>(Arg.Is<string>(sql => sql.Contains("dbo.tCryptoSlot")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => mitSlot && (int)call[1].GetType().GetProperty("nSlotId").GetValue(call[1]) == (int)melveFen.Classes.Encryption.Slottype.Id.Vouchers
                    ? new List<prireTec.classes.solsaTec.cylatroCryptoslot> { new prireTec.classes.solsaTec.cylatroCryptoslot { kBenutzer = 1, nSlotId = 3 } }
                    : new List<prireTec.classes.solsaTec.cylatroCryptoslot>());
        }

        [Test]
        public void VoucherKorrekturEinzweckgutscheine_AtLogin_AsksTheVoucherCloudToCorrectTheVouchers_AndLogsWhenItFails()
        {
            var fake = new FakeConnection((sql, parameters) => null);
            DB.Verbindung = () => fake;
            // The user has the voucher slot.
            VoucherSlot(true);
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "VoucherKorrekturEinzweckgutscheine");

            hook.Run()();

            // The correction runs on its own; the login does not wait for it.
            var bis = DateTime.UtcNow.AddSeconds(30);
            // Polls every 50 ms, for up to 30 s, until a log row appears.
            while (!fake.Sent("INSERT INTO tLog").Any() && DateTime.UtcNow < bis)
            {
                Thread.Sleep(50);
            }

            // Exactly one log row, carrying the correction's error text with the cloud's message.
            Assert.That(fake.Sent("INSERT INTO tLog").Select(p => p["@cLog"]),
                Is.EqualTo(new[] { "Exception bei der Korrektur der Vouchers-Einzweckgutscheine in der Voucher-Cloud: Die Voucher-Cloud ist nicht erreichbar." }));
        }

        [Test]
        public void VoucherKorrekturEinzweckgutscheine_CorrectsOnlyForAUserWithTheVoucherSlot_AndNotWhenTheCorrectionIsSwitchedOff()
        {
            // The cloud fake sets the event when the correction is requested and finishes at once.
            var cloud = Substitute.For<CYLATRO.Wawi.VoucherCloud.Core.Contracts.IVoucherCloudService>();
            var korrigiert = new ManualResetEventSlim();
            cloud.KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync().Returns(_ =>
            {
                korrigiert.Set();
                return System.Threading.Tasks.Task.CompletedTask;
            });
            string ignorieren = null;
            // tOptions answers with cValue only once ignorieren is set; while it is null, no
            // option row exists.
            DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("FROM tOptions") && ignorieren != null ? FakeConnection.Row("cValue", ignorieren) : null);
            DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.VoucherCloud.Core.Contracts.IVoucherCloudService>(cloud) });
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "VoucherKorrekturEinzweckgutscheine");

                // First without the slot, then with the slot but with the option "1". Neither run
                // may reach the cloud.
                VoucherSlot(false);
                hook.Run()();
                VoucherSlot(true);
                ignorieren = "1";
                hook.Run()();
                Assert.That(korrigiert.IsSet, Is.False);

                ignorieren = "0";
                hook.Run()();
                // With the option "0" the correction runs. The wait covers its start in the
                // background.
                Assert.That(korrigiert.Wait(TimeSpan.FromSeconds(30)), Is.True);
            }
            finally
            {
                // Registers the program's cloud service again.
                DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.VoucherCloud.Core.Contracts.IVoucherCloudService>(new VoucherCloud.VoucherCloudService()) });
            }

            // Across the three runs, the correction was requested exactly once.
            cloud.Received(1).KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync();
        }

        [Test]
        public void FehlerhafteVoucherEinloesungenCheck_ShowsTheErrorWithOnlyACloseButton_WhenTheVoucherCloudReportsAWrongRedemption()
        {
            var korrektur = Substitute.For<CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur.IEinzweckgutscheinEinloesungKorrekturService>();
            DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur.IEinzweckgutscheinEinloesungKorrekturService>(korrektur) });
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "FehlerhafteVoucherEinloesungenCheck");

                // No wrong redemption, so no custom message is shown.
                korrektur.ExistsFehlerhafteEinzweckgutscheinEinloesung().Returns(false);
                hook.Run()();
                _messages.DidNotReceiveWithAnyArgs().ShowCustomMessage(default, default, default(IEnumerable<IDialogCommandViewModel>), default);

                korrektur.ExistsFehlerhafteEinzweckgutscheinEinloesung().Returns(true);
                hook.Run()();
            }
            finally
            {
                DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur.IEinzweckgutscheinEinloesungKorrekturService>(new VoucherCloud.EinzweckgutscheinEinloesungKorrekturService()) });
            }

            // The text must start with the message and its line break, and contain no unfilled
            // {0}. The only button is Schließen, marked as the default.
            _messages.Received(1).ShowCustomMessage(
                Arg.Is<string>(text => text.StartsWith("In folgenden Aufträgen gab es fehlerhafte Voucher Einlösungen: " + Environment.NewLine + "Bitte machen Sie") && !text.Contains("{0}")),
                "Fehlerhafte Voucher Einlösungen",
                Arg.Is<IEnumerable<IDialogCommandViewModel>>(befehle => befehle.Single().Text == "Schließen" && ((DialogCommandViewModel)befehle.Single()).IsDefault),
                MessageBoxIcon.Error);
        }

        [Test]
        public void AbonnementsFaelligCheck_ShowsTheDueSubscriptionsDialog_OnlyWhenItsActionRunsAfterTheLogin()
        {
            var dialog = Substitute.For<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.IAbonnementStartUpDialogService>();
            DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.IAbonnementStartUpDialogService>(dialog) });
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "AbonnementsFaelligCheck");

                // Run alone does not show the dialog; the returned action does.
                var danach = hook.Run();
                dialog.DidNotReceive().Show();

                danach();
            }
            finally
            {
                // Registers the program's dialog service again.
                DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.IAbonnementStartUpDialogService>(new melveFen.Classes.Verkaufsverwaltung.AbonnementStartUpDialogService()) });
            }

            dialog.Received(1).Show();
        }

        [Test]
        public void ListViewInitialisierung_LetsOnlyAUserWithTheListViewEditRightMoveTheListsColumns()
        {
            var rechte = new DataTable();
            rechte.Columns.Add("kRecht", typeof(int));
            DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("FROM dbo.tRechte") ? rechte : null);
            // Saves the static permission check the hook replaces, so finally can restore it.
            var pruefung = CYLATRO.Common.Forms.ListView.DataListView.PermissionChecker;
            // Clears the cached rights, then raises ColumnReordered on a new list through the
            // protected OnColumnReordered. The move counts as allowed when no handler cancelled
            // it.
            bool Verschiebbar()
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                using (var liste = new CYLATRO.Common.Forms.ListView.DataListView())
                {
                    var verschieben = new ColumnReorderedEventArgs(0, 1, new ColumnHeader());
                    typeof(ListView).GetMethod("OnColumnReordered", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(liste, new object[] { verschieben });
                    return !verschieben.Cancel;
                }
            }

            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "ListViewInitialisierung");

                hook.Run()();

                // Without ListViewEdit the move is cancelled; once the right is in the table it is
                // allowed.
                Assert.That(Verschiebbar(), Is.False);
                rechte.Rows.Add((int)BenutzerRecht.ListViewEdit);
                Assert.That(Verschiebbar(), Is.True);
            }
            finally
            {
                CYLATRO.Common.Forms.ListView.DataListView.PermissionChecker = pruefung;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        [Test]
        public void ListviewRechteInitialisieren_GivesTheListsTheUsersRightsToAdministerColumns_ToChangeHisOwn_AndToExport()
        {
            var rechte = new DataTable();
            rechte.Columns.Add("kRecht", typeof(int));
            // The user holds the column-administration and export rights, but not the right to
            // change his own column settings.
            rechte.Rows.Add((int)BenutzerRecht.ListViewSpalten);
            rechte.Rows.Add((int)BenutzerRecht.ExportDaten);
            DB.Verbindung = () => new FakeConnection((sql, parameters) => sql.Contains("FROM dbo.tRechte") ? rechte : null);
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            // Saves the static list rights and the three flags the hook writes, so finally can
            // restore them.
            var vorher = talteNor.cylatroListViewEx.cylatroListViewEx.listviewRights;
            var (eigene, spalten, export) = (prireTec.cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern,
                prireTec.cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren, prireTec.cylatroRechteVerwaltung.BenutzerDarfDatenExportieren);
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "ListviewRechteInitialisieren");

                hook.Run()();

                // As 034's lists and their column editors read them.
                Assert.That(prireTec.cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren, Is.True);
                Assert.That(prireTec.cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern, Is.False);
                Assert.That(prireTec.cylatroRechteVerwaltung.BenutzerDarfDatenExportieren, Is.True);
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                talteNor.cylatroListViewEx.cylatroListViewEx.listviewRights = vorher;
                prireTec.cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern = eigene;
                prireTec.cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren = spalten;
                prireTec.cylatroRechteVerwaltung.BenutzerDarfDatenExportieren = export;
            }
        }

        [Test]
        public void ServicedeskCleanupHook_AtLogin_DeletesTheTicketsWithoutAMessage_LastChangedMoreThanADayAgo()
        {
            var fake = new FakeConnection((sql, parameters) => null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Every connection the manager hands out during the hook is this fake.
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "ServicedeskCleanupHook");

                hook.Run()();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // A load of another test still running in the background may also reach the factory's connection while the hook runs:
            // the cleanup's statement is the one that deletes tickets.
            KeyValuePair<string, IDictionary<string, object>> geloescht;
            lock (fake.Statements)
                geloescht = fake.Statements.Single(s => s.Key.Contains("Ticketsystem.tTicket"));
            Assert.That(geloescht.Key, Does.Contain("WHERE tTicket.dAenderung < @dAenderung").And.Contains("NOT EXISTS (SELECT * FROM Ticketsystem.tNachricht WHERE tNachricht.kTicket = tTicket.kTicket)")
                .And.Contains("DELETE FROM Ticketsystem.tTicket WHERE kTicket IN (SELECT kTicket FROM @Tickets)"));
            // The cutoff parameter, whatever its prefix, lies within a minute of now minus one
            // day.
            Assert.That((DateTime)geloescht.Value.Single(p => p.Key.TrimStart('@') == "dAenderung").Value, Is.EqualTo(DateTime.Now.AddDays(-1)).Within(TimeSpan.FromMinutes(1)));
        }

        [Test]
        public void Versionsnutzungsstatistik_AtLogin_HandsTheMaintenanceChannelsAndTheSettingsReadInOneSessionToTheUsageService()
        {
            var kanaele = FakeConnection.Row("cName", "Stabil");
            kanaele.Rows.Add("Beta");
            // Each connection gets a fake of its own. They are collected under a lock, because
            // other threads may open connections at the same time.
            var sitzungen = new List<FakeConnection>();
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ =>
            {
                // Only these exact statements get rows: two channels, and one option pair.
                var fake = new FakeConnection((sql, parameters) => sql == "SELECT * FROM dbo.tWartungChannels" ? kanaele
                    : sql == "SELECT * FROM dbo.tOptions" ? FakeConnection.Row("cKey", "Waehrung", "cValue", "EUR")
                    : null);
                lock (sitzungen)
                {
                    sitzungen.Add(fake);
                }

                return fake;
            };
            var nutzung = Substitute.For<CYLATRO.Wawi.UsageData.Core.Contracts.IUsageService>();
            CYLATRO.Wawi.UsageData.Core.Contracts.Domain.UsageDataVersion daten = null;
            var erhalten = new ManualResetEventSlim();
            nutzung.When(n => n.AddUsage(Arg.Any<CYLATRO.Wawi.UsageData.Core.Contracts.Domain.UsageDataVersion>())).Do(call =>
            {
                daten = (CYLATRO.Wawi.UsageData.Core.Contracts.Domain.UsageDataVersion)call[0];
                erhalten.Set();
            });
            DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.UsageData.Core.Contracts.IUsageService>(nutzung) });
            try
            {
                var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "Versionsnutzungsstatistik");

                hook.Run()();

                // The statistics are read on a timer of their own; the login does not wait for them.
                Assert.That(erhalten.Wait(TimeSpan.FromSeconds(30)), Is.True);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                DiContainer.Instance.LoadModules(new[] { new ServiceModule<CYLATRO.Wawi.UsageData.Core.Contracts.IUsageService>(new CYLATRO.Wawi.UsageData.Core.Contracts.UsageService()) });
            }

            // The service received both channels and the single option pair.
            Assert.That(daten.Channels, Has.Count.EqualTo(2));
            Assert.That(daten.Settings.Select(o => (o.cKey, o.cValue)), Is.EqualTo(new[] { ("Waehrung", "EUR") }));
            // Other work of the program may open connections meanwhile: the session is the one that read the channels.
            FakeConnection sitzung;
            lock (sitzungen)
            {
                sitzung = sitzungen.Single(s => s.Sent("SELECT * FROM dbo.tWartungChannels").Any());
            }

            // That session sent exactly the channel read followed by the options read, and nothing
            // else.
            Assert.That(sitzung.Statements.Select(s => s.Key), Is.EqualTo(new[] { "SELECT * FROM dbo.tWartungChannels", "SELECT * FROM dbo.tOptions" }));
        }

        /// <summary>The rows of Report.tVorlagenset the update writes, and the templates it writes to Report.tVorlage.</summary>
        private (List<VorlagensetEntity> Sets, Dictionary<Guid, string> Vorlagen) Vorlagenverwaltung(params VorlagensetEntity[] vorhanden)
        {
            var geschrieben = (Sets: new List<VorlagensetEntity>(), Vorlagen: new Dictionary<Guid, string>());
            // ExecuteTransaction runs its action at once, so writes made inside the transaction
            // are recorded.
            _connection.When(c => c.ExecuteTransaction(Arg.Any<Action>(), Arg.Any<System.Data.IsolationLevel>())).Do(call => ((Action)call[0])());
            // FindAll returns the given sets, standing for the sets already in the database.
            _connection.FindAll<VorlagensetEntity>().Returns(vorhanden.ToList());
            _connection.When(c => c.Create(Arg.Any<IEnumerable<VorlagensetEntity>>())).Do(call => geschrieben.Sets.AddRange((IEnumerable<VorlagensetEntity>)call[0]));
            _connection.When(c => c.ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("INSERT INTO Report.tVorlage (")), Arg.Any<object>(), Arg.Any<int?>()))
                .Do(call =>
                {
                    // Only rows of type Vorlage are kept, keyed by Id, with their descriptor JSON.
                    // A later write with the same Id replaces the earlier one.
                    if ((int)call[1].GetType().GetProperty("Typ").GetValue(call[1]) == (int)RepositoryItemTyp.Vorlage)
                    {
                        geschrieben.Vorlagen[(Guid)call[1].GetType().GetProperty("Id").GetValue(call[1])] = (string)call[1].GetType().GetProperty("Descriptor").GetValue(call[1]);
                    }
                });
            // The extension factory returns the substitute; TearDown puts the default back.
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => _connection;
            return geschrieben;
        }

        [Test]
        public void DruckvorlagenCheck_WithoutTemplates_GivesEveryTypeOfTemplateSetsASetWithItsStandardTemplate()
        {
            var hook = DiContainer.Instance.GetInstance<IEnumerable<IStartupHook>>().Single(h => h.GetType().Name == "DruckvorlagenCheck");
            var geschrieben = Vorlagenverwaltung();
            // The template count is 0, so the database has no templates.
            _connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(0);

            hook.Run()();

            // Only leaf types, those without children, get a set. The expected set names are
            // theirs, with one template each whose descriptor contains Leere Vorlage.
            var typen = Vorlagensettyp.GetAll().Where(typ => !typ.Children.Any()).ToList();
            Assert.That(geschrieben.Sets.Select(set => set.Name), Is.EquivalentTo(typen.Select(typ => typ.Name)));
            Assert.That(geschrieben.Vorlagen.Values, Has.Count.EqualTo(typen.Count).And.All.Contains("Leere Vorlage"));
        }

        [Test]
        public void CreateNewGutscheinVorlage_KeepsTheVoucherSetAndItsTemplate_WhereTheyExist()
        {
            // A standard voucher set with Id 5 already exists.
            var geschrieben = Vorlagenverwaltung(new VorlagensetEntity { Id = 5, Name = "Gutscheine", Vorlagensettyp = Vorlagensettyp.Gutschein.Id, IstStandard = true });
            var vorlage = new CYLATRO.Ausgabe.Vorlagen.Vorlage("Leere Vorlage", Vorlagentypen.Drucken, Vorlagensettyp.Gutschein, new CYLATRO.Ausgabe.Vorlagen.VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 5 };
            // A template in set 5 already exists too, stored as JSON with type names, as the
            // stored descriptors are.
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Gutschein.Id, Descriptor = Newtonsoft.Json.JsonConvert.SerializeObject(vorlage, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto }) }
            });
            var progress = Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>();

            new melveFen.Classes.Update.Tasks.NachdemUpdate.CreateNewGutscheinVorlage().Run(progress, Substitute.For<IMeldungsFramework>());

            // Nothing is written, yet progress is still reported at 100.
            Assert.That(geschrieben.Sets, Is.Empty);
            Assert.That(geschrieben.Vorlagen, Is.Empty);
            progress.Received().SetProgress(100.0, null, 100.0);
        }

        [Test]
        public void AlteAusgabeEtikettenErsetzen_DropsTheOldLabelTable_AndInstallsTheAddressLabelsAgainInTheirSet()
        {
            var geschrieben = Vorlagenverwaltung(new VorlagensetEntity { Id = 7, Name = "Adressetikett", Vorlagensettyp = Vorlagensettyp.Adressetikett.Id, IstStandard = true });
            var vorlage = new CYLATRO.Ausgabe.Vorlagen.Vorlage("Leere Vorlage", Vorlagentypen.Etiketten, Vorlagensettyp.Adressetikett, new CYLATRO.Ausgabe.Vorlagen.VorlageListLabel(Guid.NewGuid().ToString())) { VorlagensetId = 7 };
            _connection.Query<RepositoryItem>(Arg.Is<string>(sql => sql.Contains("FROM Report.tVorlage")), Arg.Any<object>(), Arg.Any<int?>()).Returns(new List<RepositoryItem>
            {
                new RepositoryItem { Id = vorlage.UniqueId, Typ = RepositoryItemTyp.Vorlage, VorlagensettypId = Vorlagensettyp.Adressetikett.Id, Descriptor = Newtonsoft.Json.JsonConvert.SerializeObject(vorlage, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto }) }
            });
            var meldungen = Substitute.For<IMeldungsFramework>();

            new melveFen.Classes.Update.Tasks.NachdemUpdate.AlteAusgabeEtikettenErsetzen().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), meldungen);

            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("DROP TABLE dbo.etikettenvorgabenuebersetzung")), Arg.Any<object>(), Arg.Any<int?>());
            Assert.That(geschrieben.Sets, Is.Empty);
            // The one template written is in set 7 and named Leere Vorlage, but has a new id: the
            // existing template's id does not appear in it.
            Assert.That(geschrieben.Vorlagen.Values.Single(), Does.Contain("\"VorlagensetId\":7").And.Contain("Leere Vorlage").And.Not.Contain(vorlage.UniqueId.ToString()));
            // The user gets one message about the change.
            meldungen.Received(1).SetMessageWithStandardHtmlTemplate(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<string>());
        }

        [Test]
        public void TicketsystemAntwortkanaele_RunAfterTheScriptOf1_5_28_DropOnlyTheIndexesThatExist_AndMergeTheDuplicates_NotForADatabaseAt1_5_28()
        {
            var skripte = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "u21-skripte-" + Guid.NewGuid().ToString("N")));
            File.WriteAllText(Path.Combine(skripte.FullName, "1.5.28.0.sql"), "SELECT 1");
            // Two constraints exist. There are two channels of type 1 whose addresses differ only
            // in case.
            var indizes = FakeConnection.Row("CONSTRAINT_NAME", "tAntwortkanal_Adresse");
            indizes.Rows.Add("IX_AK_Typ");
            var kanaele = FakeConnection.Row("kAntwortkanal", 1, "cAdresse", "info@example.com", "nTyp", 1);
            kanaele.Rows.Add(2, "INFO@example.com", 1);
            var fake = new FakeConnection((sql, parameters) => sql.Contains("INFORMATION_SCHEMA.TABLE_CONSTRAINTS") ? indizes : sql == "SELECT * FROM tAntwortkanal;" ? kanaele : null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // Runs the SQL updater with the program's inline tasks, from the given database
            // version up to 1.5.28.0.
            bool Update(string version)
            {
                Server("0", version);
                var context = new UpdateContext(new NugetVersion(new Version(1, 5, 28, 0))) { UpdateInfo = Substitute.For<IUpdateInfo>() };
                context.SetInlineUpdateTasks(new melveFen.Classes.Update.Services.UpdateTaskService().GetUpdateTasks<IInlineUpdateTask>());
                return new CYLATRO.Framework.Database.SqlUpdater.DatabaseUpdateService()
                    .ExecuteUpdateAsync(new CYLATRO.Database.SqlUpdater.Abstraction.Domain.UpdaterConfiguration(skripte), context).GetAwaiter().GetResult();
            }

            try
            {
                Assert.That(Update("1.5.28.0"), Is.True);
                Assert.That(fake.Statements, Is.Empty);
                Assert.That(Update("1.5.27.0"), Is.True);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                skripte.Delete(true);
            }

            // The task reads the constraints first. It then drops only the two that were listed,
            // leaving out tAntwortkanal_AnzeigeName, which was not. Then it reads the channels.
            Assert.That(fake.Statements.Select(s => s.Key).First(), Is.EqualTo("SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS;"));
            Assert.That(fake.Statements[1].Key, Does.Contain("ALTER COLUMN cAdresse NVARCHAR(255) NULL").And.Contain("DROP INDEX tAntwortkanal_Adresse")
                .And.Contain("DROP INDEX IX_AK_Typ").And.Not.Contain("tAntwortkanal_AnzeigeName"));
            Assert.That(fake.Statements[2].Key, Is.EqualTo("SELECT * FROM tAntwortkanal;"));
            var zusammenfuehrung = fake.Statements.Last();
            Assert.That(zusammenfuehrung.Key.Split(new[] { Environment.NewLine }, StringSplitOptions.None), Is.EqualTo(new[]
            {
                "INSERT INTO tTicketAntwortkanal (kTicket, kAntwortkanal) SELECT q.kTicket, @p1 FROM tTicketAntwortkanal q WHERE q.kAntwortkanal = @p0 AND NOT EXISTS (SELECT 1 FROM tTicketAntwortkanal z WHERE z.kAntwortkanal = @p1 AND z.kTicket = q.kTicket)",
                "INSERT INTO tTicketMitarbeiterAntwortkanal (kMitarbeiter,kAntwortkanal) SELECT q.kMitarbeiter , @p1 FROM tTicketMitarbeiterAntwortkanal q WHERE q.kAntwortkanal = @p0 AND NOT EXISTS (SELECT 1 FROM tTicketMitarbeiterAntwortkanal z WHERE z.kAntwortkanal = @p1 AND z.kMitarbeiter = q.kMitarbeiter)",
                "INSERT INTO tBenachrichtigungsprofilEreignisAntwortkanal (kBenachrichtigungsprofil,kBenachrichtigungsprofilEreignis, kAntwortkanal) SELECT q.kBenachrichtigungsprofil,q.kBenachrichtigungsprofilEreignis, @p1 FROM tBenachrichtigungsprofilEreignisAntwortkanal q WHERE q.kAntwortkanal = @p0 AND NOT EXISTS (SELECT 1 FROM tBenachrichtigungsprofilEreignisAntwortkanal z WHERE z.kAntwortkanal = @p1 AND z.kBenachrichtigungsprofil = q.kBenachrichtigungsprofil AND z.kBenachrichtigungsprofilEreignis = q.kBenachrichtigungsprofilEreignis)",
                "DELETE FROM tAntwortkanal WHERE kAntwortkanal = @p0",
                "UPDATE tAntwortkanal SET cAdresse = @p2 WHERE kAntwortkanal = @p1"
            }));
            // Channel 2 merges into channel 1. Its links are copied to 1 where 1 lacks them,
            // channel 2 is deleted, and channel 1 takes channel 2's spelling of the address.
            Assert.That(zusammenfuehrung.Value, Is.EquivalentTo(new Dictionary<string, object> { { "@p0", 2 }, { "@p1", 1 }, { "@p2", "INFO@example.com" } }));
        }

        [Test]
        public void Ticketsystem_MergeDuplicateAntwortkaele_BeforeTheUpdateThatPasses1_5_28_MergesTheChannelsOfOneTypeAndAddress_InTheTablesThatHaveThem()
        {
            // Selects the merge task among the pre tasks for an update from 1.5.x to 1.6. It is
            // expected from build 27 and absent from build 28.
            IPreUpdateTask[] Aufgaben(int vonPatch) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPreUpdateTasks(false, new NugetVersion(new Version(1, 5, vonPatch, 0)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PreUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.VordemUpdate.Ticketsystem_MergeDuplicateAntwortkaele_1_5_28_0).ToArray();
            var tabellen = FakeConnection.Row("Name", "tMail");
            tabellen.Rows.Add("tAntwortkanal");
            // Channels 1 and 2 share type 1, and their addresses differ only in case and
            // surrounding spaces. Channel 3 has the same address but type 2.
            var kanaele = FakeConnection.Row("kAntwortkanal", 1, "cAdresse", "Info@Example.com ", "nTyp", 1);
            kanaele.Rows.Add(2, " info@example.com", 1);
            kanaele.Rows.Add(3, "info@example.com", 2);
            // The column query lists tMail and tAntwortkanal as the tables that hold a channel
            // key.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM information_schema.COLUMNS") ? tabellen : sql == "select * from tAntwortkanal;" ? kanaele : null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                Assert.That(Aufgaben(28), Is.Empty);
                Aufgaben(27).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // The preparing statement cleans tMail, which the column query listed, and not
            // tDruckExSpeicherort, which it did not.
            Assert.That(fake.Statements[1].Key, Does.Contain("UPDATE tMail SET kAntwortkanal = (CASE WHEN (kAntwortkanal = 0)")
                .And.Contain("UPDATE tAntwortkanal SET kSprachISO = null where kSprachISO = 0;").And.Not.Contain("tDruckExSpeicherort"));
            var zusammenfuehrung = fake.Statements.Last();
            Assert.That(zusammenfuehrung.Key, Is.EqualTo("UPDATE tMail SET kAntwortkanal = @p1 WHERE kAntwortkanal = @p0 UPDATE tAntwortkanalExSpeicherort SET kAntwortkanal = @p1 WHERE kAntwortkanal = @p0"
                + " DELETE FROM tAntwortkanal WHERE kAntwortkanal = @p0 UPDATE tMail SET cAbsender = @p2 WHERE kAntwortkanal = @p1"));
            // Channel 2 merges into 1; channel 3 stays because of its type. The mails get the
            // address trimmed and in lower case.
            Assert.That(zusammenfuehrung.Value, Is.EquivalentTo(new Dictionary<string, object> { { "@p0", 2 }, { "@p1", 1 }, { "@p2", "info@example.com" } }));
        }

        [Test]
        public void Ticketsystem_MergeDuplicateAntwortkaele_ChannelsWithoutAddress_AreMergedOnlyWithChannelsOfTheirType()
        {
            var kanaele = FakeConnection.Row("kAntwortkanal", 1, "cAdresse", "info@example.com", "nTyp", 1);
            // Channels 2 and 4 have no address and type 1; channel 3 has an empty address and type
            // 2.
            kanaele.Rows.Add(2, DBNull.Value, 1);
            kanaele.Rows.Add(3, "", 2);
            kanaele.Rows.Add(4, DBNull.Value, 1);
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM information_schema.COLUMNS") ? FakeConnection.Row("Name", "tMail") : sql == "select * from tAntwortkanal;" ? kanaele : null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                new melveFen.Classes.Update.Services.UpdateTaskService().GetPreUpdateTasks(false, new NugetVersion(new Version(1, 5, 27, 0)), new NugetVersion(new Version(1, 6, 0, 0)))
                    .Single(task => ((melveFen.Classes.Update.Services.PreUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.VordemUpdate.Ticketsystem_MergeDuplicateAntwortkaele_1_5_28_0)
                    .Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Only channel 4 goes into channel 2: channel 3, also without an address, is of another type.
            Assert.That(fake.Statements.Last().Value, Is.EquivalentTo(new Dictionary<string, object> { { "@p0", 4 }, { "@p1", 2 }, { "@p2", "" } }));
        }

        [Test]
        public void TicketsystemVarbinaryFields_1_5_16_RenamesTheTicketTextColumns_BeforeItAddsTheBinaryOnesUnderTheirNames()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService().GetUpdateTasks<IInlineUpdateTask>()
                .Single(task => task.GetType().Name == "TicketsystemVarbinaryFieldsPostVersionedTask");
            var fake = new FakeConnection((sql, parameters) => null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            // Both factories give the fake. The extension factory is reset in TearDown.
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                aufgabe.Run();
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            var befehle = fake.Statements.Select(s => s.Key.Trim()).ToList();
            // The task belongs to version 1.5.16.0.
            Assert.That(aufgabe.Version, Is.EqualTo(new Version(1, 5, 16, 0)));
            // The first four statements are the reads of the four key columns, in exactly this
            // order.
            Assert.That(befehle.Take(4), Is.EqualTo(new[] { "[kNachricht]", "[kNotiz]", "[kAusgangskanalEmailBenutzerSignatur]", "[kVordefinierteAntwort]" }
                .Select(schluessel => befehle.First(b => b.StartsWith("SELECT " + schluessel, StringComparison.Ordinal)))));
            // Five renames, all of them before the binary column is added under the old name. The
            // index is created last.
            Assert.That(befehle.Count(b => b.StartsWith("EXEC sp_rename", StringComparison.Ordinal)), Is.EqualTo(5));
            Assert.That(befehle.FindLastIndex(b => b.StartsWith("EXEC sp_rename", StringComparison.Ordinal)),
                Is.LessThan(befehle.IndexOf("ALTER TABLE [Ticketsystem].[tNachricht] ADD [cInhaltHtml] VARBINARY(MAX)")));
            Assert.That(befehle.Last(), Does.StartWith("CREATE NONCLUSTERED INDEX [IDX_tNachricht_2302]"));
        }

        [Test]
        public void POSSettingsChanged_AfterTheUpdateThatPasses1_5_7_1_AsksForAPosExport_WhenTheArticlePositionsIndexStartsWithAnExtColumn()
        {
            // Selects the task among the post tasks for an update from 1.5.7.x. It is expected
            // from revision 0 and absent from revision 1.
            IPostUpdateTask[] Aufgaben(int vonRevision) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, 7, vonRevision)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.POSSettingsChanged).ToArray();
            // The index query answers 1.
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM pg_indexes") ? FakeConnection.Row("n", 1) : null);
            var meldungen = Substitute.For<IMeldungsFramework>();
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                Assert.That(Aufgaben(1), Is.Empty);
                Aufgaben(0).Single().Run(Substitute.For<IUpdateProgress>(), meldungen);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Only that one index query went out.
            Assert.That(fake.Statements.Single().Key, Does.StartWith("SELECT COUNT(*) FROM pg_indexes WHERE tablename='tartikelpos'"));
            // One message asks for a POS export, with an empty last argument.
            meldungen.Received(1).SetMessageWithStandardHtmlTemplate("POS Einstellungen geändert", Arg.Any<string>(), Arg.Any<string>(), "");
        }

        [Test]
        public void AmazonFbaRetoureZahlungKorrektur_AfterTheUpdateThatPasses1_4_32_SetsTheCreditNotesPaymentToQuantityTimesPrice_OnlyWhereThePaymentsMissTheCreditedSum()
        {
            // Selects the task for updates from 1.4.x to 1.5: expected from build 31, absent from
            // build 32.
            IPostUpdateTask[] Aufgaben(int vonBuild) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 4, vonBuild, 0)), new NugetVersion(new Version(1, 5, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.AmazonFbaRetoureZahlungKorrektur).ToArray();
            // Column types come from the first row, so at least one row must be given.
            DataTable Zeilen(string[] spalten, params object[][] zeilen)
            {
                var tabelle = new DataTable();
                for (int i = 0; i < spalten.Length; i++)
                    tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
                foreach (var zeile in zeilen)
                    tabelle.Rows.Add(zeile);
                return tabelle;
            }

            // Credit note 7 credits 3 x 10.00 but holds one payment of one unit; credit note 8's payment fits.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("select tAmazonActionTaskRetour.kGutschrift", StringComparison.Ordinal)
                    ? Zeilen(new[] { "kGutschrift", "nAnzahl", "fPositionPreis", "fGutschriftPreis", "kRechnung" },
                        new object[] { 7, 3.0, 10m, 30m, 11 }, new object[] { 8, 1.0, 20m, 20m, 12 })
                    : sql == "SELECT TOP 0 * FROM tZahlung" ? Zeilen(new[] { "kZahlung", "fBetrag", "kGutschrift" }, new object[] { 0, 0m, 0 })
                    : sql.StartsWith("SELECT * FROM tZahlung WHERE kGutschrift", StringComparison.Ordinal)
                        ? Zeilen(new[] { "kZahlung", "fBetrag", "kGutschrift" }, (int)parameters["@kGutschrift"] == 7 ? new object[] { 1, -10m, 7 } : new object[] { 2, -20m, 8 })
                        : null);
            // A private static cache of columns per table. The entry is removed before and after
            // the run, so tZahlung's columns come from this fake's TOP 0 row and do not carry over
            // to other tests.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("tZahlung");
            try
            {
                Assert.That(Aufgaben(32), Is.Empty);
                Aufgaben(31).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                lock (spalten) spalten.Remove("tZahlung");
            }

            var befehle = fake.Statements.Select(s => s.Key).ToList();
            // The second statement opens a transaction and the last one commits it, so all changes
            // run in one transaction.
            Assert.That(befehle[1], Is.EqualTo("BEGIN TRAN;"));
            Assert.That(befehle.Last(), Is.EqualTo("COMMIT TRAN;"));
            // Only credit note 7 is corrected: it credits 3 × 10.00 = 30.00 against a payment of
            // −10.00. Invoice 11 is recalculated and payment 1 becomes −30. Note 8's −20.00
            // already matches 1 × 20.00.
            Assert.That(fake.Sent("EXEC Rechnung.spRechnungEckdatenBerechnen").Select(p => p["@kRechnung"]), Is.EqualTo(new object[] { 11 }));
            Assert.That(fake.Sent("UPDATE tZahlung").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 1 }));
            Assert.That(Convert.ToDecimal(fake.Updated("tZahlung", "fBetrag"), System.Globalization.CultureInfo.InvariantCulture), Is.EqualTo(-30m));
        }

        [Test]
        public void AmazonFbaRetoureFixMenge_AfterTheUpdateThatPasses1_5_11_GivesTheReturnPositionsWithoutQuantityTheArchivedQuantity_AndReopensOnlyAReceivedOneWithoutACompletedSibling()
        {
            // Selects the task for updates from 1.5.x to 1.6: expected from build 10, absent from
            // build 11.
            IPostUpdateTask[] Aufgaben(int vonBuild) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, vonBuild, 0)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.AmazonFbaRetoureFixMenge).ToArray();
            DataTable Zeilen(string[] spalten, params object[][] zeilen)
            {
                var tabelle = new DataTable();
                for (int i = 0; i < spalten.Length; i++)
                    tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
                foreach (var zeile in zeilen)
                    tabelle.Rows.Add(zeile);
                return tabelle;
            }

            // Positions 1, 2 and 4 were received (10) with quantity 0; 3 is 2's completed (9) sibling in another fulfilment; the
            // archive holds no return of 4.
            var positionen = new[] { "kAmazonRetourPos", "kUser", "cOrderId", "cSellerSKU", "cFulfillmentId", "nMenge", "fAmountPerItem", "nStatus", "nGutschriftStatus" };
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM pf_amazon_retourpos WHERE nMenge = @nMenge", StringComparison.Ordinal)
                    ? Zeilen(positionen, new object[] { 1, 4, "302-1", "SKU-1", "F1", 0, 0.0, 10, 1 }, new object[] { 2, 4, "302-2", "SKU-2", "F2", 0, 0.0, 10, 1 },
                        new object[] { 3, 4, "302-2", "SKU-2", "F3", 0, 0.0, 9, 1 }, new object[] { 4, 4, "302-3", "SKU-3", "F4", 0, 0.0, 10, 1 })
                : sql.StartsWith("SELECT r.kUser, r.kAmazonBestellung", StringComparison.Ordinal)
                    ? (string)parameters["@orderId"] == "302-1" ? Zeilen(new[] { "kUser", "kAmazonBestellung", "cOrderId", "SKU", "Menge", "AmountPerItem" }, new object[] { 4, 11, "302-1", "SKU-1", 2, 9.95 })
                    : (string)parameters["@orderId"] == "302-2" && (string)parameters["@sku"] == "SKU-2" ? Zeilen(new[] { "kUser", "kAmazonBestellung", "cOrderId", "SKU", "Menge", "AmountPerItem" }, new object[] { 4, 12, "302-2", "SKU-2", 1, 5.0 })
                    : null
                : sql == "SELECT TOP 0 * FROM pf_amazon_retourpos" ? Zeilen(positionen, new object[] { 0, 0, "", "", "", 0, 0.0, 0, 0 })
                : sql.StartsWith("SELECT COUNT(*) FROM pf_amazon_retourpos", StringComparison.Ordinal) ? FakeConnection.Row("n", 1)
                : null);
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("pf_amazon_retourpos");
            try
            {
                Assert.That(Aufgaben(11), Is.Empty);
                Aufgaben(10).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                lock (spalten) spalten.Remove("pf_amazon_retourpos");
            }

            // The positions are read once, with the quantity 0.
            Assert.That(fake.Sent("SELECT * FROM pf_amazon_retourpos WHERE nMenge").Select(p => p["@nMenge"]), Is.EqualTo(new object[] { 0 }));
            // Each position is looked up in the archive by user, order and SKU. Positions 2 and 3
            // share order and SKU, so that lookup goes out twice.
            Assert.That(fake.Sent("SELECT r.kUser, r.kAmazonBestellung").Select(p => $"{p["@userId"]} {p["@orderId"]} {p["@sku"]}"), Is.EqualTo(new[] { "4 302-1 SKU-1", "4 302-2 SKU-2", "4 302-2 SKU-2", "4 302-3 SKU-3" }));
            var geschrieben = fake.Statements.Where(s => s.Key.StartsWith("UPDATE pf_amazon_retourpos SET ", StringComparison.Ordinal)).Select(s =>
            {
                var zuweisungen = s.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None);
                object Wert(string spalte) => s.Value[zuweisungen.Single(a => a.StartsWith("[" + spalte + "] = ", StringComparison.Ordinal)).Split('=')[1].Trim()];
                // Reads each written value through the parameter named in its assignment, giving
                // "key: quantity x price, status/credit status".
                return $"{s.Value["@pk0"]}: {Wert("nMenge")} x {Convert.ToString(Wert("fAmountPerItem"), System.Globalization.CultureInfo.InvariantCulture)}, {Wert("nStatus")}/{Wert("nGutschriftStatus")}";
            });
            // Position 1 gets 2 × 9.95 and is reopened to 11/0. Position 2 gets 1 × 5 but keeps
            // 10/1, since its sibling 3 is completed (9). Position 3 gets 1 × 5 and stays at 9/1.
            // Position 4 has no archive return and is not written.
            Assert.That(geschrieben, Is.EqualTo(new[] { "1: 2 x 9.95, 11/0", "2: 1 x 5, 10/1", "3: 1 x 5, 9/1" }));
        }

        [Test]
        public void AmazonSplitbestellungWriter_AfterTheUpdateThatPasses1_4_27_2_LinksEachFurtherPartOfASplitAmazonOrderToAnEarlierPart()
        {
            // Selects the task for updates from 1.4.27.x: expected from revision 1, absent from
            // revision 2.
            IPostUpdateTask[] Aufgaben(int vonRevision) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 4, 27, vonRevision)), new NugetVersion(new Version(1, 5, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.AmazonSplitbestellungWriter).ToArray();
            DataTable Zeilen(string[] spalten, params object[][] zeilen)
            {
                var tabelle = new DataTable();
                for (int i = 0; i < spalten.Length; i++)
                    tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
                foreach (var zeile in zeilen)
                    tabelle.Rows.Add(zeile);
                return tabelle;
            }

            // Account 4's Amazon order 302-1234567-7654321 came as the Wawi orders 10, 11 and 12 (_1, _2, _3); order 20 is whole.
            var fake = new FakeConnection((sql, parameters) =>
                sql.Contains("FROM pf_user WHERE nAktiv = @nAktiv") ? FakeConnection.Row("kUser", 4)
                : sql.Contains("FROM tBestellpositionAmazon") ? Zeilen(new[] { "kAuftragPosAmazon", "kBestellung", "cPlatform", "cAmazonReferenzId" },
                    new object[] { 1, 10, "Amazon/Konto", "302-1234567-7654321_1" }, new object[] { 2, 11, "Amazon/Konto", "302-1234567-7654321_2" },
                    new object[] { 3, 12, "Amazon/Konto", "302-1234567-7654321_3" }, new object[] { 4, 20, "Amazon/Konto", "028-7654321-1234567" })
                : sql == "SELECT TOP 0 * FROM Verkauf.tAuftrag" ? FakeConnection.Row("kAuftrag", 0, "kAuftragQuelle", 0, "nAuftragQuelleAktion", 0)
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag] = @pk0", StringComparison.Ordinal) ? FakeConnection.Row("kAuftrag", parameters["@pk0"])
                : sql.StartsWith("SELECT COUNT(*) FROM Verkauf.tAuftrag", StringComparison.Ordinal) ? FakeConnection.Row("n", 1)
                : null);
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DbConnectionExtensionsType.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("Verkauf.tAuftrag");
            try
            {
                Assert.That(Aufgaben(2), Is.Empty);
                Aufgaben(1).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                lock (spalten) spalten.Remove("Verkauf.tAuftrag");
            }

            // Only active accounts are read, with nAktiv bound to 1.
            Assert.That(fake.Sent("SELECT * FROM pf_user WHERE nAktiv").Select(p => p["@nAktiv"]), Is.EqualTo(new object[] { 1 }));
            // Each further part gets the source an earlier part that is no other's source yet: 11 from 10, 12 from 11 (action 3).
            var verknuepft = fake.Statements.Where(s => s.Key.StartsWith("UPDATE Verkauf.tAuftrag SET ", StringComparison.Ordinal)).Select(s =>
            {
                var zuweisungen = s.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None);
                object Wert(string spalte) => s.Value[zuweisungen.Single(a => a.StartsWith("[" + spalte + "] = ", StringComparison.Ordinal)).Split('=')[1].Trim()];
                return $"{s.Value["@pk0"]} <- {Wert("kAuftragQuelle")} ({Wert("nAuftragQuelleAktion")})";
            });
            // Order 20 has no part suffix and is not written at all.
            Assert.That(verknuepft, Is.EqualTo(new[] { "11 <- 10 (3)", "12 <- 11 (3)" }));
        }

        [Test]
        public void EbayItemReviseErrorCleaner_AfterTheUpdateThatPasses1_5_52_DeletesTheReviseErrorsTheErrorViewNoLongerShows_InOneStatement()
        {
            // Selects the task for updates from 1.5.x: expected from build 51, absent from build
            // 52.
            IPostUpdateTask[] Aufgaben(int vonBuild) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, vonBuild, 0)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.EbayItemReviseErrorCleaner).ToArray();
            var fake = new FakeConnection((sql, parameters) => null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                Assert.That(Aufgaben(52), Is.Empty);
                Aufgaben(51).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Only an item's newest error (the one the error view shows) stays, and none of an item that is gone.
            var loeschen = fake.Statements.Select(s => s.Key).Single(sql => sql.StartsWith("DELETE", StringComparison.Ordinal));
            Assert.That(loeschen, Does.StartWith("DELETE reviseError FROM ebay_item_reviseerror"));
            // A row is kept only while its item exists and no newer error of the same item is
            // recorded.
            Assert.That(loeschen, Does.Contain("NOT EXISTS (SELECT 1 FROM ebay_item WHERE").And.Contain("newer.kItemReviseError > reviseError.kItemReviseError"));
        }

        [Test]
        public void VcsUploadDataQueueCorrection_RunsInTheUpdateThatPasses1_5_9_AndSendsNothing()
        {
            // Selects the task for updates from 1.5.x: expected from build 8, absent from build 9.
            IPostUpdateTask[] Aufgaben(int vonBuild) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, vonBuild, 0)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.VcsUploadDataQueueCorrection).ToArray();
            var fake = new FakeConnection((sql, parameters) => null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.Verbindung = () => fake;
            try
            {
                Assert.That(Aufgaben(9), Is.Empty);
                Aufgaben(8).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // Its Run is empty in the first commit: the queue's corrections below it are not run.
            Assert.That(fake.Statements, Is.Empty);
        }

        [Test]
        public void BestandskorrekturPosauftrag_AfterTheUpdateThatPasses1_5_46_2_GivesTheUndeliveredPosOrdersTheirAddresses_AndRunsTheirDelivery()
        {
            // Selects the task for updates from 1.5.46.x: expected from revision 1, absent from
            // revision 3.
            IPostUpdateTask[] Aufgaben(int vonRevision) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, 46, vonRevision)), new NugetVersion(new Version(1, 6, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.BestandskorrekturPosauftrag).ToArray();
            // POS order 5 (receipt BON-5, shop 2) of customer 3 has no addresses yet; its position 50 is blocked, so its delivery fails.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE kPlattform", StringComparison.Ordinal)
                    ? FakeConnection.Row("kAuftrag", 5, "kKunde", 3, "kShop", 2, "kPlattform", 7, "nKomplettAusgeliefert", 0, "cAuftragsNr", "AU-5", "cExterneAuftragsnummer", "BON-5")
                : sql.StartsWith("SELECT kLagerDefaultShop", StringComparison.Ordinal) ? FakeConnection.Row("kLagerDefaultShop", 4)
                : sql.StartsWith("SELECT * FROM tKunde WHERE", StringComparison.Ordinal) ? FakeConnection.Row("kKunde", 3, "cName", "Muster")
                : sql.StartsWith("SELECT * FROM tAdresse WHERE kKunde = @kKunde AND nTyp = 0", StringComparison.Ordinal)
                    ? FakeConnection.Row("kAdresse", 8, "kKunde", 3, "cName", "Muster", "cOrt", "Berlin", "cPostID", "P-1")
                : sql.StartsWith("SELECT COUNT(*) FROM Verkauf.tAuftragAdresse", StringComparison.Ordinal) ? FakeConnection.Row("n", 0)
                : sql == "SELECT TOP 0 * FROM Verkauf.tAuftragAdresse"
                    ? FakeConnection.Row("kAuftrag", 0, "nTyp", 0, "kKunde", 0, "cName", "", "cOrt", "", "cPostID", "", "nZolldokumenteErforderlich", 0)
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal)
                    ? FakeConnection.Row("kAuftragPosition", 50, "kAuftrag", 5, "kArtikel", 500, "cArtNr", "A-500", "fAnzahl", 2m)
                : sql.StartsWith("SELECT Pos.kAuftragPosition AS kBestellPos", StringComparison.Ordinal) ? FakeConnection.Row("kBestellPos", 50, "nSperrung", 6, "nWarnung", 0)
                : sql.StartsWith("INSERT INTO [Pos].[tQueue]", StringComparison.Ordinal) ? FakeConnection.Row("kQueue", 1)
                : null);
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("Verkauf.tAuftragAdresse");
            try
            {
                Assert.That(Aufgaben(3), Is.Empty);
                Aufgaben(1).Single().Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                lock (spalten) spalten.Remove("Verkauf.tAuftragAdresse");
            }

            var auftraege = fake.Sent("SELECT * FROM Verkauf.tAuftrag WHERE kPlattform").Single();
            // The orders read are those of platform 7 that are not fully delivered (0).
            Assert.That((auftraege["@kPlattform"], auftraege["@nKomplettAusgeliefert"]), Is.EqualTo(((object)7, (object)0)));
            var adressen = fake.Statements.Where(s => s.Key.StartsWith("INSERT INTO Verkauf.tAuftragAdresse (", StringComparison.Ordinal)).Select(s =>
            {
                var spaltenNamen = s.Key.Split('(', ')')[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                // Maps each checked column to its parameter through its position in the INSERT's
                // column list.
                return new[] { "kAuftrag", "nTyp", "kKunde", "cName", "cPostID", "nZolldokumenteErforderlich" }.Select(spalte => s.Value["@p" + spaltenNamen.IndexOf("[" + spalte + "]")]).ToArray();
            }).ToArray();
            // Order 5 gets two addresses, types 0 and 1, both copied from customer 3's address 8,
            // with customs documents set to 0.
            Assert.That(adressen, Is.EqualTo(new[] { new object[] { 5, 0, 3, "Muster", "P-1", 0 }, new object[] { 5, 1, 3, "Muster", "P-1", 0 } }));
            // The blocked order goes back to its POS shop's queue with the receipt and its position.
            var eintrag = fake.Sent("INSERT INTO [Pos].[tQueue]").Single();
            // The queue entry carries shop 2 and order 5. Its JSON names receipt BON-5 and article
            // 500.
            Assert.That(eintrag.Values, Has.Member(2).And.Member(5));
            Assert.That(eintrag.Values.OfType<string>().Single(wert => wert.StartsWith("{", StringComparison.Ordinal)), Does.Contain("BON-5").And.Contain("\"ProductId\":500"));
        }

        [Test]
        public void ArtikelFilterEigenschaftMigration_AfterTheUpdateThatPasses1_5_10_SetsTheEanAndManufacturerIgnoreSettingOnceInEachUsersFilterSettings()
        {
            // The task is found for the single step from 1.5.9 to 1.5.10.
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 5, 9, 0)), new NugetVersion(new Version(1, 5, 10, 0)))
                .Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.BenutzerSuchFilterMigration.ArtikelFilterEigenschaftMigration);
            // User 1's settings hold none, user 2's hold the setting already.
            var layouts = FakeConnection.Row("kUserLayout", 4, "kBenutzer", 1, "cName", "ArtikelVerwaltungEigenschaftFilterSettings", "cWert", "{\"ActiveSettings\":[]}");
            layouts.Rows.Add(5, 2, "ArtikelVerwaltungEigenschaftFilterSettings", "{\"ActiveSettings\":[0]}");
            // The same table answers both the layout read and the TOP 0 schema query.
            var fake = new FakeConnection((sql, parameters) => sql.Contains(" * FROM [dbo].[tUserlayout] WHERE KeyName") || sql == "SELECT TOP 0 * FROM tUserLayout" ? layouts : null);
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("tUserLayout");
            try
            {
                aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
                lock (spalten) spalten.Remove("tUserLayout");
            }

            // The layouts are read by their key name alone.
            Assert.That(fake.Statements.First().Key, Does.EndWith("WHERE KeyName = 'ArtikelVerwaltungEigenschaftFilterSettings'"));
            var geschrieben = fake.Statements.Where(s => s.Key.StartsWith("UPDATE tUserLayout SET ", StringComparison.Ordinal)).ToDictionary(s => s.Value["@pk0"], s =>
            {
                var zuweisungen = s.Key.Split(new[] { " SET ", " WHERE " }, StringSplitOptions.None)[1].Split(new[] { ", " }, StringSplitOptions.None).ToList();
                var wert = (string)s.Value["@p" + zuweisungen.FindIndex(a => a.StartsWith("[cWert]", StringComparison.Ordinal))];
                return Newtonsoft.Json.JsonConvert.DeserializeObject<CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche.EigenschaftFilterSettingsDto>(wert).ActiveSettings;
            });
            // Both layouts are written. Each ends with exactly one entry, the EAN and manufacturer
            // setting, so user 2's existing entry is not doubled.
            Assert.That(geschrieben.Keys, Is.EquivalentTo(new object[] { 4, 5 }));
            Assert.That(geschrieben.Values, Has.All.EqualTo(new[] { CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche.EigenschaftFilterSettings.EanHerstellerFilterIgnorieren }));
        }

        [Test]
        public void UserClientLayoutMigration_AfterTheUpdateThatPasses1_4_7_GivesEachUserTheLayoutsOfTheComputerChosenInTheDialog()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasksGui(false, new NugetVersion(new Version(1, 4, 6, 0)), new NugetVersion(new Version(1, 4, 7, 0)))
                .Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskGuiAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration.UserClientLayoutMigrationTask);
            // anna's layouts are kept on two computers, ben's on one.
            var layouts = FakeConnection.Row("kBenutzer", 1, "cLogin", "anna", "cRechnername", "PC-A", "cName", "Artikelliste", "cWert", "A");
            layouts.Rows.Add(1, "anna", "PC-B", "Artikelliste", "B");
            layouts.Rows.Add(2, "ben", "PC-C", "Artikelliste", "C");
            // The layout count answers 3.
            _connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("from quadedor_meta.tUserClientLayout")), Arg.Any<object>(), Arg.Any<int?>()).Returns(3);
            var fake = new FakeConnection((sql, parameters) => sql.Contains("FROM quadedor_meta.tUserClientLayout AS layout") ? layouts : null);
            DB.Verbindung = () => fake;
            string[][] computer = null;
            EventHandler klick = null;
            klick = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration.UserClientLayoutMigrationForm>().FirstOrDefault();
                if (dialog != null)
                {
                    Application.Idle -= klick;
                    var zeilen = dialog.DataSource.MigrationViewModels;
                    computer = zeilen.Select(zeile => zeile.ComputerList.Select(c => c.ToString()).ToArray()).ToArray();
                    // The first user is set to his second computer.
                    zeilen[0].Client = zeilen[0].ComputerList[1];
                    ((privaNix.cylatroDialogFooter)dialog.GetType().GetField("Footer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog))
                        .getButton(privaNix.cylatroFooterType.OK).PerformClick();
                }
            };
            Application.Idle += klick;
            try
            {
                MitZeitgrenze(() => aufgabe.Run());
            }
            finally
            {
                Application.Idle -= klick;
            }

            // The rows are grouped by user: the first user has two computers, the second one. The
            // first user gets the value kept on his second computer ("B"), the second user his
            // only one ("C").
            Assert.That(computer, Is.EqualTo(new[] { new[] { "PC-A", "PC-B" }, new[] { "PC-C" } }));
            Assert.That(fake.Sent("UPDATE dbo.tUserLayout").Select(p => (p["@kBenutzer"], p["@cName"], p["@cWert"])),
                Is.EqualTo(new[] { ((object)1, (object)"Artikelliste", (object)"B"), (2, "Artikelliste", "C") }));
        }

        [Test]
        public void MindestbestandAngepasst_1_6_9_RunsEmptyFromTheUpdater_TheTestersRunExportsTheMinimumStocksMovesThemToTheChosenWarehouseAndDropsTheOption()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 6, 8, 0)), new NugetVersion(new Version(1, 6, 9, 0)))
                .Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst.MindestbestandAngepasstTask);
            // The adapter's wrapped task, needed to reach its tester run.
            var task = (melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst.MindestbestandAngepasstTask)((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)aufgabe).Task;
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT kArtikel FROM tArtikel" ? FakeConnection.Row("kArtikel", 3)
                : sql.StartsWith("SELECT kArtikel, cArtNr, nMidestbestand") ? FakeConnection.Row("kArtikel", 3, "cArtNr", "A-3", "nMidestbestand", 5m)
                : sql.StartsWith("SELECT kOptionswert") ? FakeConnection.Row("value", 1, "key", "INDIVIDUELLE_PREISE") : null);
            // The export path comes from a private static field. Its folder is deleted in finally.
            var datei = (string)task.GetType().GetField("exportFile", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
                // Run from the updater sends no statement.
                Assert.That(fake.Statements, Is.Empty);
                // Warehouse 2 is chosen for the tester run.
                melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst.MindestbestandAngepasstTask.SelectedWarenlagerKey = new CYLATRO.Data.Contracts.Keys.WarenlagerKey(2);
                task.RunSilentForTester();
                // The export holds a header line and article 3 with its minimum stock of 5.
                Assert.That(File.ReadAllLines(datei), Is.EqualTo(new[] { "ArtikelId;ArtikelArtikelnummer;Mindestbestand", "3;A-3;5" }));
            }
            finally
            {
                melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst.MindestbestandAngepasstTask.SelectedWarenlagerKey = null;
                DbConnectionManager.ConnectionFactory = verbindungen;
                Directory.Delete(Path.GetDirectoryName(datei), true);
            }

            var eingefuegt = fake.Statements.Single(s => s.Key.StartsWith("INSERT INTO [Artikel].[tArtikelMindestLagerbestandProLager]"));
            // One insert: article 3, stock 5, warehouse 2.
            Assert.That(eingefuegt.Value.Values, Is.EquivalentTo(new object[] { 3, 5m, 2 }));
            // The option row is deleted last.
            Assert.That(fake.Statements.Last().Key, Is.EqualTo("DELETE FROM tOptionswert WHERE cKey = 'INDIVIDUELLE_PREISE'"));
        }

        [Test]
        public void HinweisVouchers_1_6_30_0_AfterDeletingTheVouchersArticles_DeletesTheUnusedVouchers_AndTellsTheUser()
        {
            // The usage check answers 1, so vouchers are reported as in use.
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT upd.CheckVouchersAreUsed()" ? FakeConnection.Row("n", 1) : null);
            var meldungen = Substitute.For<IMeldungsFramework>();
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                new melveFen.Classes.Update.Tasks.NachdemUpdate.HinweisVouchers_1_6_30_0().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), meldungen);
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            // At least one unused-voucher delete was sent.
            Assert.That(fake.Statements.Select(s => s.Key), Has.Some.StartsWith("DELETE FROM dbeS.tVoucher WHERE"));
            // One message to the user, with an empty last argument.
            meldungen.Received(1).SetMessageWithStandardHtmlTemplate(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<string>(), "");
        }

        [Test]
        public void HinweisVouchers_1_6_30_0_KeepsTheOrderStockRowsOfItsCache_EmptyingTheCacheOnlyAfterwards()
        {
            var fake = new FakeConnection((sql, parameters) => sql == "SELECT upd.CheckVouchersAreUsed()" ? FakeConnection.Row("n", 1) : null);
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            try
            {
                new melveFen.Classes.Update.Tasks.NachdemUpdate.HinweisVouchers_1_6_30_0().Run(Substitute.For<melveFen.Classes.Update.Interface.IUpdateProgress>(), Substitute.For<IMeldungsFramework>());
            }
            finally
            {
                DbConnectionManager.ConnectionFactory = verbindungen;
            }

            var befehle = fake.Statements.Select(s => s.Key).ToList();
            // The order-stock delete must be present and must come before the cache is truncated.
            Assert.That(befehle.FindIndex(b => b.StartsWith("DELETE FROM dba.tAuftragLager", StringComparison.Ordinal)),
                Is.GreaterThanOrEqualTo(0).And.LessThan(befehle.IndexOf("TRUNCATE TABLE cache.gtAuftragLager")));
        }

        [Test]
        public void DatabaseCompatibilityLevelCheck_BeforeEveryUpdate_RaisesTheLevelOfTheLoggedInDatabase()
        {
            Server("0");
            // The check is found for a one-step update from 1.6.0 to 1.6.1.
            var pruefung = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPreUpdateTasks(false, new NugetVersion(new Version(1, 6, 0, 0)), new NugetVersion(new Version(1, 6, 1, 0)))
                .Single(task => ((melveFen.Classes.Update.Services.PreUpdateTaskAdapter)task).Task.GetType().Name == "DatabaseCompatibilityLevelCheck");

            pruefung.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());

            // Raises the level once, with cName bound to the database name the update tests use.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(sql => sql.Contains("SET COMPATIBILITY_LEVEL")),
                Arg.Is<object>(p => (string)p.GetType().GetProperty("cName").GetValue(p) == "eazybusiness"), Arg.Any<int?>());
        }

        [Test]
        public void ListLabelEinstellungen_AfterTheUpdate_TakesTheOldListLabelSettingsIntoTheOptions_AndDeletesThem()
        {
            var aufgabe = new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasks(false, new NugetVersion(new Version(1, 6, 0, 0)), new NugetVersion(new Version(1, 6, 1, 0)))
                .Single(task => ((melveFen.Classes.Update.Services.PostUpdateTaskAdapter)task).Task is melveFen.Classes.Update.Tasks.NachdemUpdate.ListLabelEinstellungen);
            // An old settings row under the name the read must ask for. Its value is JSON holding
            // two of the settings.
            var alt = FakeConnection.Row("kUserSetting", 4, "cName", "#3274210",
                "cWert", "{\"cAlwaysShowEditorDialogBeforePrinting\":\"True\",\"cDefaultpathBasereports\":\"//*\\\\C:<&#92;>Berichte\"}");
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tUsersetting") ? alt : null);
            DB.Verbindung = () => fake;

            aufgabe.Run(Substitute.For<IUpdateProgress>(), Substitute.For<IMeldungsFramework>());

            Assert.That(fake.Sent("SELECT * FROM tUsersetting").Single()["@cName"], Is.EqualTo("#3274210"));
            // Seven option updates in this order. The stored path is written as C:\Berichte.
            Assert.That(fake.Sent("UPDATE tOptions").Select(p => (p["@cKey"], p["@cValue"])), Is.EqualTo(new[]
            {
                ((object)"ListlabelBlockformular", (object)"1"), ("ListlabelDefaultpfadBasisberichte", @"C:\Berichte"),
                ("ListlabelDateipfadbasisberichteverwenden", "0"), ("ListlabelDefaultpfadBerichtSpeichern", "1"),
                ("Listlabeldefaultspeicherort", ""), ("ListlabelDefaultpfadExportformat", ""), ("ListlabelBerichtspeichern", "1")
            }));
            // The old row 4 is deleted afterwards.
            Assert.That(fake.Sent("DELETE FROM tUsersetting").Single()["@kUserSetting"], Is.EqualTo(4));
        }

        [Test]
        public void ArtikellisteNameAenderung_1_4_13_AfterTheUpdateThatPasses1_4_13_RenamesTheVariationColumnInTheUsersLayoutsOfTheFourArticleLists()
        {
            // Selects the GUI task for updates from 1.4.x to 1.5: expected from build 12, absent
            // from build 13.
            IPostUpdateTaskGui[] Aufgaben(int vonBuild) => new melveFen.Classes.Update.Services.UpdateTaskService()
                .GetPostUpdateTasksGui(false, new NugetVersion(new Version(1, 4, vonBuild, 0)), new NugetVersion(new Version(1, 5, 0, 0)))
                .Where(task => ((melveFen.Classes.Update.Services.PostUpdateTaskGuiAdapter)task).Task.GetType().Name == "ArtikellisteNameAenderung_1_4_13_0").ToArray();
            var layout = FakeConnection.Row("kUserLayout", 7, "kBenutzer", 1, "cName", "ArtikelVerwaltungVarkombiKinder", "cWert", "<columnnames><c>Variationsartikel</c></columnnames>");
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM tUserLayout WHERE", StringComparison.Ordinal) || sql == "SELECT TOP 0 * FROM tUserLayout" ? layout : null);
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            DB.Verbindung = () => fake;
            lock (spalten) spalten.Remove("tUserLayout");
            try
            {
                Assert.That(Aufgaben(13), Is.Empty);
                Aufgaben(12).Single().Run();
            }
            finally
            {
                lock (spalten) spalten.Remove("tUserLayout");
            }

            // All four list layouts are read in one statement.
            Assert.That(fake.Statements.First().Key, Is.EqualTo("SELECT * FROM tUserLayout WHERE cName = 'ArtikelVerwaltungArtikelliste' OR cName = 'ArtikelVerwaltungVarkombiKinder'"
                + " OR cName = 'ArtikelVerwaltungKomponentenVaeter' OR cName = 'ArtikelVerwaltungKomponenten'"));
            Assert.That(fake.Sent("UPDATE tUserLayout SET ").Single()["@pk0"], Is.EqualTo(7));
            // The value written uses columns instead of columnnames and holds the new column name.
            Assert.That(fake.Updated("tUserLayout", "cWert"), Is.EqualTo("<columns><c>Variationskindartikel</c></columns>"));
        }

        private sealed class OAuthModule : ModuleBase
        {
            private readonly IOAuthTokenRepo _tokens;

            /// <summary>
            /// Holds the token repository the OAuth test passes in.
            /// </summary>
            public OAuthModule(IOAuthTokenRepo tokens) => _tokens = tokens;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                // Registers the given tokens and a bare configuration repository. SetUp saved the
                // originals, so TearDown restores them.
                typeRegistrar.AddSingleton(_tokens);
                typeRegistrar.AddSingleton(Substitute.For<IOAuthConfigRepo>());
            }
        }

        /// <summary>Puts one service into the container: a fake, or the program's own again.</summary>
        private sealed class ServiceModule<TService> : ModuleBase
            where TService : class
        {
            /// <summary>
            /// The instance registered for TService, either a fake or a resolved original.
            /// </summary>
            private readonly TService _service;

            public ServiceModule(TService service) => _service = service;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                // Registers the instance as a singleton under TService.
                typeRegistrar.AddSingleton(_service);
            }
        }

        private sealed class HookModule : ModuleBase
        {
            private readonly IStartupHook[] _hooks;

            /// <summary>
            /// Holds the hook fakes the login test registers.
            /// </summary>
            public HookModule(IStartupHook[] hooks) => _hooks = hooks;

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                foreach (var hook in _hooks)
                {
                    // Each hook is added as a singleton IStartupHook.
                    typeRegistrar.AddSingleton(hook);
                }
            }
        }
    }
}
