/*
 * Opens the database administration tool from the login dialog. The tool is started on the UI
 * thread, and the resulting Process, which may be null, is handed back to the caller as a task.
 */
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using DBTool.Contracts;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.Login.Contracts.ApplicationServices;
using melveFen.Classes.Startup;

namespace melveFen.WPF.Login;

/// <inheritdoc />
public class DbToolService : IDbToolService
{
    /// <inheritdoc />
    public Task<Process?> OpenDatabaseToolAsync(CancellationToken cancellationToken = default)
    {
        return ExecuteAction.OnUIThreadAsync(() =>
                                             {
                                                 // StartFromEnum.LoginDialog identifies the login
                                                 // dialog as the caller.
                                                 return StartDBTool.StartDbVerwaltung(StartFromEnum.LoginDialog, null);
                                             });
    }
}
