/*
 * Opens the detail dialog for one external invoice through a service resolved at call time.
 */
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;

namespace melveFen.Forms.Verkaufsverwaltung.Service;

public class ExterneRechnungActionService : ServiceBase
{
    public ExterneRechnungActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage) : base(logger, dialogMessage)
    {
        ServiceName = nameof(ExterneRechnungActionService);
    }

    public bool Oeffnen(int externeRechnungId)
    {
        // The service is resolved on every call. Oeffnen returns true unconditionally, so its
        // result says nothing about the dialog.
        this.GetInstanceResolver().GetInstance<IExternerBelegDetailsDialogService>().ShowExternenBeleg(externeRechnungId);

        return true;
    }
}
