/*
 * Opens the tax key dialog by calling Steuerschluesselverwaltung.Run; a completed task is returned
 * once Run returns, and the token is not read.
 */
using System.Threading;
using System.Threading.Tasks;
using melveFen.Forms.Steuerverwaltung;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;

namespace melveFen.Classes.CppConnector;

public class TaxKeyManagementService : ITaxKeyManagementService
{
    /// <inheritdoc />
    public Task OpenDialogAsync(CancellationToken cancellationToken = default)
    {
        Steuerschluesselverwaltung.Run();
        return Task.CompletedTask;
    }
}
