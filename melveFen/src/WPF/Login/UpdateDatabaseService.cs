/*
 * Lets the login flow update the database to this program's version or restore it from a backup.
 * Both methods run on the UI thread and return a task whose boolean reports the outcome.
 */
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Database.Updater;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Login.Contracts.ApplicationServices;
using melveFen.Forms.DBTools;

namespace melveFen.WPF.Login;

/// <inheritdoc />
public class UpdateDatabaseService : IUpdateDatabaseService
{
    /// <inheritdoc />
    public Task<bool> StartUpdaterAsync(CancellationToken cancellationToken = default)
    {
        return ExecuteAction.OnUIThreadAsync(() =>
                                             {
                                                 UpdateController updateController = new();
                                                 // The executing assembly's informational version is
                                                 // what the updater is given.
                                                 updateController.Run(Assembly.GetExecutingAssembly().InformationalVersion());
                                                 // Read only after Run has returned.
                                                 return updateController.UpdateSuccessful;
                                             });
    }

    /// <inheritdoc />
    public Task<bool> RestoreDatabaseAsync(string dbName, string backupPath,
                                           CancellationToken cancellationToken)
    {
        return ExecuteAction.OnUIThreadAsync(() =>
                                             {
                                                 using RestoreDB restoreDb = new(dbName, backupPath);
                                                 // ShowDialog blocks until the dialog closes. The
                                                 // flag read next therefore reflects the finished
                                                 // session, and the form is disposed afterwards.
                                                 restoreDb.ShowDialog();
                                                 return restoreDb.SomethingHasBeenRestored;
                                             });
    }
}
