using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Base.Enums;
using melveFen.Forms.Logging;

namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Base.ApplicationServices;

/// <summary>
/// Opens the marketplace management's dialogs for other windows: the log book is the sync log viewer
/// (<see cref="LogViewer"/>, which the marketplace window's shop and SCX log book opens too), opened at the SCX sessions.
/// </summary>
public class MarktplatzVerwaltungUIService : IMarktplatzVerwaltungUIService
{
    public Task ShowLogbuchDialogAsync(CancellationToken cancellationToken, LogbuchTabType tabType)
    {
        LogViewer.Run(ShopTyp.SCX);
        return Task.CompletedTask;
    }
}
