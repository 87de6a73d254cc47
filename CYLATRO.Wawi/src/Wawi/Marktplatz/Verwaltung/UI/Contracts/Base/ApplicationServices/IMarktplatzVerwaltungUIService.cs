using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.Enums;

namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.ApplicationServices
{
    /// <summary>
    /// The marketplace management's dialogs that other windows open.
    /// </summary>
    public interface IMarktplatzVerwaltungUIService
    {
        /// <summary>Shows the sync log at the part of <paramref name="tabType"/>; completes when it is closed.</summary>
        Task ShowLogbuchDialogAsync(CancellationToken cancellationToken, LogbuchTabType tabType);
    }
}
