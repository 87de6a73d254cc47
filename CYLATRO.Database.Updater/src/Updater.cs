/*
 * Runs a database update for one mandant database. The static RunAsync overloads build an Updater,
 * either from a window handle and target version or from a supplied context, then ExecuteAsync
 * calls UpdateAsync. UpdateAsync checks preconditions, runs pre-update tasks, runs the SQL scripts
 * through IDatabaseUpdateService, and then runs post-update and UI post-update tasks. The shared
 * UpdateContext carries the mode, target version, progress service and collected exceptions. The
 * SynchronizationContext is used only to marshal UI task runs. Errors are gathered on
 * UpdateContext.UpdateInfo and the outcome is returned as a bool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Core.Contracts.ApplicationServices;
using CYLATRO.Database.SqlUpdater.Abstraction;
using CYLATRO.Database.SqlUpdater.Abstraction.Domain;
using CYLATRO.Database.SqlUpdater.Abstraction.Services;
using CYLATRO.Database.Update.Abstraction;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Database.SqlUpdater;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Versioning;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Notification;
using Microsoft.Data.SqlClient;
using NugetVersion = CYLATRO.Shared.Versioning.NugetVersion;

namespace CYLATRO.Database.Updater;

public sealed class Updater
{
    private readonly SynchronizationContext _context;
    /// <summary>
    /// The installed version is read once at construction. It gates the 1.0.0 minimum check, bounds
    /// which pre- and post-update tasks are selected, and is sent with the installation upgrade
    /// request.
    /// </summary>
    private readonly NugetVersion _startVersion;
    private readonly UpdateContext _updateContext;
    private readonly IUpdateTaskService _updateTaskService;
    /// <summary>
    /// Supplies the main form handle to UI tasks; when it is null, those tasks get IntPtr.Zero.
    /// </summary>
    private readonly UiContext _uiContext;

    /// <summary>
    /// Handle-based path: it builds a silent customer-DB context for the active connection and
    /// captures the calling thread's synchronization context for later UI task calls.
    /// </summary>
    private Updater(IntPtr hWnd, NugetVersion targetVersion)
        : this(CreateContext(targetVersion), SynchronizationContext.Current, new UiContext(hWnd))
    {
    }

    private Updater(UpdateContext updateContext, SynchronizationContext context, UiContext uiContext)
    {
        this._updateContext = updateContext;
        this._startVersion = (NugetVersion)cylatroVersion.Current;
        this._updateTaskService = this.GetInstanceResolver().GetInstance<IUpdateTaskService>();
        // Inline update tasks are placed on the shared context here, before ExecuteAsync starts.
        this._updateContext.SetInlineUpdateTasks(this._updateTaskService.GetUpdateTasks<IInlineUpdateTask>());
        // ReSharper disable once ObjectCreationAsStatement
        new Control();
        this._context = context;
        this._uiContext = uiContext;
    }

    public static T[] GetUpdateTasks<T>()
    {
        return AssemblyHelper.InstanciateAllImplementationsOf<T>(Assembly.GetExecutingAssembly()).ToArray();
    }

    public static async Task<bool> RunAsync(IntPtr hWnd, NugetVersion version)
    {
        Updater updater = new Updater(hWnd, version);
        // ConfigureAwait(true) continues on the captured context once the update finishes.
        return await updater.ExecuteAsync().ConfigureAwait(true);
    }

    [SuppressMessage("Style", "IDE0060:Nicht verwendete Parameter entfernen", Justification = "Auf das .ConfigureAwait() muss verzichtet werden, weil wir ein Control im MainExe haben.")]
    public static async Task<bool> RunAsync(UpdateContext updateContext, SynchronizationContext context, UiContext uiContext)
    {
        Updater updater = new Updater(updateContext, context, uiContext);
        // Unlike the handle-based overload, the continuation here may run on a thread-pool thread.
        return await updater.ExecuteAsync().ConfigureAwait(false);
    }

    private static UpdateContext CreateContext(NugetVersion targetVersion)
    {
        IUserAccountService userAccountService = DiContainer.Instance.GetInstance<IUserAccountService>();
        // UserKey stays null when no user is signed in. The mandant name comes from the
        // InitialCatalog of the active connection string.
        return new UpdateContext(targetVersion, UpdateModus.WawiCustomerDbSilent)
        {
            UpdateInfo = new UpdateInfo(new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString).InitialCatalog, 1, UpdateModus.Modus.SilentUnattended),
            UserKey = userAccountService.CurrentUser?.BenutzerKey.kBenutzer
        };
    }

    [SuppressMessage("Globalization", "CA1303:Konstante Zeichenfolgen nicht als übersetzbare Zeichenfolgen angeben")]
    private async Task<bool> UpdateAsync(SqlConnectionStringBuilder csb)
    {
        prireTecNotificationManager.Instance.NotifyTableChanged("*");
        // Example: a start version of 0.9.5 compares below 1.0.0, so the update stops here with a
        // message and returns false before touching the database.
        if (this._startVersion < new Version(1, 0, 0))
        {
            this._updateContext.UpdateInfo.AddException(new Exception(string.Format(CultureInfo.InvariantCulture, "Kein Update möglich.{0}Bitte aktualisieren Sie zuerst auf die CYLATRO-Wawi Version 1.0.0.", Environment.NewLine)));
            return false;
        }

        DB.executeLongRunningCommandSQL("DELETE FROM tOptions WHERE cKey = 'UpdateGestartet'");

        using (DatabaseMaintenance databaseMaintenance = new DatabaseMaintenance(DbConnectionManager.Current.GetDbConnection(), true))
        {
            // A collation conflict aborts before the compatibility level or any script is changed;
            // the using block disposes the maintenance object either way.
            if (!databaseMaintenance.CheckCollation())
            {
                this._updateContext.UpdateInfo.AddException(new Exception(string.Format(CultureInfo.InvariantCulture, "Datenbank-Sortierungskonflikt.{0}In der Datenbank wurde ein Konflikt in den Sortiereinstellungen (Collations) festgestellt. Bitte öffnen Sie die CYLATRO-Wawi-Datenbankverwaltung und wählen dort Datenbank reparieren um das Problem zu beheben. Danach können Sie das Update durchführen.", Environment.NewLine)));
                return false;
            }
        }

        // The connection string is captured before SetDbCompatibilityLevel so the connection
        // manager can be set up again from these same settings right after.
        string originalConnectionString = DbConnectionManager.Current.ConnectionString;
        DB.SetDbCompatibilityLevel(csb.DataSource, csb.InitialCatalog, csb.UserID, csb.Password);

        DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(originalConnectionString));

        if (this._updateContext.UpdateModus.Db == UpdateDb.Customer)
        {
            // Only customer databases take the update lock; global updates run without it.
            await this.GetInstanceResolver().GetInstance<IUpdateLockService>().AcquireAsync().ConfigureAwait(false);
        }

        this.PreUpdate();

        // The returned progress object is set to 100% once the script run returns, whatever its
        // result.
        MigrationProgress progress = this._updateContext.ProgressService.ResetProgressAndGetNew("Fortschritt:");
        // Scripts are read from a Scripts folder beside this assembly.
        bool success = await this.GetInstanceResolver().GetInstance<IDatabaseUpdateService>().ExecuteUpdateAsync(
                new UpdaterConfiguration(new DirectoryInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location!) ?? string.Empty, "Scripts"))),
                this._updateContext)
            .ConfigureAwait(false);
        this._updateContext.UpdateInfo.CurrentSql = string.Empty;
        progress.SetProgress(100, "100% abgeschlossen");
        this._updateContext.UpdateInfo.CurrentSql = string.Empty;

        // Post-update tasks run only after a successful script run. An exception from any of them,
        // including UI tasks, is recorded and turns the result into false.
        if (success)
        {
            try
            {
                this.PostUpdate();
            }
            catch (Exception exception)
            {
                this._updateContext.UpdateInfo.AddException(exception);
                success = false;
            }
        }

        if (success)
        {
            // The lock is released and completion recorded only here, on the success path for
            // customer databases.
            if (this._updateContext.UpdateModus.Db == UpdateDb.Customer)
            {
                await this.GetInstanceResolver().GetInstance<IUpdateLockService>().ReleaseAsync().ConfigureAwait(false);
                GlobalOptions.RecordUpdateCompletedBy();
            }

            if (this._updateContext.UpdateInfo.UpdateModus != UpdateModus.Modus.NoneUI)
            {
                // A failed upgrade request is only traced and does not change the result.
                try
                {
                    this.GetDependencyResolver().GetInstance<IVersionClient>().UpgradeInstallationRequest(this._startVersion.ToString());
                }
                catch (Exception exception)
                {
                    Trace.WriteLine(exception.Message);
                }
            }
        }

        return success;
    }

    /// <summary>
    /// The mandant named in UpdateInfo becomes the catalog, with TrustServerCertificate enabled;
    /// the server and credentials go on to SetDbCompatibilityLevel. Any exception from the whole
    /// update is recorded on UpdateInfo and reported as false instead of propagating.
    /// </summary>
    private async Task<bool> ExecuteAsync()
    {
        try
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(DbConnectionManager.Current.ConnectionString)
            {
                InitialCatalog = this._updateContext.UpdateInfo.Mandant,
                TrustServerCertificate = true
            };
            return await this.UpdateAsync(builder).ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            this._updateContext.UpdateInfo.AddException(exception);
            return false;
        }
    }

    private void PreUpdate()
    {
        bool isGobal = (this._updateContext.UpdateModus.Db == UpdateDb.Global);
        // Selects global or customer tasks between the start and target versions. Versioned tasks
        // sort by StartVersion, and unversioned ones get the maximum Version so they run last;
        // ties go by Sort. Example: versioned tasks at 1.1 and 1.2 plus one unversioned task run
        // as 1.1, 1.2, then the unversioned one.
        List<IPreUpdateTask> preUpdateTasks = this._updateTaskService.GetPreUpdateTasks(isGobal, this._startVersion, this._updateContext.TargetVersion)
            .OrderBy(item => item is IPreVersionedUpdateTask versioned ? versioned.StartVersion : new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue))
            .ThenBy(item => item.Sort)
            .ToList();

        this._updateContext.ProgressService.ResetProgress();
        // Starting at -1 lets ++i give step 0 for the first task; with four tasks the steps run
        // from 0 to 3 of 4.
        int i = -1;
        int count = preUpdateTasks.Count;
        foreach (IPreUpdateTask item in preUpdateTasks)
        {
            MigrationProgress context = this._updateContext.ProgressService.GetProgress(ProgressRange.CreateFromSteps(++i, count));
            context.Titel = "Vorbereitungen für das Update werden vorgenommen";
            // Each task gets its own progress slice and the message framework for the current
            // mandant.
            item.Run(context, this._updateContext.GetMeldungsFramework(this._updateContext.UpdateInfo.Mandant));
        }
    }

    private void PostUpdate()
    {
        // Each value is an object holding a List<IPostUpdateTask> for one start version; the loop
        // below casts it back.
        Dictionary<Version, object> tasks = new Dictionary<Version, object>();
        bool isGlobal = this._updateContext.UpdateModus.Db == UpdateDb.Global;
        // Uses the same ordering key as PreUpdate, with unversioned tasks grouped under the
        // maximum Version. GroupBy yields one group per key, so ToDictionary sees no duplicate
        // keys.
        IEnumerable<IGrouping<Version, (Version Key, IPostUpdateTask Value)>> postUpdateTasks = this._updateTaskService.GetPostUpdateTasks(isGlobal, this._startVersion, this._updateContext.TargetVersion)
            .Select(item =>
                item is IPostVersionedUpdateTask pv
                    ? (Key: pv.StartVersion, Value: item)
                    : (Key: new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue), Value: item)
            )
            .GroupBy(item => item.Key);
        tasks.AddRange(postUpdateTasks.ToDictionary(item => item.Key, element => element.Select(s => s.Value).ToList() as object));

        // The total task count across all groups serves as the step count for the per-task
        // progress ranges. A List<IPostUpdateTask> matches IEnumerable<object> through interface
        // covariance.
        int tasksCount = tasks.Sum(item =>
        {
            if (item.Value is not IEnumerable<object> enumerable)
            {
                return 0;
            }

            return enumerable.Count();
        });
        int progress = 0;
        this._updateContext.ProgressService.ResetProgress();
        const string title = "Abschließende Änderungen:";
        MigrationProgress outerProgress = this._updateContext.ProgressService.GetProgress(title);
        outerProgress.SetProgress(0, "Durchführung läuft...");

        // Groups run in ascending version order and tasks within a group by Sort. A value that is
        // not a task list stops the update with an exception.
        foreach (KeyValuePair<Version, object> item in tasks.OrderBy(item => item.Key))
        {
            if (item.Value is IList<IPostUpdateTask> { } list)
            {
                foreach (IPostUpdateTask postUpdateTask in list.OrderBy(item => item.Sort))
                {
                    MigrationProgress context = this._updateContext.ProgressService.GetProgress(ProgressRange.CreateFromSteps(progress++, tasksCount));
                    context.Titel = title;
                    context.SetProgress(0, string.Empty);
                    postUpdateTask.Run(context, this._updateContext.GetMeldungsFramework(this._updateContext.UpdateInfo.Mandant));
                    context.SetProgress(100);
                }
                continue;
            }
            throw new Exception(string.Format(CultureInfo.InvariantCulture, "Postupdatetask {0} konnte nicht ermittelt werden", item.Value.GetType()));
        }

        outerProgress.SetProgress(100, "Abgeschlossen");
        // UI tasks start only after every non-UI post-update task has completed.
        this.PostUpdateUi();
    }

    private void PostUpdateUi()
    {
        // Silent mode skips all UI tasks.
        if (this._updateContext.UpdateModus.Mode == UpdateMode.Silent)
        {
            return;
        }

        Dictionary<Version, object> tasks = new Dictionary<Version, object>();
        bool isGlobal = this._updateContext.UpdateModus.Db == UpdateDb.Global;
        IEnumerable<IGrouping<Version, (Version Key, IPostUpdateTaskGui Value)>> postUpdateTasks = this._updateTaskService.GetPostUpdateTasksGui(isGlobal, this._startVersion, this._updateContext.TargetVersion)
            .Select(item =>
                item is IPostVersionedUpdateTaskGui pv
                    ? (Key: pv.StartVersion, Value: item)
                    : (Key: new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue), Value: item)
            )
            .GroupBy(item => item.Key);

        tasks.AddRange(postUpdateTasks.ToDictionary(item => item.Key, element => element.Select(s => s.Value).ToList() as object));

        foreach (KeyValuePair<Version, object> item in tasks.OrderBy(item => item.Key))
        {
            if (item.Value is IList<IPostUpdateTaskGui> { } list)
            {
                foreach (IPostUpdateTaskGui postUpdateTask in list.OrderBy(item => item.Sort))
                {
                    if (postUpdateTask is IUseIntPtrUpdateTask intPtrUpdateTask)
                    {
                        // Tasks that need a window owner get the main form handle, or IntPtr.Zero
                        // when no UI context was given.
                        intPtrUpdateTask.SetIntPtr(this._uiContext?.MainFormHandle ?? IntPtr.Zero);
                    }

                    // Send runs the task synchronously on the captured synchronization context, so
                    // each UI task finishes before the next one starts.
                    this._context.Send(_ => postUpdateTask.Run(), null);
                }
                continue;
            }
            throw new Exception(string.Format(CultureInfo.InvariantCulture, "UI-Postupdatetask {0} konnte nicht ermittelt werden", item.Value.GetType()));
        }
    }
}
