/*
 * Opens the returns editor, either to create a return for an order or to edit an existing return.
 * Both methods return false for ids of zero or below before calling the controller. They return
 * true once the controller has been called.
 */
using melveFen.Classes.Retouren;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    public class RetoureActionService : ServiceBase
    {
        public RetoureActionService(
            ILoggingFacade logger,
            IDialogMessageFacade dialogMessage)
            : base(logger, dialogMessage)
        {
            ServiceName = "RetoureActionService";
        }

        public bool Anlegen(int auftragsId)
        {
            if (auftragsId <= 0)
            {
                return false;
            }

            RetoureBearbeitenController.Run(auftragsId);

            return true;
        }

        public bool Oeffnen(int retoureId)
        {
            if (retoureId <= 0)
            {
                return false;
            }

            RetoureBearbeitenController.EditRetoure(retoureId, true);

            return true;
        }
    }
}
