using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using log4net;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Workflows.Services;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The fields that the window's handlers in the other parts use and that no part declares (the types that the
/// parts' calls name). The constructor that sets them, <c>CreateForm</c> and <c>RefreshView</c> are in no file yet;
/// <c>_manuellerSplittDialogService</c> is missing: no file holds its type. The action services' facade and the
/// shipping vouchers' service are declared in <c>VerkaufsverwaltungController.Core.Actions.cs</c>, out of the build with them.
/// </summary>
public partial class VerkaufsverwaltungController
{
    private readonly ILog _logger;
    private readonly IDialogMessageFacade _messageBoxFacade;
    private readonly IAppStateManager _appStateManager;
    private readonly ICustomWorkflowService _auftragWorkflowService;
    private readonly ICustomWorkflowService _rechnungWorkflowService;
    private readonly ICustomWorkflowService _rechnungskorrekturWorkflowService;
}
