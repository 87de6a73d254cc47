using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using log4net;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Workflows.Services;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The fields that the window's handlers in the other parts use and that no part declares (the types that the
/// parts' calls name). The constructor that sets them, <c>CreateForm</c> and <c>RefreshView</c>, with the fields of the
/// action services' facade, the shipping vouchers' service and the manual split dialog, are in
/// <c>VerkaufsverwaltungController.Core.Actions.cs</c>.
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
