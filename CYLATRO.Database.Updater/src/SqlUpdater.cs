using System.Data.SqlClient;
using System.Threading;
using CYLATRO.Database;
using prireTec.Maintenance;
using CYLATRO.Database.Migration.Core.Contracts;
using CYLATRO.Database.Migration.Core.Contracts.Logger;
using CYLATRO.Database.Migration.Core.Contracts.ServiceStep;
using CYLATRO.Database.Update.Contracts;
using CYLATRO.Database.Update.Contracts.Interface;
using CYLATRO.Database.Update.Contracts.UpdateModus;
using CYLATRO.Database.Updater.Properties;
using CYLATRO.Infrastructure.Ioc;
using mellaRel.SQL;
using CYLATROUpdater;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Database.SqlUpdater.Contracts;

namespace CYLATRO.Database.Updater
{
    /// <summary>
    /// Diese Klasse liefert Basisdaten für das Updaten der Datenbank. Ein Updateschritt ist die 
    /// Aktualisierung einer Version. 
    /// Die Tabellen und Systemobjekte werden geprüft ob diese ein Update benötigen. 
    /// Zu einer Version gibt es eine Ressource aus der Sql Komandos ausgeführt werden können.
    /// 
    /// </summary>
    class SqlUpdater
    {
        #region private Felder

        /// <summary>
        /// Filled once by LoadVersions, distinct and sorted ascending; Update relies on that order
        /// for its SkipWhile.
        /// </summary>
        private readonly List<Version> _versions = new List<Version>();
        private readonly SqlUpdateResourcesRepository _repository;
        public IUpdateProgress Progress => _progress;
        private readonly IUpdateProgress _progress;
        /// <summary>
        /// True when the desktop folder "WawiSqlUpdateLogs" exists. The same folder turns on the
        /// CSV output of UpdateLogger, and in this mode errors no longer stop the update loops.
        /// </summary>
        private readonly bool _isDebugMode;
        /// <summary>
        /// Last percentage computed by UpdateProgress, from 0 to 99. SqlInfoMessageEvent reuses it
        /// as the prefix of its own progress text.
        /// </summary>
        private int _currentProgress;

        /// <summary>
        /// Liste der UpdateTasks (mit IUpdateTask.UpdateType == UpdateTaskType.Inline)
        /// </summary>
        private readonly IInlineUpdateTask[] _inlineUpdateTasks;

        /// <summary>
        /// Instanz des UpdateContext
        /// </summary>
        private readonly UpdateContext _updateContext;

        private readonly IMigrationLogger _migrationLogger;

        /// <summary>
        /// Gibt den Modus an ob der Updater simuliert oder nicht.
        /// 
        /// Aktuell wird Simulation nur bei UpdateChecks benutzt
        /// 
        /// </summary>
        private readonly Modus _updateMode;

        /// <summary>
        /// Instanz des Plugin angepassten <see cref="IMigrator"/> 
        /// </summary>
        private readonly IMigrator _migrator;

        private readonly DBServer _server;

        #endregion private Felder

        #region Konstruktors

        /// <summary>
        /// Initiiert die Instanz der Klasse, anhand des ConnectionStrings und des UpdateContext.
        /// </summary>
        /// <param name="csb">ConnectionStrings Builder</param>
        /// <param name="updateContext"><see cref="UpdateContext"/></param>
        /// <param name="updateProgress"><see cref="IUpdateProgress"/></param>
        public SqlUpdater(SqlConnectionStringBuilder csb, UpdateContext updateContext, IUpdateProgress updateProgress = null)
        {
            // Must be set before LoadVersions runs, because LoadVersions calls
            // _migrator.ValidateJumps and _migrator.GetVersionen. _updateContext must be assigned
            // first for the same reason, since LoadVersions reads IsDevDb and EndVersion.
            _migrator = this.GetInstanceResolver().GetInstance<IMigrator>();

            _updateContext = updateContext;

            _repository = new SqlUpdateResourcesRepository();
            LoadVersions();

            _updateMode = _updateContext.UpdateInfo.UpdateModus;
            _server = new DBServer(csb);
            _progress = updateProgress;
            // Only checks that the folder exists; UpdateLogger builds its per-version CSV path
            // inside this same folder.
            _isDebugMode = Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "WawiSqlUpdateLogs"));
            // Server messages from every command on this connection reach SqlInfoMessageEvent,
            // including those from migration steps that run SQL through the parameter callback.
            _server.Connection.InfoMessage += SqlInfoMessageEvent;
            var updateTasks = this.GetInstanceResolver().GetInstance<IUpdateTaskService>();
            // Sorting here means VersionUpdateTask, which only filters with Where, runs the tasks
            // of one version in ascending Sort order.
            _inlineUpdateTasks = updateTasks.GetUpdateTasks<IInlineUpdateTask>()
                .OrderBy(item => item.Version)
                .ThenBy(item => item.Sort)
                .ToArray();

            // Built on the same connection the commands run on, and handed to every migration step
            // through MigrationStepParameter.
            _migrationLogger = _migrator.CreateMigrationLogger(new DatabaseConnection(_server.Connection, false));
        }
        #endregion Konstruktors

        #region private Methoden

        /// <summary>
        /// Ermittelt alle Versionen von der Datenbank bis zur aktuellen Version.
        /// </summary>
        private void LoadVersions()
        {
            _versions.AddRange(_repository.GetVersionen());
            // Only the repository versions are validated; the migrator's own versions are added
            // afterwards.
            _migrator.ValidateJumps(_versions);
            _versions.AddRange(_migrator.GetVersionen());

            if (_updateContext.IsDevDb && _updateContext.EndVersion > new Version(0, 0, 0, 0))
            {
                var versions = _versions.Where(item => item <= _updateContext.EndVersion).ToList();
                _versions.Clear();
                _versions.AddRange(versions);
            }

            // Both sources may list the same version, so duplicates are removed. Sorting ascending
            // is required by the SkipWhile in Update.
            var distincedVersions = _versions.Distinct().OrderBy(version => version).ToList();
            _versions.Clear();
            _versions.AddRange(distincedVersions);
        }

        /// <summary>
        /// Ruft die Hauptmethode für ein Datenbank Update auf.
        /// </summary>
        /// <returns>true bei erfolgreichem Update</returns>
        [prireTec.Attributes.TesterVisible]
        public bool Run()
        {
            try
            {
                // Exceptions are not rethrown but stored in UpdateInfo.Exception. Success is
                // judged only by AnzahlFehler.
                Update();
            }
            catch (Exception ex)
            {
                _updateContext.UpdateInfo.Exception = ex;
            }

            return _updateContext.UpdateInfo.AnzahlFehler == 0;
        }

        /// <summary>
        /// EventHandler für InfoMessages vom SqlConnection Objekt.
        /// Zeigt InfoMessages in der Log GUI an.
        /// </summary>
        /// <param name="obj">SqlConnection</param>
        /// <param name="e"><see cref="SqlInfoMessageEventArgs"/>, e.Message ist die Message die vom SQL Server kommt</param>
        private void SqlInfoMessageEvent(object obj, SqlInfoMessageEventArgs e)
        {
            // Picks user messages with number 50000, severity 1 and state 1, as sent by RAISERROR
            // with a message text. Only the first one is shown, appended to the current
            // percentage.
            var sqlErrorCollector = e.Errors.Cast<SqlError>().Where(err => err.Number.Equals(50000) && err.Class.Equals(1) && err.State.Equals(1)).ToList();
            if (sqlErrorCollector.Any())
            {
                _progress?.SetProgress(_currentProgress, $"{(int)_currentProgress}% abgeschlossen - {sqlErrorCollector.FirstOrDefault().Message.Trim()}");
            }

            // Class*10 > 100 selects severity 11 and above. Each such message is turned into an
            // exception through SetException. This relies on UpdateInfo.AktuelleVersion already
            // being set by Update, because Version.Parse needs a valid version string.
            var ex = e.Errors.Cast<SqlError>().Where(err => err.Class*10 > 100);
            foreach (SqlError innerException in ex.ToList())
            {
                // string.Join with a single argument simply returns the interpolated text.
                string message = string.Join(Environment.NewLine, $"Message: {innerException.Message}{Environment.NewLine}LineNumber: {innerException.LineNumber}{Environment.NewLine}Procedure: {innerException.Procedure}{Environment.NewLine}");

                SetException(message, _updateContext.UpdateInfo.CurrentSql, Version.Parse(_updateContext.UpdateInfo.AktuelleVersion));
            }
        }

        /// <summary>
        /// Steuert den Ablauf des Updates 
        /// </summary>
        private void Update()
        {
            // Skips the leading versions at or below the database version. For the list [1.7.2,
            // 1.7.3, 1.7.4] and a database at 1.7.3, only [1.7.4] remains. This works only because
            // _versions is sorted.
            List<Version> updateVersions = _versions.SkipWhile(cVersion => cVersion <= new Version(_server.MandantVersion)).ToList();

            // In developer mode, a database that is already current re-runs its own version
            // instead of doing nothing.
            if (_updateContext.IsDeveloperMode && !updateVersions.Any())
            {
                updateVersions = new List<Version> { new Version(_server.MandantVersion) };
            }

            Version previousVersion = null;
            var versionsCompleted = 0;
            foreach (Version var in updateVersions)
            {
                // Checked before each version, so an error in one version prevents all later ones
                // unless debug mode is on.
                if (_updateContext.UpdateInfo.AnzahlFehler > 0 && !_isDebugMode)
                {
                    break;
                }

                _updateContext.UpdateInfo.AktuelleVersion = var.ToString();

                // The last version is always given a null previous version. For earlier versions,
                // previousVersion is the version processed just before in this loop, not the
                // database version.
                if (var.Equals(updateVersions.Last()))
                {
                    previousVersion = null;
                }

                // An exception from one version is stored and the loop continues; the check at the
                // top of the next iteration decides whether to stop.
                try
                {
                    UpdateToVersion(var, previousVersion, updateVersions.Count(), versionsCompleted);
                }
                catch (Exception ex)
                {
                    _updateContext.UpdateInfo.Exception = ex;
                }
                previousVersion = var;
                versionsCompleted++;
            }
        }

        private void UpdateToVersion(Version version, Version previousVersion, int versionCount, int versionsCompleted)
        {
            if (version < new Version(1, 7, 4, 0))
            {
                UpdateToVersionWithCommands(version, previousVersion, versionCount, versionsCompleted);
                return;
            }

            UpdateToVersionWithMigration(version, previousVersion, versionCount, versionsCompleted);
        }

        /// <summary>
        ///     Executes the commands to the specific version in a new
        /// </summary>
        /// <param name="version"></param>
        /// <param name="previousVersion"></param>
        /// <param name="versionCount"></param>
        /// <param name="versionsCompleted"></param>
        private void UpdateToVersionWithMigration(Version version, Version previousVersion, int versionCount, int versionsCompleted)
        {
            var logger = new UpdateLogger(version, _updateContext.UpdateInfo.Mandant);

            // Steps plus non-blank programmability commands, plus the inline tasks added in
            // SetFortschrittMax, form FortschrittMax. This is the denominator used by
            // UpdateProgress.
            var migrationStepsCount = _migrator.GetCountSteps(version, _updateContext.IsDevDb);
            var programmabilityCommands = _repository.GetProgrammabilityCommands(version, previousVersion).Where(command => !string.IsNullOrWhiteSpace(command)).ToList();

            SetFortschrittMax(migrationStepsCount + programmabilityCommands.Count, version);

            // The SQL callback captures this variable, so SQL issued by a step uses its current
            // value. With two pre-steps, the counter is 2 and then 3 during those steps, and the
            // programmability commands then use 3, 4 and so on.
            var actionCounter = 1;
            // Steps run SQL through this callback, so their commands are logged, error-checked and
            // counted like the resource commands. Step errors are reported through SetException.
            var parameter = new MigrationStepParameter(_migrationLogger, IsSimulation, Progress, () => _updateContext.GetMeldungsFramework(_updateContext.UpdateInfo.Mandant), (sql) =>
            {
                SetCurrentSql(sql);
                ExecuteSqlCommand(version, versionCount, versionsCompleted, logger, actionCounter, sql);
            }, (message, sql) => { SetException(message, sql, version); }, _updateContext.IsDeveloperMode, version, _server.Connection.Database);

            // HasErrors is checked before each step, so an error from a step ends the version
            // early and its inline tasks are skipped.
            foreach (var migrationStep in _migrator.GetPreMigrationSteps(version, _updateContext.IsDevDb))
            {
                if (HasErrors)
                    return;

                actionCounter++;
                _migrator.RunMigrationStep(migrationStep, parameter);
            }

            // Programmability Objekte ausführen
            foreach (var command in programmabilityCommands)
            {
                // The programmability loop has no HasErrors check, so all of these commands run
                // even after an error.
                ExecuteSqlCommand(version, versionCount, versionsCompleted, logger, actionCounter++, command);
            }

            foreach (var migrationStep in _migrator.GetPostMigrationSteps(version, _updateContext.IsDevDb))
            {
                if (HasErrors)
                    return;

                actionCounter++;
                _migrator.RunMigrationStep(migrationStep, parameter);
            }

            // Reached only if no early return happened in the step loops.
            VersionUpdateTask(version);
        }

        private void SetCurrentSql(string currentSql)
        {
            _updateContext.UpdateInfo.CurrentSql = currentSql;
        }

        private void SetFortschrittMax(int actionCount, Version version)
        {
            // Inline tasks of the version are counted into the maximum, although VersionUpdateTask
            // itself does not advance FortschrittAktuell.
            _updateContext.UpdateInfo.FortschrittMax = actionCount + _inlineUpdateTasks.Count(task => task.Version.Equals(version));
        }

        private void SetException(string message, string sqlCommand, Version version)
        {
            // The format arguments are passed in this order: SQL text, line break, message,
            // current time, version.
            _updateContext.UpdateInfo.Exception = new Exception(String.Format(UpdaterResources.SqlUpdater_Error_Format, sqlCommand, Environment.NewLine, message, DateTime.Now, version));
        }


        /// <summary>
        /// Errors stop work only outside debug mode; in debug mode every command and step still
        /// runs.
        /// </summary>
        private bool HasErrors => _updateContext.UpdateInfo.AnzahlFehler > 0 && !_isDebugMode;
        private bool IsSimulation => _updateMode.Equals(Modus.Simulation);

        /// <summary>
        /// Ruft alle Updatetasks der Version auf und führt sie aus.
        /// </summary>
        /// <param name="version">Version der Tasks</param>
        private void VersionUpdateTask(Version version)
        {
            foreach (IInlineUpdateTask task in _inlineUpdateTasks
                .Where(task => task.Version.Equals(version))
                .ToArray())
            {
                task.Run();
            }
        }

        /// <summary>
        /// Führt die Sql.Befehle 
        /// </summary>
        /// <param name="version">Version die abgearbeitet wird</param>
        private void UpdateToVersionWithCommands(Version version, Version previousVersion, int versionCount, int versionCompleted)
        {
            // An empty list is treated as an unreadable resource. The exception is caught and
            // stored in Update.
            var sqlCommands = _repository.GetUpdateSqlCommands(version, previousVersion, _updateContext.IsDevDb);

            if (!sqlCommands.Any())
                throw new Exception($"Zugriff auf Ressource-Stream von Version {version} nicht möglich.");

            var logger = new UpdateLogger(version, _updateContext.UpdateInfo.Mandant);

            SetFortschrittMax(sqlCommands.Count, version);

            for (int i = 0; i < sqlCommands.Count; i++)
            {
                if (HasErrors)
                    return;

                string currentSql = sqlCommands[i];
                // In simulation, the literal database name "eazybusiness" in the script is
                // replaced by the name of the database actually connected.
                if (IsSimulation)
                    currentSql = currentSql.Replace("eazybusiness", _server.Connection.Database);

                // The index i is zero-based; UpdateProgress adds 1, so the last command reaches
                // FortschrittAktuell equal to the command count.
                ExecuteSqlCommand(version, versionCount, versionCompleted, logger, i, currentSql);
            }

            VersionUpdateTask(version);
        }

        /// <summary>
        /// Führt einen Sql Befehl aus.
        /// </summary>
        /// <param name="cVersion">Version des SQl Kommandos</param>
        /// <param name="versionGesamt">Zähler wie viele Versionen zu updaten sind.</param>
        /// <param name="versionenErledigt">Zähler wie viele Versionen fertig sind.</param>
        /// <param name="logger"></param>
        /// <param name="nZaehler">Zähler wie viele Sql Komandos gerade abgearbeitet wurden.</param>
        /// <param name="sql">Befehlstext</param>
        private void ExecuteSqlCommand(Version cVersion, int versionGesamt, int versionenErledigt, UpdateLogger logger, int nZaehler, string sql)
        {
            _updateContext.UpdateInfo.CurrentSql = sql;
            try
            {
                // UpdateLogger rethrows after logging, so failures still reach the catch below.
                logger.Log(() => _server.Connection.ExecuteNonQuery(sql), nZaehler, sql);
            }
            catch (Exception ex)
            {
                // The failure is stored rather than rethrown, so the calling loop decides through
                // HasErrors whether to go on.
                _updateContext.UpdateInfo.Exception = new Exception($"{DateTime.Now:hh:mm:ss} Fehler in der Version {cVersion} beim Befehl:{Environment.NewLine}============================================" +
                                                                    $"=={sql}=============================================={Environment.NewLine}FEHLER:{Environment.NewLine}{ex.Message}");
            }
            finally
            {
                // Runs in finally, so failed commands also advance the progress.
                UpdateProgress(versionGesamt, versionenErledigt, nZaehler);
            }
        }

        /// <summary>
        /// Aktualisiert den Fortschritt im UI
        /// </summary>
        /// <param name="versionGesamt">Versionen Insgesamt zu bearbeiten in dem UpdateProzess</param>
        /// <param name="versionenErledigt">Versionen in dem UpdateProzess bereits gemacht</param>
        /// <param name="nZaehler">Anzahl bereits bearbeiteter SQL - Commands</param>
        private void UpdateProgress(int versionGesamt, int versionenErledigt, int nZaehler)
        {
            _updateContext.UpdateInfo.FortschrittAktuell = nZaehler + 1;
            // Percent = (versions done + FortschrittAktuell/FortschrittMax) * 99 / total versions,
            // rounded away from zero. For 2 versions, 1 done and 5 of 10 actions, this gives (1 +
            // 0.5) * 99 / 2 = 74.25, which rounds to 74. A drop below the previous value is only
            // traced; the new value is still used.
            if ((int)Math.Round((versionenErledigt + ((double)_updateContext.UpdateInfo.FortschrittAktuell / (double)_updateContext.UpdateInfo.FortschrittMax)) * 99 / versionGesamt, MidpointRounding.AwayFromZero) < _currentProgress)
            {
                Trace.WriteLine("Warum?!");
            }
            _currentProgress = (int)Math.Round((versionenErledigt + ((double)_updateContext.UpdateInfo.FortschrittAktuell / (double)_updateContext.UpdateInfo.FortschrittMax)) * 99 / versionGesamt, MidpointRounding.AwayFromZero);
            _progress?.SetProgress(_currentProgress, $"{_currentProgress}% abgeschlossen");
        }

        /// <summary>
        /// Writes one tab-separated line per command to "&lt;mandant&gt;-&lt;version&gt;-log.csv"
        /// in the desktop log folder, but only when that folder exists. Any existing file for the
        /// same client and version is deleted on construction.
        /// </summary>
        private class UpdateLogger
        {
            private readonly bool _doLog;
            private readonly string _fileName;
            private readonly Stopwatch _watch = new Stopwatch();
            /// <summary>
            /// _watch times a single command, while _watch2 runs from construction and gives the
            /// elapsed time since the version started.
            /// </summary>
            private readonly Stopwatch _watch2 = new Stopwatch();

            public UpdateLogger(Version version, string mandant)
            {
                _fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "WawiSqlUpdateLogs", $"{mandant}-{version}-{"log.csv"}");
                var directory = Path.GetDirectoryName(_fileName);

                _doLog = Directory.Exists(directory);

                if (_doLog)
                {
                    _watch2.Start();
                    if (File.Exists(_fileName))
                        File.Delete(_fileName);
                }
            }

            public void Log(Action action, int index, string command)
            {
                // With logging off, the action runs without a try block, so its exceptions pass
                // straight to the caller.
                if (!_doLog)
                {
                    action();
                    return;
                }

                _watch.Restart();

                try
                {
                    action();
                    _watch.Stop();

                    // Columns are index, command milliseconds, total milliseconds, status, command
                    // and error. Whitespace is collapsed so multi-line SQL stays on one line.
                    AppendFile(_fileName, $"{index}\t{_watch.ElapsedMilliseconds}\t{_watch2.ElapsedMilliseconds}\tOK\t{Regex.Replace(command, @"\s+", " ")}\t{string.Empty}{Environment.NewLine}");
                }
                catch (Exception ex)
                {
                    _watch.Stop();

                    AppendFile(_fileName, $"{index}\t{_watch.ElapsedMilliseconds}\t{_watch2.ElapsedMilliseconds}\tERROR\t{Regex.Replace(command, @"\s+", " ")}\t{Regex.Replace(ex.Message, @"\s+", " ")}{Environment.NewLine}");

                    // Rethrown so ExecuteSqlCommand can record the error after it has been logged.
                    throw;
                }
            }

            /// <summary>
            /// Shared across all instances; used for the retry wait and for the fallback file name
            /// suffix.
            /// </summary>
            private static readonly Random Random = new Random();

            private static void AppendFile(string filename, string content)
            {
                // Makes five attempts with a random wait of 50 to 249 ms after each failure. After
                // that, it writes to a side file with a random numeric suffix. If that also fails,
                // the error is only traced, so logging never breaks the update.
                for (var i = 5; i > 0; i--)
                {
                    try
                    {
                        File.AppendAllText(filename, content);
                        return;
                    }
                    catch
                    {
                        Thread.Sleep(50 + Random.Next(200));
                    }
                }

                try
                {
                    File.AppendAllText($"{filename}.{Random.Next(int.MaxValue)}", content);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"FEHLER BEIM SCHREIBEN DER LOGDATEI: {ex}");
                }
            }
        }

        #endregion private Methoden
    }
}
