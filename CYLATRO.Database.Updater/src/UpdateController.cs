/*
 * Updates one or more client databases to a target version, either through the modal
 * SqlUpdateChangelog dialog (Run) or without a dialog (RunSilentAsync). The dialog's OK handler
 * runs a chain of checks (target version, rights, backup path, disk space), then may run a
 * simulation on prefixed copies restored from fresh backups before it updates the real databases
 * one by one. Each database's progress, backup file and outcome are kept in UpdateInfo entries in
 * _updateInfosSimulation and _updateInfosUpdate, and the shared UpdateSuccessful flag decides
 * whether the update loop goes on and whether the real update follows the simulation. Because each
 * step repoints DbConnectionManager.Current at the database it works on, _currentConnection must
 * be captured before any loop runs; it is restored afterwards. The simulation copies are then
 * dropped, and if the real update fails the user may be offered a restore of the backup taken just
 * before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Core.Contracts.ApplicationServices;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.Maintenance;
using prireTec.Maintenance.Exceptions;
using CYLATRO.Database.Migration.Core.Abstraction;
using CYLATRO.Database.SqlUpdater.Abstraction;
using CYLATRO.Database.Update.Abstraction;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Database.Updater.Forms;
using CYLATRO.Database.Updater.Properties;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Versioning;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.UserManagement.Contracts;
using melveFen.Classes.Update.Model;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace CYLATRO.Database.Updater
{
    /// <summary>
    /// Holds the state of one update run. The lists it fills (_mandantList, _updateInfosSimulation,
    /// _updateInfosUpdate) are only appended to in this class and never cleared, so their contents
    /// add up over several runs on the same instance.
    /// </summary>
    public class UpdateController
    {
        /// <summary>
        /// Resolves every service once through the dependency resolver; the message window service
        /// is the only one wrapped in Lazy, so it is created when the first message box is shown.
        /// The constructor contacts the server of the current connection to read its default backup
        /// directory. It also captures SynchronizationContext.Current, which later _context.Send
        /// calls rely on, so the instance has to be created on a thread that has a synchronization
        /// context, such as the UI thread.
        /// </summary>
        public UpdateController()
        {
            UpdateSuccessful               = false;
            // The server's default backup directory is the fallback whenever the user does not
            // pick a path, and it is the only path used by the silent and develop runs.
            _standardBackupPath            = new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)).BackupDirectory;
            _backupPath                    = _standardBackupPath;
            _mandantList                   = [];
            _updateInfosUpdate             = [];
            _updateInfosSimulation         = [];
            // Prefix for simulation copies and their backups: CreateUpdateInfosForSimulation turns
            // a database "Mandant_2" into the copy name "CYLATRO_SIM_Mandant_2".
            _praefix                       = "CYLATRO_SIM";
            _context                       = SynchronizationContext.Current!;
            _mandantUpdateMeldungen        = [];
            var instanceResolver           = this.GetDependencyResolver();
            _cppConnectorService           = instanceResolver.GetInstance<ICppConnectorService>();
            _migrator                      = instanceResolver.GetInstance<IMigrator>();
            _restoreDbService              = instanceResolver.GetInstance<IRestoreDbService>();
            _layoutDataGateway             = instanceResolver.GetInstance<ILayoutDataGateway>();
            _rechteService                 = instanceResolver.GetInstance<IRechteService>();
            _userManager                   = instanceResolver.GetInstance<IUserAccountService>();
            _lazyMessageWindowService      = new Lazy<IMessageWindowService>(() => instanceResolver.GetInstance<IMessageWindowService>());
            _logger                        = instanceResolver.GetInstance<ILogger<UpdateController>>();
        }

        /// <summary>
        /// Shared result flag. UpdateDatabaseAsync sets it to true before its loop and UpdateAsync
        /// sets it for each database. After SimulateUpdateAsync it is true only if no simulation
        /// entry failed, and AskUserForAbortion sets it to false so that the real update is
        /// skipped.
        /// </summary>
        public bool UpdateSuccessful
        {
            get;
            private set;
        }

        /// <summary>
        /// Interactive entry point. It reads the current database's version for the changelog,
        /// fills the list of databases that can be updated, wires the dialog's OK, backup-path and
        /// error-file events, and then blocks in ShowDialog. The update itself runs in the OK
        /// handler while the dialog stays open.
        /// </summary>
        public void Run(NugetVersion targetVersion)
        {
            try
            {
                var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                          {
                              TrustServerCertificate = true
                          };
                using var server = new DBServer(csb);
                // Parsed with System.Version, so a version text that does not parse throws here
                // and ends in the catch block below.
                var mandantVersion = new Version(server.MandantVersion);

                using (SqlUpdateChangelog sqlUpdateChangelogForm = new SqlUpdateChangelog(mandantVersion))
                {
                    FillMandantList();

                    // Whether the server is local decides how the dialog treats backup paths, and
                    // the same test is repeated later before backup files are touched on disk.
                    _isLocal = new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                                            {
                                                TrustServerCertificate = true
                                            }).IsLocal;
                    _cppConnectorService.PromoteToMainWindow(sqlUpdateChangelogForm);

                    // The text for the "current database only" option is the InitialCatalog of the
                    // active connection.
                    sqlUpdateChangelogForm.RBtnCurrentMandantText = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString).InitialCatalog;

                    // The handler is an async lambda, so exceptions thrown after its first await
                    // do not reach Run's catch block. ConfigureAwait(true) keeps the continuation
                    // on the UI thread, which the form calls in StartUpdateActionOnRunAsync need.
                    sqlUpdateChangelogForm.CylatroDialogFooter.ClickedOK += async (_, _) => await StartUpdateActionOnRunAsync(sqlUpdateChangelogForm).ConfigureAwait(true);
                    sqlUpdateChangelogForm.GetBackupPath.Run         += (_, _) => GetBackupPathActionOnRun(sqlUpdateChangelogForm);
                    sqlUpdateChangelogForm.ShowErrorFile.Run         += (_, _) => ShowErrorFile();

                    sqlUpdateChangelogForm.IsLocal    = _isLocal;
                    sqlUpdateChangelogForm.BackupPath = _backupPath;
                    // The context carries the requested target version; UserKey is null when no
                    // user is signed in.
                    _updateContext                    = new UpdateContext(targetVersion.Version)
                                                        {
                                                            UserKey = _userManager.CurrentUser?.BenutzerKey.kBenutzer
                                                        };

                    // The UiContext is tied to the dialog's window handle, and progress from the
                    // update context is sent to the form's progress display.
                    _uiContext = new UiContext(sqlUpdateChangelogForm.Handle);
                    _updateContext.ProgressService.RegisterProgress(sqlUpdateChangelogForm.SetProgressUpdate);

                    sqlUpdateChangelogForm.ShowDialog();
                    // The dialog is released only after ShowDialog returns; if anything throws
                    // before that, the catch block releases the current main window instead.
                    _cppConnectorService.ReleaseWindow(sqlUpdateChangelogForm);
                }
            }
            catch (Exception exc)
            {
                // A fresh message service is resolved here rather than using the lazy one.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exc);
                _cppConnectorService.ReleaseCurrentMainWindow();
            }
        }

        /// <summary>
        /// Runs without a dialog. For UpdateDb.EvoWinCore a database name is required and the work
        /// goes to RunUpdateOnDevelopAsync. Otherwise either every out-of-date database on the
        /// server is scanned, or only the named database is used, paired with the version read from
        /// the database the current connection points to. The exceptions collected by the run are
        /// thrown together as one AggregateException.
        /// </summary>
        public async Task RunSilentAsync(UpdateMenue         updateMenue,
                                         NugetVersion        targetVersion,
                                         UpdateDb            updateDb       = UpdateDb.Mandant,
                                         UpdateCaller        updateCaller   = UpdateCaller.NotSelected,
                                         string?             databaseName   = null,
                                         Action<double, string>? progressAction = null)
        {
            var updateModus = new UpdateModus
                              {
                                  Caller = updateCaller,
                                  Db     = updateDb,
                                  Mode   = UpdateMode.Silent
                              };

            if (updateModus.Db == UpdateDb.EvoWinCore)
            {
                if (string.IsNullOrWhiteSpace(databaseName))
                {
                    // Fails before any context or list is built, so nothing has been touched on
                    // the server yet.
                    throw new Exception(UpdaterResources.UpdateController_Error_Keine_Datenbank_Uebergeben);
                }

                // In this branch the context's version comes from updateMenue.EndVersion inside
                // RunUpdateOnDevelopAsync, not from targetVersion.
                await RunUpdateOnDevelopAsync(updateMenue, updateModus, databaseName, progressAction).ConfigureAwait(true);
            }
            else
            {
                _updateContext = new UpdateContext(targetVersion.Version, updateModus)
                                 {
                                     UserKey = _userManager.CurrentUser?.BenutzerKey.kBenutzer
                                 };
                _uiContext = new UiContext();
                if (databaseName == null)
                {
                    FillMandantList();
                }
                else
                {
                    // The database name is the one passed in, but the version is read through
                    // DbConnectionManager.Current's connection string, whatever InitialCatalog
                    // that holds.
                    _mandantList.Add(new Mandant(databaseName, new Version(new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)).MandantVersion)));
                }

                if (progressAction != null)
                {
                    _updateContext.ProgressService.RegisterProgress(progressAction);
                }

                // An empty result means that neither the rights check nor any simulation or update
                // entry recorded an error.
                var exceptions = await StartUpdateSilentAsync(updateMenue, updateModus).ConfigureAwait(false);
                if (exceptions.Any())
                {
                    throw new AggregateException(exceptions);
                }
            }
        }

        /// <summary>
        /// The versions the SQL update resources repository knows about.
        /// StartUpdateActionOnRunAsync uses them as one of the three ways to accept the target
        /// version.
        /// </summary>
        public static IEnumerable<Version> GetVersionen() => new mellaRel.SQL.SqlUpdateResourcesRepository().GetVersionen();

        /// <summary>
        /// Same steps as the non-develop branch of RunSilentAsync, except that the context's
        /// version is updateMenue.EndVersion and exactly one database, the given name, is added to
        /// _mandantList.
        /// </summary>
        private async Task RunUpdateOnDevelopAsync(UpdateMenue updateMenue, UpdateModus updateModus, string databaseName, Action<double, string>? progressAction)
        {
            _updateContext = new UpdateContext(updateMenue.EndVersion, updateModus)
                             {
                                 UserKey = _userManager.CurrentUser?.BenutzerKey.kBenutzer
                             };

            _uiContext = new UiContext();
            _mandantList.Add(new Mandant(databaseName, new Version(new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)).MandantVersion)));
            if (progressAction != null)
            {
                _updateContext.ProgressService.RegisterProgress(progressAction);
            }

            // As with the silent path, errors are collected and only thrown after the run has
            // finished, so every entry has its status set before the AggregateException leaves.
            var exceptions = await StartUpdateOnDevelopAsync(updateMenue, updateModus).ConfigureAwait(true);
            if (exceptions.Any())
            {
                throw new AggregateException(exceptions);
            }
        }

        /// <summary>
        /// Adds each database that appears both in dbServer.Torsatorn and among the server's
        /// non-system databases and whose version is below WawiVersion.Version. For example, with
        /// WawiVersion.Version at 1.10, a database at 1.9 is added and one at 1.10 is left out. A
        /// database whose version cannot be read is skipped, for any exception.
        /// </summary>
        private void FillMandantList()
        {
            var dbServer = new DBServer();
            var csb = new SqlConnectionStringBuilder(dbServer.Connection.ConnectionString)
                      {
                          TrustServerCertificate = true
                      };
            
            var torsatorn             = dbServer.Torsatorn;
            var nonSystemDatabaseNames = dbServer.NonSystemDatabaseNames.ToList();
            
            foreach (var mandant in torsatorn.Where(item => nonSystemDatabaseNames.Contains(item)))
            {
                // The single builder is reused, and only its InitialCatalog changes from one
                // database to the next.
                csb.InitialCatalog = mandant;
                try
                {
                    // Each version read opens its own DBServer on that database, so the whole scan
                    // makes one server round trip per candidate.
                    var mandantVersion = new Version(new DBServer(csb).MandantVersion);
                    if (mandantVersion < WawiVersion.Version)
                    {
                        _mandantList.Add(new Mandant(mandant, mandantVersion));
                    }
                }
                catch
                {
                    // Verweis, Online Only etc.
                }
            }
        }

        /// <summary>
        /// Builds one tab per entry that has exceptions, with simulation entries first and update
        /// entries after them. Simulation entries carry the prefixed copy name, so a database that
        /// failed in both phases gets two tabs, for example "CYLATRO_SIM_A" and "A".
        /// </summary>
        private void ShowErrorFile()
        {
            using var err = new ErrorLogViewer();
            var       tabs = _updateInfosSimulation.Where(ex => ex.Exceptions.Any())
                                                   .Select(s => s.Mandant)
                                                   .Concat(_updateInfosUpdate.Where(ex => ex.Exceptions.Any())
                                                                             .Select(s => s.Mandant))
                                                   .ToList();
            err.CreateTabPages(tabs);

            foreach (var mandant in _updateInfosSimulation.Where(ex => ex.Exceptions.Any())
                                                          .Concat(_updateInfosUpdate.Where(ex => ex.Exceptions.Any())))
            {
                // The exception messages of one entry are shown in its tab, separated by one blank
                // line.
                err.SetTextToRtb(mandant.Mandant,
                                 string.Join($"{Environment.NewLine}{Environment.NewLine}", mandant.Exceptions.Select(s => s.Message)));
            }

            err.ShowDialog();
        }

        /// <summary>
        /// Only the form's BackupPath changes here; _backupPath takes it over later in
        /// SetBackupPath, and only when the change-path checkbox is checked. Cancelling the folder
        /// dialog leaves the path as it was.
        /// </summary>
        private void GetBackupPathActionOnRun(SqlUpdateChangelog sqlUpdateChangelogForm)
        {
            using var fbd = new FolderBrowserDialog();
            fbd.SelectedPath = sqlUpdateChangelogForm.BackupPath;
            var result = fbd.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                sqlUpdateChangelogForm.BackupPath = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Keeps the names for which ValidiereBenutzerrechte returns false; since that method also
        /// returns false on any exception, a failed rights query counts as a missing right.
        /// </summary>
        private List<string> GetMandantlistWithoutPermission(IList<string> torsatornList) => torsatornList.Where(mandant => ValidiereBenutzerrechte(mandant) == false).ToList();

        /// <summary>
        /// One entry per database, each carrying the total count for progress. Mandant is the name
        /// of the copy the backup is restored into, and SourceMandant is the database that gets
        /// backed up: "A" becomes Mandant "CYLATRO_SIM_A" with SourceMandant "A".
        /// </summary>
        private void CreateUpdateInfosForSimulation(IList<Mandant> torsatornList)
            => _updateInfosSimulation.AddRange(torsatornList.Select(item => new UpdateInfo(torsatornList.Count, UpdateModus.Modus.Simulation)
                                                                            {
                                                                                Mandant          = _praefix + "_" + item.MandantName,
                                                                                SourceMandant    = item.MandantName,
                                                                                AktuelleVersion  = item.MandantVersion.ToString()
                                                                            }));

        /// <summary>
        /// For the real update, the name is passed through the constructor and is also set as
        /// SourceMandant; UpdateDatabaseAsync backs up SourceMandant and updates Mandant.
        /// </summary>
        private void CreateUpdateInfosForUpdate(IList<Mandant> torsatornList)
            => _updateInfosUpdate.AddRange(torsatornList.Select(item => new UpdateInfo(item.MandantName, torsatornList.Count, UpdateModus.Modus.Update)
                                                                        {
                                                                            SourceMandant    = item.MandantName,
                                                                            AktuelleVersion  = item.MandantVersion.ToString()
                                                                        }));

        /// <summary>
        /// Estimates the space needed and compares it with the free space on the backup drive. On
        /// Windows the drive is found by the first letter of _backupPath in upper case, so
        /// "d:\Backup" looks up "D"; if that letter is missing from the dictionary, free stays 0,
        /// any positive need exceeds it, and the user is asked. If the drive list is empty, whether
        /// because reading it threw or it returned nothing, the user is asked whether to continue
        /// without a calculation. A Yes answer returns true in both cases.
        /// </summary>
        private bool CheckSpaceAvailability(IList<string> torsatornList, UpdateMenue updateMenue)
        {
            var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString);

            var server = new DBServer(csb);

            IReadOnlyDictionary<string, long> drivesWithSpace = new Dictionary<string, long>();

            try
            {
                // Failures while reading drive space are only written to the console, and the
                // empty dictionary from above remains.
                drivesWithSpace = server.FixedDrivesSpace;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            var space  = (long) 0;
            var backup = (long) 0;
            var free   = (long) 0;
            var error  = new StringBuilder();

            if (drivesWithSpace.Any())
            {
                if (server.IsOnLinuxPlatform)
                {
                    // Es ist schwierig unter Linux nicht zu wissen auf welchem Part jetzt das Backup liegt.
                    // Befindet sich das Backup im Dockerimage, so wirft die Prüfung via Laufwerksbuchstaben eine
                    // Ausnahme. Daher bei Linux einfach den ersten der aufgelisteten Drives nehmen.
                    free = drivesWithSpace.FirstOrDefault().Value;
                }
                else
                {
                    if (drivesWithSpace.TryGetValue(_backupPath[0].ToString().ToUpper(), out var freeSpace))
                    {
                        free = freeSpace;
                    }
                }

                // For each database, the customer backup (Kundensicherung) is always counted. In
                // simulation mode the working-copy backup (Arbeitskopie) is added too, plus space
                // for the restored copy as data size times 1.1 and the log size. Example in the
                // server's units: data 1000 and log 200 give space 1100 + 200 = 1300, and backup
                // is the sum of both RequiredBackupSpace results, which is added to space after
                // the loop.
                foreach (var mandant in torsatornList)
                {
                    csb.InitialCatalog = mandant;
                    // Disposed at the end of each iteration, so every database gets its own
                    // short-lived server object.
                    using var mandantServer = new DBServer(csb);
                    var dataSize       = mandantServer.Databases[mandant].DataSize;
                    var skipBackup     = mandantServer.Databases[mandant].SkipAutomaticBackup;

                    if (updateMenue.Simulation)
                    {
                        backup += BackupDecision.RequiredBackupSpace(dataSize, BackupPurpose.Arbeitskopie, skipBackup);
                        space  += (long) (dataSize * 1.1);
                        space  += mandantServer.Databases[mandant].LogSize;
                    }

                    backup += BackupDecision.RequiredBackupSpace(dataSize, BackupPurpose.Kundensicherung, skipBackup);
                }

                if (updateMenue.Simulation)
                {
                    space += backup;
                }

                // Stored for the simulation confirmation in StartUpdateActionOnRunAsync, which is
                // only asked after this method has returned true.
                _simulationSpace = space;
                _freeSpace       = free;

                // Only one of the two checks can apply: without simulation only the backup total
                // is compared with free space, and with simulation only the combined total is.
                if (!updateMenue.Simulation && backup > free)
                {
                    error.Append(string.Format(UpdaterResources.UpdateController_Hinweis_Kein_Speicherplatz_Fuer_Backup, free, backup));
                }

                if (updateMenue.Simulation && space > free)
                {
                    error.Append(string.Format(UpdaterResources.UpdateController_Hinweis_Kein_Speicherplatz_Fuer_Simulation, free, space));
                }

                if (!string.IsNullOrWhiteSpace(error.ToString()))
                {
                    error.Append(UpdaterResources.UpdateController_Question_Continue_Update);
                    // The warning text ends with the continue question, and only a Yes answer lets
                    // the update go on.
                    return _lazyMessageWindowService.Value
                                                    .ShowMessage(error.ToString(), "CYLATRO-Wawi",
                                                                 MessageBoxButton.YesNo, MessageBoxIcon.Question)
                           == DialogResult.Yes;
                }

                return true;
            }

            return _lazyMessageWindowService.Value
                                            .ShowMessage(UpdaterResources.UpdateController_Question_Keine_Speicherplatzberechnung_Continue,
                                                         "CYLATRO-Wawi",
                                                         MessageBoxButton.YesNo,
                                                         MessageBoxIcon.Question)
                   == DialogResult.Yes;
        }

        /// <summary>
        /// Silent flow: it gives up at once if the server has no default backup path, checks
        /// rights, optionally simulates, and runs the real update only if there was no simulation
        /// or the simulation succeeded. Unlike the dialog flow there is no space check and no
        /// question after the simulation. Afterwards the connection is restored, the simulation
        /// copies are dropped, and the exceptions of every failed entry are returned instead of
        /// thrown.
        /// </summary>
        private async Task<IList<Exception>> StartUpdateSilentAsync(UpdateMenue updateMenue, UpdateModus updateModus)
        {
            var exceptions = new List<Exception>();
            if (string.IsNullOrEmpty(_standardBackupPath))
            {
                return [new Exception(UpdaterResources.UpdateController_Error_SQLServer_Kein_Backuppfad)];
            }

            _backupPath = _standardBackupPath;
            var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString);
            _currentConnection = csb.ConnectionString;

            // With the "current database only" option, a single entry is built from the active
            // connection's catalog and version; otherwise the scanned _mandantList is used.
            var torsatornList = updateMenue.AktuellenTorsatornAktualisieren
                ? new List<Mandant> {new(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString).InitialCatalog, new Version(new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                                                                                                                                                                    {
                                                                                                                                                                        TrustServerCertificate = true
                                                                                                                                                                    }).MandantVersion))
                  }
                : _mandantList;

            try
            {
                // Only names starting with one of the two literal prefixes are passed to the
                // rights check; any other name goes on without being checked.
                HasUserPermissions(torsatornList.Select(item => item.MandantName)
                                                .Where(item => item.StartsWith("eazybusiness") || item.StartsWith("Mandant"))
                                                .ToList());
            }
            catch (NoPermissionException noPermissionException)
            {
                exceptions.Add(noPermissionException);
                return exceptions;
            }

            if (updateMenue.Simulation)
            {
                CreateUpdateInfosForSimulation(torsatornList);
                await SimulateUpdateAsync(null, csb).ConfigureAwait(true);
            }

            // Equivalent to "no simulation, or the simulation left UpdateSuccessful true"; a
            // failed simulation skips the real update.
            if (!updateMenue.Simulation || (updateMenue.Simulation && UpdateSuccessful))
            {
                CreateUpdateInfosForUpdate(torsatornList);
                await UpdateDatabaseAsync(null, csb, updateMenue, updateModus).ConfigureAwait(false);
            }

            // The simulation and update loops repointed DbConnectionManager.Current at each
            // database, so the connection captured before them is put back first.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(_currentConnection));
            var progress = _updateContext.ProgressService.ResetProgressAndGetNew(UpdaterResources.UpdateController_Hinweis_Update_Progress_Abschluss);
            // The copies are dropped before the failures are collected, so they are removed even
            // when a simulation or the update failed.
            DeleteDatabases(progress);

            // Both lists may add exceptions, so a failed simulation and any earlier failed update
            // entries are reported together.
            if (_updateInfosSimulation.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
            {
                progress.SetProgress(100d, UpdaterResources.UpdateController_Error_Simulation_Titel);
                UpdateSuccessful = false;
                exceptions.AddRange(_updateInfosSimulation.Where(w => w.Exceptions.Any()).SelectMany(error => error.Exceptions));
            }

            if (_updateInfosUpdate.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
            {
                progress.SetProgress(100d, UpdaterResources.UpdateController_Error_Update_Fehlerhaft);
                UpdateSuccessful = false;
                exceptions.AddRange(_updateInfosUpdate.Where(w => w.Exceptions.Any()).SelectMany(error => error.Exceptions));
            }

            return exceptions;
        }

        /// <summary>
        /// Develop flow used for UpdateDb.EvoWinCore: it has no rights check, no simulation and no
        /// copy cleanup. If updateMenue.Simulation is set, no update entries are created, nothing
        /// is updated and an empty list is returned.
        /// </summary>
        private async Task<IList<Exception>> StartUpdateOnDevelopAsync(UpdateMenue updateMenue, UpdateModus updateModus)
        {
            var exceptions = new List<Exception>();
            _backupPath = _standardBackupPath;
            var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                      {
                          TrustServerCertificate = true
                      };
            _currentConnection = csb.ConnectionString;
            // This is the single database RunUpdateOnDevelopAsync added, plus anything left in
            // _mandantList from earlier runs on this instance.
            var torsatornList = _mandantList;

            if (!updateMenue.Simulation)
            {
                CreateUpdateInfosForUpdate(torsatornList);
                await UpdateDatabaseAsync(null, csb, updateMenue, updateModus).ConfigureAwait(true);
            }

            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(_currentConnection));
            var progress = _updateContext.ProgressService.ResetProgressAndGetNew(UpdaterResources.UpdateController_Hinweis_Update_Progress_Abschluss);

            if (_updateInfosUpdate.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
            {
                progress.SetProgress(100d, UpdaterResources.UpdateController_Error_Update_Fehlerhaft);
                UpdateSuccessful = false;
                exceptions.AddRange(_updateInfosUpdate.Where(w => w.Exceptions.Any()).SelectMany(error => error.Exceptions));
            }

            return exceptions;
        }

        /// <summary>
        /// Handler for the dialog's OK button. It passes a series of gates, each of which shows a
        /// message and returns without changes: the target version must be known, the user must
        /// confirm the connection warning, rights must be present, the backup path must be valid,
        /// space must suffice or be accepted, and in simulation mode the space figures must be
        /// confirmed. It then locks the dialog, simulates and/or updates, shows the collected
        /// messages, cleans up, and turns failures into an AggregateException that the catch block
        /// handles.
        /// </summary>
        private async Task StartUpdateActionOnRunAsync(SqlUpdateChangelog sqlUpdateChangelogForm)
        {
            // The target version passes if the SQL update resources know it, the migrator has it,
            // or it is listed in _deletedVersions; only when none of the three applies is the user
            // stopped.
            if (!GetVersionen()
                    .Contains(cylatroVersion.Current)
                && !_migrator.HasVersion(cylatroVersion.Current)
                && !_deletedVersions.Contains(cylatroVersion.Current))
            {
                _lazyMessageWindowService.Value.ShowMessage(string.Format(UpdaterResources.UpdateController_Error_Falsche_Zielversion_Message,
                                                                          cylatroVersion.CurrentAsString, cylatroVersion.ProgramVersionAsString),
                                                            UpdaterResources.UpdateController_Error_Falsche_Zielversion_Titel,
                                                            MessageBoxButton.OK, MessageBoxIcon.Error);
                return;
            }

            var updateMenue = sqlUpdateChangelogForm.UpdateMenueModel;

            if (_lazyMessageWindowService.Value.ShowMessage(UpdaterResources.UpdateController_Question_StartUpdate_Verbindungen,
                                                            "CYLATRO-Wawi",
                                                            MessageBoxButton.OKCancel,
                                                            MessageBoxIcon.Question)
                == DialogResult.Cancel)
            {
                return;
            }

            var torsatornList = updateMenue.AktuellenTorsatornAktualisieren
                ? new List<Mandant> {new(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString).InitialCatalog, new Version(new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                                                                                                                                                                    {
                                                                                                                                                                        TrustServerCertificate = true
                                                                                                                                                                    }).MandantVersion))
                  }
                : _mandantList;

            try
            {
                // Unlike the silent path, every selected database name is checked here, with no
                // prefix filter.
                HasUserPermissions(torsatornList.Select(item => item.MandantName)
                                                .ToList());
            }
            catch (NoPermissionException noPermissionException)
            {
                _lazyMessageWindowService.Value.ShowMessage(noPermissionException.Description, "CYLATRO-Wawi", MessageBoxButton.OK,
                                                            MessageBoxIcon.Error);
                return;
            }

            // Runs before the checkbox test below. When the checkbox is checked, the existence
            // test reads updateMenue.BackupPath, while _backupPath was taken from the form's
            // BackupPath property.
            SetBackupPath(sqlUpdateChangelogForm);

            if (sqlUpdateChangelogForm.IsCBoxChangePathChecked)
            {
                if (!Directory.Exists(updateMenue.BackupPath))
                {
                    _lazyMessageWindowService.Value.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                                                                              UpdaterResources.UpdateController_Hinweis_Ungueltiger_Backuppfad,
                                                                              updateMenue.BackupPath, _standardBackupPath),
                                                                "CYLATRO-Wawi", MessageBoxButton.OK,
                                                                MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Without a chosen path, the server's default directory must exist; otherwise the
                // error names the server version, read from a new DBServer.
                if (string.IsNullOrEmpty(_standardBackupPath))
                {
                    _lazyMessageWindowService.Value.ShowMessage(string.Format(CultureInfo.CurrentCulture, UpdaterResources.UpdateController_Error_SQLServer_Backuppfad,
                                                                              new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)).Version),
                                                                "CYLATRO-Wawi", MessageBoxButton.OK,
                                                                MessageBoxIcon.Error);
                    return;
                }

                _backupPath = _standardBackupPath;
            }

            // The list passed on contains only names; a false result means the user answered No to
            // a space warning.
            if (!CheckSpaceAvailability(torsatornList.Select(item => item.MandantName).ToList(), updateMenue))
            {
                return;
            }

            // Asked once CheckSpaceAvailability has counted the simulation's space and the free space it names.
            if (updateMenue.Simulation
                && (_lazyMessageWindowService.Value.ShowMessage(string.Format(CultureInfo.CurrentCulture, UpdaterResources.UpdateController_Question_StartSimulation_Speicherplatz, _simulationSpace, _freeSpace),
                                                                "CYLATRO-Wawi",
                                                                MessageBoxButton.OKCancel,
                                                                MessageBoxIcon.Question)
                    == DialogResult.Cancel))
            {
                return;
            }

            // From here on the dialog is locked: OK is disabled, so the handler cannot start a
            // second run while this one awaits, and the footer switches to Cancel.
            sqlUpdateChangelogForm.CylatroDialogFooter.getButton(privaNix.cylatroFooterType.OK).Enabled = false;
            sqlUpdateChangelogForm.SwitchCloseButtonEnableState();
            var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
                      {
                          TrustServerCertificate = true
                      };
            // Captured after every gate has passed and before any loop repoints
            // DbConnectionManager.Current, so the restore at the end points back at the database
            // the dialog was opened on.
            _currentConnection = csb.ConnectionString;
            sqlUpdateChangelogForm.SetDialogFooterToCancel();
            try
            {
                if (updateMenue.Simulation)
                {
                    CreateUpdateInfosForSimulation(torsatornList);
                    await SimulateUpdateAsync(sqlUpdateChangelogForm, csb).ConfigureAwait(true);
                    // Messages written during the simulation are collected from the update
                    // context. The abort question is asked only when there were messages and the
                    // simulation succeeded; without messages the real update follows directly.
                    _mandantUpdateMeldungen.AddRange(_updateContext.TorsatornUpdateMeldungen);
                    if (_mandantUpdateMeldungen.Any())
                    {
                        ShowUpdateMessages(sqlUpdateChangelogForm);
                        if (UpdateSuccessful)
                        {
                            // Send runs the question synchronously on the captured context, so a
                            // No answer has already cleared UpdateSuccessful when the condition
                            // below is evaluated.
                            _context.Send(_ => AskUserForAbortion(), null);
                        }
                    }
                }

                if (!updateMenue.Simulation || (updateMenue.Simulation && UpdateSuccessful))
                {
                    CreateUpdateInfosForUpdate(torsatornList);
                    // The real update runs with UpdateModus.Default rather than a mode built from
                    // the dialog.
                    await UpdateDatabaseAsync(sqlUpdateChangelogForm, csb, updateMenue, UpdateModus.Default).ConfigureAwait(true);
                    _mandantUpdateMeldungen.AddRange(_updateContext.TorsatornUpdateMeldungen);
                    // Called even when no messages arrived; it then only clears the context's
                    // message framework.
                    ShowUpdateMessages(sqlUpdateChangelogForm);
                }

                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(_currentConnection));
                var progress = _updateContext.ProgressService.ResetProgressAndGetNew(UpdaterResources.UpdateController_Hinweis_Update_Progress_Abschluss);
                DeleteDatabases(progress);

                // A failed simulation is logged to the error log folder and reported, then thrown.
                // The throw lands in the catch block of this method, so the check for failed
                // update entries below is skipped in that case.
                if (_updateInfosSimulation.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
                {
                    // -1 is used throughout this class for progress steps that carry only a status
                    // text, here the note about the error log.
                    progress.SetProgress(-1, UpdaterResources.UpdateController_Hinweis_Errorlog_Desktop);
                    var errorLogger = ErrorLogger.GetErrorLogger();
                    errorLogger.Log(_updateInfosSimulation.Where(w => w.Exceptions.Any())
                                                          .ToList());
                    progress.SetProgress(100d, UpdaterResources.UpdateController_Error_Simulation_Titel);

                    SendMessageSimulationFailed(errorLogger);

                    throw new AggregateException(_updateInfosSimulation.Where(w => w.Exceptions.Any()).SelectMany(error => error.Exceptions));
                }

                if (_updateInfosUpdate.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
                {
                    progress.SetProgress(-1, UpdaterResources.UpdateController_Hinweis_Errorlog_Desktop);
                    var errorLogger = ErrorLogger.GetErrorLogger();
                    errorLogger.Log(_updateInfosUpdate.Where(w => w.Exceptions.Any())
                                                     .ToList());
                    progress.SetProgress(100d, UpdaterResources.UpdateController_Error_Update_Fehlerhaft);

                    SendMessageUpdateFailed();

                    throw new AggregateException(_updateInfosUpdate.Where(w => w.Exceptions.Any()).SelectMany(error => error.Exceptions));
                }

                // Reached only when neither list has a failed entry, so the dialog closes after a
                // run that went through.
                sqlUpdateChangelogForm.Close();
            }
            catch (AggregateException exception)
            {
                UpdateSuccessful = false;
                sqlUpdateChangelogForm.Close();
                _context.Send(_ => this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(exception), null);
                // This looks only at _updateInfosUpdate, so after a failed simulation a restore is
                // offered only if an update entry failed as well.
                await CheckAfterUpdateForRestoreAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Names the source database of the first failed update entry. Within one run the update
        /// loop stops at its first failure, so this is the entry that stopped it.
        /// </summary>
        private void SendMessageUpdateFailed()
            => _context.Send(_ => _lazyMessageWindowService.Value.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                                                                                            UpdaterResources.UpdateController_Error_Update_Message,
                                                                                            _updateInfosUpdate.FirstOrDefault(mandant
                                                                                                                                  => mandant.UpdateStatus == UpdateStatus.Status
                                                                                                                                         .Failed)
                                                                                               ?.SourceMandant),
                                                                              UpdaterResources.UpdateController_Error_Update_Titel,
                                                                              MessageBoxButton.OK,
                                                                              MessageBoxIcon.Error), null);


        /// <summary>
        /// Lists every failed simulation, since the simulation loop goes on past failures. For
        /// example, with three copies of which two fail, the message shows the count 2, the two
        /// source names on separate lines, and the error log folder.
        /// </summary>
        private void SendMessageSimulationFailed(ErrorLogger errorLogger)
            => _context.Send(_ =>
                             {
                                 var messageText = string.Format(CultureInfo.CurrentCulture, UpdaterResources.UpdateController_Error_Simulation_Message,
                                                                 _updateInfosSimulation.Count(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed),
                                                                 string.Join(Environment.NewLine,
                                                                             _updateInfosSimulation.Where(mandant
                                                                                                              => mandant.UpdateStatus == UpdateStatus.Status
                                                                                                                     .Failed)
                                                                                                   .Select(m => m.SourceMandant)),
                                                                 errorLogger.Folder);

                                 _lazyMessageWindowService.Value.ShowMessage(messageText, UpdaterResources.UpdateController_Error_Simulation_Titel, MessageBoxButton.OK,
                                                                             MessageBoxIcon.Error);
                             }, null);

        /// <summary>
        /// Runs through _context.Send after a successful simulation that produced messages; Yes
        /// leaves UpdateSuccessful as it is, and No clears it so that the real update is skipped.
        /// </summary>
        private void AskUserForAbortion()
        {
            if (_lazyMessageWindowService.Value.ShowMessage(UpdaterResources.UpdateController_Question_Simulation_Erfolgreich_Update_Starten,
                                                            "CYLATRO-Wawi", MessageBoxButton.YesNo, MessageBoxIcon.Warning)
                == DialogResult.No)
            {
                UpdateSuccessful = false;
            }
        }

        /// <summary>
        /// Shows the collected per-database messages, if any, and then empties both the local list
        /// and the update context's message framework, so the next phase starts with no messages.
        /// </summary>
        private void ShowUpdateMessages(IWin32Window owner)
        {
            if (_mandantUpdateMeldungen.Any())
            {
                var meldungsController = new MeldungsController(new UpdateMeldungDataSource(_mandantUpdateMeldungen));
                // Send blocks until meldungsController.Run has returned on the captured context,
                // so Clear runs only after that.
                _context.Send(_ => meldungsController.Run(owner), null);
                _mandantUpdateMeldungen.Clear();
            }

            _updateContext.ClearMeldungsFramework();
        }

        /// <summary>
        /// Drops each simulation copy by its prefixed name and, on a local server, deletes its
        /// backup file if it exists. IO and SQL errors skip that entry and go on with the next; any
        /// other exception leaves the method.
        /// </summary>
        private void DeleteDatabases(IUpdateProgress updateProgress)
        {
            // Locality is judged from _currentConnection, the connection captured before the
            // loops; the file deletion happens only for a local server.
            var isLocal = new DBServer(new SqlConnectionStringBuilder(_currentConnection) { TrustServerCertificate = true }).IsLocal;
            var server = new DBServer();
            foreach (var item in _updateInfosSimulation)
            {
                try
                {
                    // The connection is tested again before each drop, so an error there also
                    // lands in the SqlException handler and only skips that entry.
                    server.TestConnection();
                    updateProgress.SetProgress(-1, string.Format(UpdaterResources.UpdateController_Hinweis_Progress_Simulation_Loeschen, item.Mandant));
                    server.DeleteDatabase(item.Mandant);

                    if (isLocal && File.Exists(item.BackupFile))
                    {
                        File.Delete(item.BackupFile);
                    }
                }
                catch (IOException)
                {
                    continue;
                }
                catch (SqlException)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Offers to restore the backup taken before the first failed update entry. On a local
        /// server a missing file ends the method silently; on a remote server the file is not
        /// checked. On Yes the connection is pointed at the failed database for the restore dialog,
        /// then reset to _currentConnection, and the backup run state is cleared in the restored
        /// database.
        /// </summary>
        private async Task CheckAfterUpdateForRestoreAsync()
        {
            try
            {
                if (_updateInfosUpdate.Any(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed))
                {
                    var info = _updateInfosUpdate.FirstOrDefault(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed);

                    if (info != null && !string.IsNullOrWhiteSpace(info.BackupFile))
                    {
                        if (new DBServer(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString) {TrustServerCertificate = true}).IsLocal
                            && !File.Exists(Path.Combine(_backupPath, info.BackupFile)))
                        {
                            return;
                        }

                        if (_lazyMessageWindowService.Value.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                                                                                      UpdaterResources.UpdateController_Question_Backup_Einspielen,
                                                                                      info.Mandant, Path.Combine(_backupPath, info.BackupFile)), "CYLATRO-Wawi",
                                                                        MessageBoxButton.YesNo, MessageBoxIcon.Error)
                            == DialogResult.Yes)
                        {
                            var csb = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString) {InitialCatalog = info.Mandant, TrustServerCertificate = true};
                            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(csb.ConnectionString));
                            // Uses the path that UpdateDatabaseAsync stored in
                            // GlobalOptions.LetztesBackupVorDemUpdate for the last entry it
                            // prepared; the callback tests the connection again when the restore
                            // dialog closes.
                            _restoreDbService.OpenShowRestoreDb(info.Mandant, GlobalOptions.LetztesBackupVorDemUpdate, _ =>
                                                                {
                                                                    // Connection nach closing SMO Repository-Dialog wiederherstellen
                                                                    DbConnectionManager.Current.TestConnection();
                                                                });
                            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(_currentConnection));
                            await TryClearBackupRunStateAsync(csb, info.Mandant).ConfigureAwait(true);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Whatever failed, the connection is put back on _currentConnection before the
                // exception is rethrown.
                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(_currentConnection));
                throw;
            }
        }

        /// <summary>
        /// Updates the entries in order and stops at the first failure. For each one it closes
        /// connections, backs up SourceMandant when updating client databases, stores the
        /// pre-update version and backup path in GlobalOptions, runs UpdateAsync, and optionally
        /// optimizes performance. Example with three entries where the second fails in UpdateAsync:
        /// the first is Success, the second is Failed, and the third keeps the status it was
        /// created with. A failed backup returns at once, which also skips the cache invalidation
        /// and the CurrentSql reset at the end.
        /// </summary>
        private async Task UpdateDatabaseAsync(SqlUpdateChangelog? sqlUpdateChangelogForm, SqlConnectionStringBuilder csb, UpdateMenue updateMenue, UpdateModus updateModus)
        {
            // Set to true so that the loop runs at least once; any failure sets it to false and
            // the loop condition then ends the run.
            UpdateSuccessful = true;

            var counter = 1;
            while (UpdateSuccessful && counter <= _updateInfosUpdate.Count)
            {
                var updateInfo = _updateInfosUpdate[counter - 1];

                sqlUpdateChangelogForm?.SetChangeLogToStartVersion(new Version(updateInfo.AktuelleVersion));
                sqlUpdateChangelogForm?.SetStartVersionForHeader(new Version(updateInfo.AktuelleVersion));

                var server = new DBServer(csb);
                // The server object is built from csb before InitialCatalog is changed for this
                // entry, and then closes every connection to the database about to be updated.
                server.CloseAllConnectionsToDatabase(updateInfo.Mandant);

                if (sqlUpdateChangelogForm != null)
                {
                    sqlUpdateChangelogForm.UpdateInfoModel = updateInfo;
                }

                csb.InitialCatalog = updateInfo.SourceMandant;

                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(csb.ConnectionString));

                // Only client database updates (UpdateDb.Mandant) make a customer backup; other
                // modes update without one.
                if (updateModus.Db == UpdateDb.Mandant && !await BackupDatabaseAsync(csb, UpdateModus.Modus.Update, BackupPurpose.Kundensicherung, sqlUpdateChangelogForm, updateInfo).ConfigureAwait(true))
                {
                    UpdateSuccessful = false;
                    updateInfo.UpdateStatus = UpdateStatus.Status.Failed;
                    return;
                }

                // Post-increment: the first entry gets 1 and counter becomes 2, which also moves
                // the loop on to the next index.
                updateInfo.AnzahlMandantAktuell = counter++;

                csb.InitialCatalog = updateInfo.Mandant;
                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(csb.ConnectionString));

                if (updateModus.Db == UpdateDb.Mandant)
                {
                    GlobalOptions.PreUpdateVersion = updateInfo.AktuelleVersion;
                }

                // When BackupFile is empty, GlobalOptions keeps the backup path from an earlier
                // entry or run.
                if (updateInfo.BackupFile != null)
                {
                    GlobalOptions.LetztesBackupVorDemUpdate = Path.Combine(_backupPath, updateInfo.BackupFile);
                }

                await UpdateAsync(sqlUpdateChangelogForm, updateInfo).ConfigureAwait(false);
                // UpdateAsync sets UpdateSuccessful for this entry, and the status is taken
                // straight from it.
                updateInfo.UpdateStatus = UpdateSuccessful ? UpdateStatus.Status.Success : UpdateStatus.Status.Failed;

                if (updateInfo.UpdateStatus == UpdateStatus.Status.Success && updateMenue.Performanceoptimierung)
                {
                    var progress = _updateContext.ProgressService.ResetProgressAndGetNew(UpdaterResources.UpdateController_Hinweis_Update_Progress_Abschluss);
                    progress.SetProgress(-1, UpdaterResources.UpdateController_Hinweis_Performanceoptimierung);
                    // Runs on the server object that closed the connections above, and only after
                    // a successful update with the option chosen.
                    server.Performanceoptimierung();
                    progress.SetProgress(100, UpdaterResources.UpdateController_Hinweis_Update_Fertiggestellt);
                }
            }

            InvalidateCacheData();

            if (sqlUpdateChangelogForm != null)
            {
                sqlUpdateChangelogForm.UpdateInfoModel.CurrentSql = string.Empty;
            }
        }

        private void InvalidateCacheData()
        {
            _layoutDataGateway?.InvalidateCache();
        }

        /// <summary>
        /// Simulation loop. For each entry it backs up the source with the prefix, restores that
        /// backup as the prefixed copy, points the connection at the copy, and updates it. Unlike
        /// the update loop, a failed backup or restore marks only that entry Failed and the loop
        /// goes on. At the end UpdateSuccessful is true only if no entry failed: if the first of
        /// two entries fails its backup and the second succeeds, the result is still false.
        /// </summary>
        private async Task SimulateUpdateAsync(SqlUpdateChangelog? sqlUpdateChangelogForm, SqlConnectionStringBuilder csb)
        {
            var counter = 1;
            foreach (var updateInfo in _updateInfosSimulation)
            {
                if (sqlUpdateChangelogForm != null)
                {
                    sqlUpdateChangelogForm.SetChangeLogToStartVersion(new Version(updateInfo.AktuelleVersion));
                    sqlUpdateChangelogForm.SetStartVersionForHeader(new Version(updateInfo.AktuelleVersion));
                    sqlUpdateChangelogForm.UpdateInfoModel = updateInfo;
                }

                csb.InitialCatalog = updateInfo.SourceMandant;
                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(csb.ConnectionString));

                if (!await BackupDatabaseAsync(csb, UpdateModus.Modus.Simulation, BackupPurpose.Arbeitskopie, sqlUpdateChangelogForm, updateInfo).ConfigureAwait(true))
                {
                    updateInfo.UpdateStatus = UpdateStatus.Status.Failed;
                    continue;
                }

                // counter counts only entries whose backup succeeded, so AnzahlMandantAktuell can
                // trail the entry's position in the list.
                updateInfo.AnzahlMandantAktuell = counter++;

                if (!await RestoreDatabaseAsync(csb, sqlUpdateChangelogForm, updateInfo).ConfigureAwait(true))
                {
                    updateInfo.UpdateStatus = UpdateStatus.Status.Failed;
                    continue;
                }

                csb.InitialCatalog = updateInfo.Mandant;
                DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(csb.ConnectionString));
                await UpdateAsync(sqlUpdateChangelogForm, updateInfo).ConfigureAwait(true);
                // UpdateAsync changes UpdateSuccessful for each entry, which is why it is
                // recomputed from all entries after the loop.
                updateInfo.UpdateStatus = UpdateSuccessful ? UpdateStatus.Status.Success : UpdateStatus.Status.Failed;
            }

            if (sqlUpdateChangelogForm != null)
            {
                sqlUpdateChangelogForm.UpdateInfoModel.CurrentSql = string.Empty;
            }

            UpdateSuccessful = _updateInfosSimulation.FirstOrDefault(mandant => mandant.UpdateStatus == UpdateStatus.Status.Failed) == null;
        }

        /// <summary>
        /// Runs the update for one entry against the database the connection currently points to.
        /// It remembers the last update log key, marks the entry InProgress, hands it to
        /// Updater.RunAsync through the shared context, and then turns every log row written after
        /// the remembered key into a message tagged with the database name. For example, if the
        /// last key was 120 and the run wrote rows 121 to 125, five messages are added.
        /// </summary>
        private async Task UpdateAsync(SqlUpdateChangelog? sqlUpdateChangelogForm, UpdateInfo updateInfo)
        {
            updateInfo.ArgumentNotNull(nameof(updateInfo));

            // The table must exist before its last key is read; otherwise GetLastPrimaryKey would
            // have nothing to query.
            cylatroUpdatelogList.CreateTableIfNotExists();
            updateInfo.tUpdateLogLastPrimaryKey = cylatroUpdatelogList.GetLastPrimaryKey();

            SetVisibilityBeforeUpdate(sqlUpdateChangelogForm);
            updateInfo.UpdateStatus = UpdateStatus.Status.InProgress;

            try
            {
                _updateContext.UpdateInfo = updateInfo;
                // A false result counts as a failure. A true result counts as success only if the
                // run did not itself set the entry's status to Failed through the context.
                if (await Updater.RunAsync(_updateContext, _context, _uiContext).ConfigureAwait(false))
                {
                    UpdateSuccessful = updateInfo.UpdateStatus != UpdateStatus.Status.Failed;
                }
                else
                {
                    UpdateSuccessful = false;
                }
            }
            catch (Exception e)
            {
                UpdateSuccessful = false;
                // The exception is kept on the entry rather than rethrown, so the caller's loop
                // decides what to do from UpdateSuccessful.
                updateInfo.Exception = e;
            }

            // The log rows are collected in every case, including after an exception, so messages
            // written before a failure still reach the user.
            _mandantUpdateMeldungen.AddRange(cylatroUpdatelogList.GetUpdateLogsAfterPrimaryKey(updateInfo.tUpdateLogLastPrimaryKey)
                                                          .Select(item => new MandantUpdateMeldungDto(updateInfo.Mandant, item.cModul,
                                                                                                     new CYLATRO.Database.Update.Abstraction.Models.UpdateMeldung(item.cMeldung,
                                                                                                      new List<string>())))
                                                          .ToList());
        }

        /// <summary>
        /// Only a checked checkbox takes the form's path; otherwise _backupPath stays as it is
        /// until StartUpdateActionOnRunAsync sets the default.
        /// </summary>
        private void SetBackupPath(SqlUpdateChangelog sqlUpdateChangelogForm)
        {
            if (sqlUpdateChangelogForm.IsCBoxChangePathChecked)
            {
                _backupPath = sqlUpdateChangelogForm.BackupPath;
            }
        }

        /// <summary>
        /// Throws NoPermissionException listing the missing databases separated by ", ", for
        /// example "A, B"; an empty list or full rights throws nothing.
        /// </summary>
        private void HasUserPermissions(IList<string> torsatornList)
        {
            var mandantWithoutAccess = GetMandantlistWithoutPermission(torsatornList);
            if (mandantWithoutAccess.Count > 0)
            {
                var message = string.Format(UpdaterResources.UpdateController_Error_Fehlende_Rechte_Message, string.Join(", ", mandantWithoutAccess));

                throw new NoPermissionException(UpdaterResources.UpdateController_Error_Fehlende_Rechte_Titel, message);
            }
        }

        /// <summary>
        /// Switches the dialog from the update view to the backup/restore view with the given
        /// title; with no form (silent and develop runs) it does nothing.
        /// </summary>
        private void SetVisibilityAfterStart(SqlUpdateChangelog? sqlUpdateChangelogForm, string modusName)
        {
            if (null == sqlUpdateChangelogForm)
            {
                return;
            }

            sqlUpdateChangelogForm.SetGrpBoxUpdateInfoInvisible();
            sqlUpdateChangelogForm.SetGrpBoxUpdateSettingsInvisible();
            sqlUpdateChangelogForm.SetGrpBoxBackupVisible();
            sqlUpdateChangelogForm.SetGroupboxBackupName(modusName);
        }

        /// <summary>
        /// Switches back to the update info view before each update run; it does nothing when there
        /// is no form.
        /// </summary>
        private void SetVisibilityBeforeUpdate(SqlUpdateChangelog? sqlUpdateChangelogForm)
        {
            if (null == sqlUpdateChangelogForm)
            {
                return;
            }

            sqlUpdateChangelogForm.SetGrpBoxBackupInvisible();
            sqlUpdateChangelogForm.SetGrpBoxUpdateInfoVisible();
        }

        /// <summary>
        /// Restores the entry's backup file from _backupPath into updateInfo.Mandant, which is the
        /// prefixed copy in simulation mode. Failing to clear the backup run state afterwards is
        /// only logged and still returns true. Restore errors are added to the entry as one
        /// exception whose text is the main message followed by each server error on its own line,
        /// and the method returns false.
        /// </summary>
        private async Task<bool> RestoreDatabaseAsync(SqlConnectionStringBuilder csb, SqlUpdateChangelog? sqlUpdateChangelogForm, IUpdateInfo updateInfo)
        {
            SetVisibilityAfterStart(sqlUpdateChangelogForm, UpdaterResources.UpdateController_Wiederherstellung_Titel);
            try
            {
                var restoreWorker = new DBRestoreWorker(new DBServer(csb));
                if (sqlUpdateChangelogForm != null)
                {
                    restoreWorker.ProgressChanged += (_, args) => sqlUpdateChangelogForm.SetProgressBackupAndRestore(args.ProgressPercentage, args.UserState.ToString());
                }

                restoreWorker.Run(Path.Combine(_backupPath, updateInfo.BackupFile), updateInfo.Mandant);
                await TryClearBackupRunStateAsync(csb, updateInfo.Mandant).ConfigureAwait(true);
                return true;
            }
            catch (DBRestoreFailedException exception)
            {
                updateInfo.AddException(new Exception(string.Join(Environment.NewLine,
                                                                  exception.Message,
                                                                  string.Join(Environment.NewLine, exception.Errors.Select(s => s.Message)))));
                return false;
            }
            catch (Exception exception)
            {
                updateInfo.AddException(exception);
                return false;
            }
        }

        /// <summary>
        /// Backs up the database named in csb.InitialCatalog into _backupPath, with the simulation
        /// prefix when simulating, and records the first backup file produced, or null if there is
        /// none. Every exception is added to the entry and turns into false, so callers only see
        /// the bool.
        /// </summary>
        private async Task<bool> BackupDatabaseAsync(SqlConnectionStringBuilder csb, UpdateModus.Modus updateModus, BackupPurpose purpose, SqlUpdateChangelog? sqlUpdateChangelogForm, IUpdateInfo updateInfo)
        {
            try
            {
                SetVisibilityAfterStart(sqlUpdateChangelogForm, UpdaterResources.UpdateController_Backup_Titel);
                var dbServer = new DBServer(csb);

                // When the backup is skipped, the result is that of setting the database
                // compatibility level, and BackupFile is not assigned; if it stays empty,
                // UpdateDatabaseAsync does not update GlobalOptions.LetztesBackupVorDemUpdate and
                // CheckAfterUpdateForRestoreAsync offers no restore for that entry.
                if (BackupDecision.ShouldSkipBackup(purpose, dbServer.Databases[csb.InitialCatalog].SkipAutomaticBackup))
                {
                    _logger.LogInformation("Sicherung für Datenbank {Database} übersprungen: Auswertung von BackupErzwingen für {Purpose} ergab 'überspringen' (ein fehlgeschlagener Lesevorgang führt zum selben Ergebnis).", csb.InitialCatalog, purpose);
                    return DB.SetDbCompatibilityLevel(csb.DataSource, csb.InitialCatalog, csb.UserID, csb.Password);
                }

                var backupWorker = new DBBackupWorker(dbServer);
                if (sqlUpdateChangelogForm != null)
                {
                    backupWorker.ProgressChanged += (_, args) => sqlUpdateChangelogForm.SetProgressBackupAndRestore(args.ProgressPercentage, args.UserState.ToString());
                }

                backupWorker.Databases = [csb.InitialCatalog];
                backupWorker.Location  = _backupPath;

                if (updateModus == UpdateModus.Modus.Simulation)
                {
                    backupWorker.BackupPrefix = _praefix;
                }

                // A null result means the run state could not be set; the backup still runs, and
                // no end call is made for it.
                var run = await TryBeginBackupRunAsync().ConfigureAwait(true);
                try
                {
                    // The finally block ends the run state even if the backup throws; the
                    // exception then still reaches the catch blocks below.
                    backupWorker.Run();
                    updateInfo.BackupFile = backupWorker.BackupFiles.FirstOrDefault();
                }
                finally
                {
                    if (run is not null)
                    {
                        await TryEndBackupRunAsync(run).ConfigureAwait(true);
                    }
                }

                return true;
            }
            catch (DBIntegrityCheckFailedException exception)
            {
                // The integrity check's errors are folded into a single exception, with the main
                // message followed by one line per error.
                updateInfo.AddException(new Exception(string.Join(Environment.NewLine,
                                                                  exception.Message,
                                                                  string.Join(Environment.NewLine, exception.Errors.Select(s => s.Message)))));
                return false;
            }
            catch (DatabaseException exception)
            {
                updateInfo.AddException(exception);
                return false;
            }
            catch (Exception exception)
            {
                updateInfo.AddException(exception);
                return false;
            }
        }

        /// <summary>
        /// Resolves the run state service on every call. Any failure is logged as a warning and
        /// turns into null, so marking the run state never stops a backup.
        /// </summary>
        private async Task<BackupRun?> TryBeginBackupRunAsync()
        {
            try
            {
                return await this.GetDependencyResolver()
                                 .GetInstance<IBackupRunStateService>()
                                 .BeginAsync()
                                 .ConfigureAwait(true);
            }
            catch (Exception exception)
            {
                _logger.LogWarning(exception, "Laufzustand für die Sicherung konnte nicht gesetzt werden. Die Sicherung läuft unverändert weiter.");
                return null;
            }
        }

        /// <summary>
        /// Any failure in releasing the run state is only logged, so it cannot hide the backup's
        /// own result or exception.
        /// </summary>
        private async Task TryEndBackupRunAsync(BackupRun run)
        {
            try
            {
                await this.GetDependencyResolver()
                          .GetInstance<IBackupRunStateService>()
                          .EndAsync(run)
                          .ConfigureAwait(true);
            }
            catch (Exception exception)
            {
                _logger.LogWarning(exception, "Laufzustand für die Sicherung konnte nicht freigegeben werden.");
            }
        }

        /// <summary>
        /// Clears the run state inside the named database through a connection of its own, which
        /// the using declaration disposes; failures are only logged.
        /// </summary>
        private async Task TryClearBackupRunStateAsync(SqlConnectionStringBuilder csb, string databaseName)
        {
            try
            {
                using var databaseConnection = BuildDatabaseConnection(csb, databaseName);
                await this.GetDependencyResolver()
                          .GetInstance<IBackupRunStateService>()
                          .ClearAsync(databaseConnection)
                          .ConfigureAwait(true);
            }
            catch (Exception exception)
            {
                _logger.LogWarning(exception, "Laufzustand für die wiederhergestellte Datenbank {Database} konnte nicht entfernt werden.", databaseName);
            }
        }

        /// <summary>
        /// Builds a new connection string from csb with the catalog replaced, so the caller's
        /// builder is not changed.
        /// </summary>
        private static DatabaseConnection BuildDatabaseConnection(SqlConnectionStringBuilder csb, string databaseName)
        {
            var connection = new SqlConnection(new SqlConnectionStringBuilder(csb.ConnectionString)
                                               {
                                                   InitialCatalog         = databaseName,
                                                   TrustServerCertificate = true
                                               }.ConnectionString);
            return new DatabaseConnection(connection, true);
        }

        private readonly ICppConnectorService         _cppConnectorService;
        private readonly IMigrator                    _migrator;
        private readonly IRestoreDbService            _restoreDbService;
        private readonly ILayoutDataGateway           _layoutDataGateway;
        private readonly IRechteService               _rechteService;
        private readonly Lazy<IMessageWindowService>  _lazyMessageWindowService;
        private readonly ILogger<UpdateController>    _logger;
        /// <summary>
        /// Captured in the constructor; every Send call that shows a dialog during an update goes
        /// through it.
        /// </summary>
        private readonly SynchronizationContext       _context;
        /// <summary>
        /// Databases to update, filled by FillMandantList or by the silent and develop entry
        /// points.
        /// </summary>
        private readonly IList<Mandant>               _mandantList;
        /// <summary>
        /// Messages from the update log and the update context, shown and then cleared by
        /// ShowUpdateMessages.
        /// </summary>
        private readonly IList<MandantUpdateMeldungDto> _mandantUpdateMeldungen;
        private readonly string                       _praefix;
        /// <summary>
        /// Target versions that StartUpdateActionOnRunAsync accepts even when neither the SQL
        /// update resources nor the migrator knows them.
        /// </summary>
        private readonly Version[]                    _deletedVersions = [new(1, 9, 4, 905), new(1, 9, 4, 906), new(1, 9, 4, 907)];
        /// <summary>
        /// The path used for backups, restores and backup file lookups; it starts as the standard
        /// path and changes only in SetBackupPath or in the start methods.
        /// </summary>
        private          string                       _backupPath;
        /// <summary>
        /// Set by the start methods before their loops and used to restore
        /// DbConnectionManager.Current afterwards; it is null until one of them has run.
        /// </summary>
        private          string                       _currentConnection = null!;
        private readonly string                       _standardBackupPath;
        private          bool                         _isLocal;
        /// <summary>
        /// Both are set by CheckSpaceAvailability for the simulation confirmation message.
        /// </summary>
        private          long                         _simulationSpace;
        private          long                         _freeSpace;
        private readonly IList<UpdateInfo>            _updateInfosUpdate;
        private readonly IUserAccountService          _userManager;
        private readonly IList<UpdateInfo>            _updateInfosSimulation;
        /// <summary>
        /// Created by Run or the silent entry points; every update, progress and message step reads
        /// it, so it must be set before any of them runs.
        /// </summary>
        private          UpdateContext?               _updateContext;
        private          UiContext?                   _uiContext;

        /// <summary>
        /// Requires access to the database and two administrative rights; the checks short-circuit
        /// in order, and any exception counts as no permission. Only the first check uses dbName,
        /// so the two rights checks give the same answer for every database.
        /// </summary>
        private bool ValidiereBenutzerrechte(string dbName)
        {
            try
            {
                return (_rechteService.HatZugriffAufDatenbank(dbName)
                        && _rechteService.CheckRecht(BenutzerRecht.CanAdministerDatabase)
                        && _rechteService.CheckRecht(BenutzerRecht.CanWriteDBCompatibilityLevel));
            }
            catch
            {
                return false;
            }
        }
    }
}
