using melveFen.Classes.Versand.Auslieferung;
using melveFen.Forms.Verkaufsverwaltung.Service;

namespace melveFen.Forms.Verkaufsverwaltung;

/// <summary>
/// The fields of the window's core part (<c>VerkaufsverwaltungController.Core.cs</c>) whose types are out of the build:
/// the action services' facade and the shipping vouchers' service.
/// </summary>
public partial class VerkaufsverwaltungController
{
    private readonly VerkaufsverwaltungActionService _actionService;
    private readonly VersandVoucherCloudService _versandVoucherCloudService;
}
