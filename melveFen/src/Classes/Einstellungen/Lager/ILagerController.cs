/*
 * Declares two events, typed by delegates from WarenLagerVerwaltungController, for creating a WMS
 * warehouse example and starting its setup assistant.
 */
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.Lager
{
    public interface ILagerController
    {
        event WarenLagerVerwaltungController.ErstelleWmsLagerBeispiel ErstelleWmsLagerBeispielHandler;
        event WarenLagerVerwaltungController.StarteWmsLagerAnlageAssistent StarteWmsLagerAnlageAssistentHandler;
    }
}
