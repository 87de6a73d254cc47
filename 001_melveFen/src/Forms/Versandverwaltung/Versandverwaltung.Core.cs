using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Versandverwaltung.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Versandverwaltung.Service;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace melveFen.Forms.Versandverwaltung;

/// <summary>
/// The area's core (in no file of the first commit; written from the uses in the other parts): the services the
/// handlers use, the window's creation and its refresh. Not written: <c>_cylatroShippingConnector</c>,
/// <c>_shippingCloudLabelsConnector</c> and <c>_purchasePrimeShippingLabelCommand</c>, whose types no file holds.
/// </summary>
public partial class Versandverwaltung : VerwaltungBase<VersandverwaltungForm, VersandverwaltungDataSource>
{
    private readonly IMessageWindowService _messageWindowService;
    private readonly VersandverwaltungActionService _actionService;
    private readonly AuftragActionService _auftragActionService;
    private readonly IAppStateManager _appStateManager;
    private readonly ISteuerermittlungService _steuerermittlungService;

    public Versandverwaltung()
    {
        _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
        _auftragActionService = AuftragActionService.GetDefaultInstance();
        _actionService = VersandverwaltungActionService.GetDefaultInstance();
        _appStateManager = this.GetDependencyResolver().GetInstance<IAppStateManager>();
        _steuerermittlungService = this.GetDependencyResolver().GetInstance<ISteuerermittlungService>();
    }

    /// <inheritdoc/>
    public override void RefreshView()
    {
        DataSource?.Refresh();
    }

    /// <summary>Creates the window with its delivery note list, the only list control a file holds.</summary>
    protected override VersandverwaltungForm CreateForm()
    {
        return new VersandverwaltungForm();
    }
}
