using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung
{
    /// <summary>
    /// Opens the dialog of the tax keys' management.
    /// </summary>
    public interface ITaxKeyManagementService
    {
        /// <summary>Opens the dialog; the task ends when it is closed.</summary>
        Task OpenDialogAsync(CancellationToken cancellationToken = default);
    }
}
