/*
 * Opens the tax management dialog by calling Steuerverwaltung.Run; a completed task is returned
 * once Run returns, and the token is not read.
 */
using System.Threading;
using System.Threading.Tasks;
using melveFen.Forms.Steuerverwaltung;
using CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung;

namespace melveFen.Classes.CppConnector;
 
public class TaxManagementService : ITaxManagementService
{
    /// <inheritdoc />
    public Task OpenDialogAsync(CancellationToken cancellationToken = default)
    {
        Steuerverwaltung.Run();
        return Task.CompletedTask;
    }
}
