using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Steuerverwaltung
{
    /// <summary>
    /// Opens the dialog of the tax classes' management.
    /// </summary>
    public interface ITaxClassManagementService
    {
        /// <summary>Opens the dialog; the task ends when it is closed.</summary>
        Task OpenDialogAsync(CancellationToken cancellationToken = default);
    }
}
