using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using log4net;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Workflows.Services;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The fields that the window's handlers in the other parts use and that no part declares (the types that the
/// parts' calls name). <c>_manuellerSplittDialogService</c> is missing: no file holds its type. The constructor that
/// sets them, <c>CreateForm</c> and <c>RefreshView</c>, with the fields of the action services' facade and the shipping
/// vouchers' service, are in <c>VerkaufsverwaltungController.Core.Actions.cs</c>, out of the build with the parts.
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
